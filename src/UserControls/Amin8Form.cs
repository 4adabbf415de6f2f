using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>
    /// A bar of buttons that a key can run, such as the bubble bar at the foot of a screen.
    /// </summary>
    public interface IKeyButtons
    {
        /// <summary>Runs the button bound to the key; false when none is.</summary>
        bool PerformKey(Keys key);
    }

    /// <summary>
    /// The base of the program's screens: it opens inside the main window, runs the keys that the
    /// screen binds (DoSetHotkeyParams), lets function keys run the buttons of its bars, and closes
    /// on Escape unless the screen handles that key itself.
    /// </summary>
    public class Amin8Form : Form
    {
        public delegate void aShortcutDelegate();

        private readonly Dictionary<Keys, Action> hotkeys = new Dictionary<Keys, Action>();
        private readonly Dictionary<Keys, string> hotkeyTitles = new Dictionary<Keys, string>();
        private bool hotkeysSet;
        private KeyEventHandler keyDown;

        public Amin8Form()
        {
            KeyPreview = true;
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            StartPosition = FormStartPosition.CenterScreen;
        }

        public Amin8Form(EnSetrr pESetrr) : this()
        {
            this.pESetrr = pESetrr;
        }

        public Amin8Form(EnSetrr pESetrr, FormState pFormState) : this(pESetrr)
        {
            this.pFormState = pFormState;
        }

        public Amin8Form(user pCurrentUser) : this()
        {
            CurrentUser = pCurrentUser;
        }

        public Amin8Form(EnSetrr pESetrr, user pCurrentUser) : this(pESetrr)
        {
            CurrentUser = pCurrentUser;
        }

        public Amin8Form(user pCurrentUser, EnSetrr pESetrr) : this(pESetrr, pCurrentUser)
        {
        }

        public Amin8Form(user pCurrentUser, EnSetrr pESetrr, FormState pFormState) : this(pESetrr, pFormState)
        {
            CurrentUser = pCurrentUser;
        }

        public Amin8Form(user pCurrentUser, FormState pFormState, EnSetrr pESetrr) : this(pCurrentUser, pESetrr, pFormState)
        {
        }

        public Amin8Form(string pTitle, FormState pFormState, user pCurrentUser, EnSetrr pESetrr) : this(pCurrentUser, pESetrr, pFormState)
        {
            Text = pTitle;
        }

        /// <summary>The user who works with the screen.</summary>
        public user CurrentUser { get; set; }

        public user CurrentUsers
        {
            get { return CurrentUser; }
            set { CurrentUser = value; }
        }

        private LinqDataBaseDataContext dataContext;

        /// <summary>The screen's database context, made at first use unless the screen hands one in.</summary>
        public LinqDataBaseDataContext db
        {
            get { return dataContext ?? (dataContext = new LinqDataBaseDataContext()); }
            set { dataContext = value; }
        }

        /// <summary>What the screen was opened for (browse, add, edit, ...).</summary>
        public EnSetrr pESetrr { get; set; }

        public EnSetrr ESetrr
        {
            get { return pESetrr; }
            set { pESetrr = value; }
        }

        public FormState pFormState { get; set; }

        public string Title
        {
            get { return Text; }
            set { Text = value; }
        }

        public string FormName
        {
            get { return Name; }
            set { Name = value; }
        }

        /// <summary>The keys the screen binds, with their titles, for the key help window.</summary>
        public IDictionary<Keys, string> HotkeyTitles
        {
            get { return hotkeyTitles; }
        }

        /// <summary>
        /// A KeyDown handler of the screen takes the keys it wants; only the keys no handler takes
        /// fall to the base (Escape closes, function keys run bar buttons).
        /// </summary>
        public new event KeyEventHandler KeyDown
        {
            add { keyDown += value; base.KeyDown += value; }
            remove { keyDown -= value; base.KeyDown -= value; }
        }

        /// <summary>The screen binds its keys here, through AddHotkeyParams.</summary>
        protected virtual void DoSetHotkeyParams()
        {
        }

        public void AddHotkeyParams(string title, Keys key, Action action)
        {
            hotkeys[key] = action;
            hotkeyTitles[key] = title;
        }

        /// <summary>Binds the key, and the second key with the given modifiers, to the action.</summary>
        public void AddHotkeyParams(string title, Keys key, Action action, Keys key2, bool control, bool shift, bool alt)
        {
            AddHotkeyParams(title, key, action);
            if (key2 != Keys.None)
                AddHotkeyParams(title, key2 | (control ? Keys.Control : 0) | (shift ? Keys.Shift : 0) | (alt ? Keys.Alt : 0), action);
        }

        public void AddKey(Keys key, Action action)
        {
            AddHotkeyParams(key.ToString(), key, action);
        }

        public void DefineKeyDown(Keys key, Action action)
        {
            AddKey(key, action);
        }

        public void HotKeyAdd(Keys key, Action action)
        {
            AddKey(key, action);
        }

        public void registerNonInheritedKeyDown(Keys key, aShortcutDelegate action)
        {
            AddKey(key, () => action());
        }

        /// <summary>Runs the action bound to the key; false when none is.</summary>
        public bool RunHotkey(Keys keyData)
        {
            SetHotkeys();
            Action action;
            if (!hotkeys.TryGetValue(keyData, out action) || action == null)
                return false;
            action();
            return true;
        }

        /// <summary>Closes the screen; a screen may hide this with its own.</summary>
        public virtual void DoExit()
        {
            Close();
        }

        public void CloseForm()
        {
            Close();
        }

        /// <summary>Shows a screen inside this one, filling it.</summary>
        public void AddForm(Form form)
        {
            form.TopLevel = false;
            form.FormBorderStyle = FormBorderStyle.None;
            Controls.Add(form);
        }

        public void ShowErrorMessage(string message)
        {
            UserControls.UCMessageBox.Show(message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void ShowError(Exception ex)
        {
            ShowErrorMessage(ex.Message);
        }

        public void ShowError(IWin32Window owner, string message, Exception ex)
        {
            ShowErrorMessage(message);
        }

        /// <summary>
        /// A screen shown on its own (not as a dialog, nor inside another control) opens inside the
        /// main window.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            if (value && !Modal && TopLevel && MdiParent == null && !IsMdiContainer)
            {
                Form main = Global.gMainForm;
                if (main != null && main != this && !main.IsDisposed && main.IsMdiContainer)
                    MdiParent = main;
            }
            base.SetVisibleCore(value);
        }

        protected override void OnLoad(EventArgs e)
        {
            SetHotkeys();
            base.OnLoad(e);
        }

        private void SetHotkeys()
        {
            if (hotkeysSet)
                return;
            hotkeysSet = true;
            DoSetHotkeyParams();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (RunHotkey(keyData))
                return true;
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (keyDown == null)
                OnKeyDown(this, e);
        }

        /// <summary>
        /// The base's key handler, which a screen may also hook to its KeyDown: the bound keys run
        /// their actions, Escape closes the screen, other keys run the buttons of its bars.
        /// </summary>
        protected void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Handled || IsDisposed)
                return;
            if (RunHotkey(e.KeyData))
            {
                e.Handled = true;
            }
            else if (e.KeyData == Keys.Escape)
            {
                e.Handled = true;
                DoExit();
            }
            else if (PerformKey(this, e.KeyData))
            {
                e.Handled = true;
            }
        }

        private static bool PerformKey(Control parent, Keys key)
        {
            foreach (Control c in parent.Controls)
            {
                IKeyButtons bar = c as IKeyButtons;
                if (bar != null && c.Enabled && bar.PerformKey(key))
                    return true;
                if (!(c is Form) && PerformKey(c, key))
                    return true;
            }
            return false;
        }

        private static List<System.Drawing.Image> imageList;

        /// <summary>The screens' images, one for each EnImageListForm (blank placeholders).</summary>
        public static List<System.Drawing.Image> ImageList
        {
            get
            {
                return imageList ?? (imageList = Enum.GetNames(typeof(EnImageListForm))
                    .Select(n => (System.Drawing.Image)new System.Drawing.Bitmap(16, 16)).ToList());
            }
        }

        private FormPicture staticControls;

        /// <summary>The screen's fixed picture, shown as the window's icon.</summary>
        public FormPicture StaticControls
        {
            get { return staticControls ?? (staticControls = new FormPicture(this)); }
        }

        public EnSetrr ErpSetrrState
        {
            get { return ESetrr; }
            set { ESetrr = value; }
        }

        /// <summary>Redraws the screen at once, before a long load.</summary>
        public void Invalid_Refresh()
        {
            Invalidate(true);
            Update();
        }

        public class FormPicture
        {
            private readonly Form form;
            private System.Drawing.Image image;

            public FormPicture(Form form)
            {
                this.form = form;
            }

            public System.Drawing.Image Image
            {
                get { return image; }
                set
                {
                    image = value;
                    if (value is System.Drawing.Bitmap bitmap)
                        form.Icon = System.Drawing.Icon.FromHandle(bitmap.GetHicon());
                }
            }
        }
    }

    /// <summary>The base form under the name the Fennotro8 screens use.</summary>
    public class Fennotro8Form : Amin8Form
    {
        public Fennotro8Form()
        {
        }

        public Fennotro8Form(EnSetrr pESetrr) : base(pESetrr)
        {
        }

        public Fennotro8Form(EnSetrr pESetrr, FormState pFormState) : base(pESetrr, pFormState)
        {
        }

        public Fennotro8Form(EnSetrr pESetrr, user pCurrentUser) : base(pESetrr, pCurrentUser)
        {
        }

        public Fennotro8Form(string pTitle, FormState pFormState, user pCurrentUser, EnSetrr pESetrr)
            : base(pTitle, pFormState, pCurrentUser, pESetrr)
        {
        }
    }
}
