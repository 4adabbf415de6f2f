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

        public Amin8Form(user pCurrentUser, EnSetrr pESetrr, string pTitle, FormState pFormState) : this(pTitle, pFormState, pCurrentUser, pESetrr)
        {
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
            if (!ActiveKeydown)
                return false;
            SetHotkeys();
            Action action;
            if (!hotkeys.TryGetValue(keyData, out action) || action == null)
                return RunKeyDownList(keyData) || Amin8KeyHandler.Run(this, keyData);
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
            // A screen's size and title lived in resources that are missing: one that comes at the Form's default
            // size fills the main window, and an untitled one takes the text of the menu item that opens it.
            if (IsMdiChild && Size == new System.Drawing.Size(300, 300))
            {
                StartPosition = FormStartPosition.Manual;
                Bounds = new System.Drawing.Rectangle(System.Drawing.Point.Empty, MdiParent.Controls.OfType<MdiClient>().First().ClientSize);
            }
            base.OnLoad(e);
            if (string.IsNullOrEmpty(Text))
                Text = frmMainDefualt.OpeningItem;
            // The bar actions the screen defined as it loaded (Amin8BubbleBar.AddMainTab/AddRTab) go on its bar.
            SetActionMethodsShortcutString();
            Amin8BubbleBar.ForgetDefinedTabs();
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
            else if (e.KeyData == Keys.Escape && CloseOnEscape)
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

        /// <summary>The screen's load work: raised as the screen loads.</summary>
        public event EventHandler StartForm
        {
            add { Load += value; }
            remove { Load -= value; }
        }

        /// <summary>The screen's work once it shows: raised when it is first shown.</summary>
        public event EventHandler ShowForm
        {
            add { Shown += value; }
            remove { Shown -= value; }
        }

        private KeyDefineCollection alwaysKeys;

        /// <summary>The keys the screen always answers to, each pressing a button of the screen by its name.</summary>
        public KeyDefineCollection AlwaysKeys
        {
            get { return alwaysKeys ?? (alwaysKeys = new KeyDefineCollection(this)); }
        }

        /// <summary>The state the screen was opened in (new, edit, list, ...).</summary>
        public FormState FormState { get; set; }

        /// <summary>Whether a report opened the screen; a row is then not picked by clicking it.</summary>
        public bool IsFromReport { get; set; }

        /// <summary>The controls the screen registers as its own inputs, in order.</summary>
        public List<Control> FormElements { get; set; }

        /// <summary>The screen, under the name its column settings read the screen's language from.</summary>
        protected Amin8Form currentClass
        {
            get { return this; }
        }

        /// <summary>The language of the screen's captions.</summary>
        public EnLanguage Language { get; set; }

        /// <summary>
        /// What the screen's bars offer: the add, edit, delete and print buttons, picking a row by its click, and a
        /// close button that also hands the selected rows back.
        /// </summary>
        public void SetDefaultEditAndAddState(bool add, bool selectOnClick, bool edit, bool delete, bool print, bool showCloseButton)
        {
            foreach (Amin8BubbleBar bar in ControlsOf<Amin8BubbleBar>(this))
            {
                bar.SelectOnClick = selectOnClick;
                bar.ShowCloseButton = showCloseButton;
                var shown = new Dictionary<string, bool> { { "btnAdd", add }, { "btnEdit", edit }, { "btnDelete", delete }, { "btnPrint", print } };
                foreach (DevComponents.DotNetBar.BubbleBarTab tab in bar.Tabs)
                    foreach (DevComponents.DotNetBar.BubbleButton button in tab.Buttons)
                        if (shown.ContainsKey(button.Name))
                            button.Visible = shown[button.Name];
            }
        }

        /// <summary>Clears the row filter of the screen's grids, so that they show every row again.</summary>
        public void DoReset()
        {
            foreach (DataGridView grid in ControlsOf<DataGridView>(this))
            {
                var view = grid.DataSource as System.Data.DataView;
                if (view != null)
                    view.RowFilter = "";
            }
        }

        private static IEnumerable<T> ControlsOf<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T)
                    yield return (T)c;
                foreach (T inner in ControlsOf<T>(c))
                    yield return inner;
            }
        }

        public user currUser
        {
            get { return CurrentUser; }
            set { CurrentUser = value; }
        }

        /// <summary>The base form's load step, which a screen may run itself: it binds the screen's keys.</summary>
        protected void Amin8BaseForm_Load(object sender, EventArgs e)
        {
            SetHotkeys();
        }

        /// <summary>The user and the EnSetrr under the names the cost screens use.</summary>
        public user ApexCurrentUsers
        {
            get { return CurrentUser; }
            set { CurrentUser = value; }
        }

        public EnSetrr EApexSetrr
        {
            get { return pESetrr; }
            set { pESetrr = value; }
        }

        /// <summary>The screen is shown in the main window (not picked from by another screen).</summary>
        public bool IsInView { get; set; }

        /// <summary>The user backed out of closing the screen.</summary>
        public bool IsCanceled { get; set; }

        private IState proccessState;

        /// <summary>What the screen is busy with; while it waits the mouse shows the wait cursor.</summary>
        public IState IProccessState
        {
            get { return proccessState; }
            set
            {
                proccessState = value;
                Cursor.Current = value == IState.Ready ? Cursors.Default : Cursors.WaitCursor;
            }
        }

        private Label captionLabel;
        private CheckStateBox showAllRecord;

        /// <summary>The label of the screen's caption.</summary>
        protected Label lblCaption
        {
            get { return captionLabel ?? (captionLabel = new Label { Name = "lblCaption" }); }
        }

        /// <summary>Whether the screen's next read takes every record.</summary>
        protected CheckStateBox ckEShowAllRecord
        {
            get { return showAllRecord ?? (showAllRecord = new CheckStateBox { Name = "ckEShowAllRecord" }); }
        }

        /// <summary>Gives the control the caption stored under its name, where one is stored.</summary>
        protected void txt(Control control)
        {
            string caption = ClsMain.GetResourceStr(control.Name);
            if (caption != control.Name)
                control.Text = caption;
        }

        /// <summary>The caption stored under a column's key.</summary>
        protected string CaptionColumn(string key)
        {
            return ClsMain.GetResourceStr(key);
        }

        /// <summary>Whether the current user may do the operation here; the administrator may do all.</summary>
        protected bool CheckAccessUsers(EnOperation operation)
        {
            return CurrentUser != null && (CurrentUser.IsAdmin || operation == EnOperation.Browse);
        }

        /// <summary>
        /// Lays the grid's columns out as the screen's column settings (its ClsColumnProperties fields) say:
        /// their captions and widths, in their order or in the order listed in colOrdered; the other columns
        /// are hidden (hideExcept) or removed (DeleteExcept). The layout is laid again each time rows are bound.
        /// </summary>
        protected void SetCols(DataGridView grid, bool colCaption = false, bool hideExcept = false, bool setWidth = false,
            bool DeleteExcept = false, string colOrdered = null)
        {
            LayCols(grid, colCaption, hideExcept, setWidth, DeleteExcept, colOrdered);
            grid.DataBindingComplete += (s, e) => LayCols(grid, colCaption, hideExcept, setWidth, DeleteExcept, colOrdered);
        }

        private void LayCols(DataGridView grid, bool colCaption, bool hideExcept, bool setWidth, bool DeleteExcept, string colOrdered)
        {
            var settings = new Dictionary<string, ClsColumnProperties>();
            foreach (var field in GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
            {
                var setting = field.GetValue(this) as ClsColumnProperties;
                string name = setting == null ? null : (string.IsNullOrEmpty(setting.Name) ? setting.DataPropertyName : setting.Name);
                if (!string.IsNullOrEmpty(name) && grid.Columns.Contains(name))
                    settings[name] = setting;
            }
            var listed = string.IsNullOrEmpty(colOrdered) ? new List<string>() : colOrdered.Split(',').Select(n => n.Trim()).ToList();
            foreach (DataGridViewColumn column in grid.Columns.Cast<DataGridViewColumn>().ToList())
            {
                ClsColumnProperties setting;
                bool kept = settings.TryGetValue(column.Name, out setting) || listed.Contains(column.Name);
                if (!kept && DeleteExcept)
                    grid.Columns.Remove(column);
                else if (!kept && hideExcept)
                    column.Visible = false;
                else if (setting != null)
                {
                    if (colCaption) column.HeaderText = setting.HeaderText;
                    if (setWidth && setting.Width > 0) column.Width = setting.Width;
                    column.Visible = setting.Visible;
                }
            }
            var order = listed.Count > 0 ? listed
                : settings.Values.Where(s => s.DisplayIndex >= 0).OrderBy(s => s.DisplayIndex).Select(s => string.IsNullOrEmpty(s.Name) ? s.DataPropertyName : s.Name).ToList();
            int index = 0;
            foreach (string name in order)
                if (grid.Columns.Contains(name))
                    grid.Columns[name].DisplayIndex = index++;
        }

        /// <summary>Ends the edit in progress on the screen before its changes are saved.</summary>
        protected void Cost_Save(int formCode)
        {
            Validate();
        }

        /// <summary>Saves the changes of the records read through the shared context.</summary>
        protected void SaveChanges()
        {
            LinqDataBaseDataContext.CurrentContext.SubmitChanges();
        }

        /// <summary>The number the screen's print setup is kept under.</summary>
        public long TFormID { get; set; }

        /// <summary>
        /// Prints the rows with the title (and the subtitle, where one is given): in each report set up for the
        /// screen, or, with none, in the standard layout of title and rows; preview shows them in a window.
        /// </summary>
        protected void PrintGeneralForForms(List<DataBaseControlers.Class.F_Cost.clsCnfPrintList> reports, string title, string subTitle,
            string fontSize, object rows, bool preview)
        {
            var report = new Stubs.Reports.PlainReport { Title = title };
            report.SetParameter("paramReportTitle", title);
            if (!string.IsNullOrEmpty(subTitle))
                report.SetParameter("paramSubTitle", subTitle);
            report.AddData("Dt", rows);
            DataBaseControlers.Class.F_Cost.clsCnfPrintList.Show(report, preview);
        }

        /// <summary>Sets what the screen is opened for and who works in it.</summary>
        public void SetHeader(EnSetrr pESetrr, user pCurrentUser)
        {
            this.pESetrr = pESetrr;
            CurrentUser = pCurrentUser;
        }

        /// <summary>The keys after which the screen's grid recomputes its totals.</summary>
        public List<Keys> KeyCalc { get; set; } = new List<Keys>();

        /// <summary>Commits the edit of the focused control to what it is bound to.</summary>
        protected bool SabtChanges()
        {
            return Validate();
        }

        /// <summary>Closes the screen and brings the one it was opened from (when given) to the front.</summary>
        public void BackToPrevScreen(Form prevScreen)
        {
            Close();
            if (prevScreen != null && !prevScreen.IsDisposed)
                prevScreen.Activate();
        }

        /// <summary>Binds the method to the key combination keyData (key is the combination's main key).</summary>
        public void AddKey(Keys key, clsMethodCaller action, Keys keyData)
        {
            AddHotkeyParams(keyData.ToString(), keyData, () => action());
        }

        /// <summary>What the user may do on the screen (clsAccess.GetFormTypeAccess), read when it opens.</summary>
        public EnAccess EAccess { get; set; }

        /// <summary>Saved once the form shows a stored record (its state is LoadData), else new.</summary>
        public FormMode FormMode
        {
            get { return pFormState == FormState.LoadData ? FormMode.Saved : FormMode.New; }
        }

        /// <summary>The screen's action for Enter.</summary>
        public Action Key_Enter
        {
            set { AddKey(Keys.Enter, value); }
        }

        /// <summary>The screen's action for Escape.</summary>
        public Action Key_Exit
        {
            set { AddKey(Keys.Escape, value); }
        }

        /// <summary>Sets the screen's text boxes for its mode: read-only to view, editable to edit or register.</summary>
        public void AdviseSetr(EnAdvise advise)
        {
            SetReadOnly(this, advise == EnAdvise.View);
        }

        private static void SetReadOnly(Control parent, bool readOnly)
        {
            foreach (Control c in parent.Controls)
            {
                TextBoxBase box = c as TextBoxBase;
                if (box != null)
                    box.ReadOnly = readOnly;
                SetReadOnly(c, readOnly);
            }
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

        /// <summary>Moves the focus to the next input of the screen.</summary>
        public void DoNext()
        {
            SelectNextControl(ActiveControl, true, true, true, true);
        }

        /// <summary>Moves the focus to the previous input of the screen.</summary>
        public void DoPre()
        {
            SelectNextControl(ActiveControl, false, true, true, true);
        }

        /// <summary>Shows the item's fields in a dialog to fill them; true when its OK keeps them.</summary>
        public bool FillInDialog(object item, string title)
        {
            using (var dialog = new Form { Text = title, Size = new System.Drawing.Size(420, 480), StartPosition = FormStartPosition.CenterParent, RightToLeft = RightToLeft.Yes })
            {
                var ok = new Button { Name = "btnOK", Text = "ثبت", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                dialog.Controls.Add(new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = item, ToolbarVisible = false });
                dialog.Controls.Add(ok);
                dialog.AcceptButton = ok;
                return dialog.ShowDialog(this) == DialogResult.OK;
            }
        }

        /// <summary>A dialog of the boxes under their captions; true when it is confirmed.</summary>
        public static bool AskFields(IWin32Window owner, string title, string[] captions, params Control[] boxes)
        {
            using (var form = new Form { Text = title, RightToLeft = RightToLeft.Yes, StartPosition = FormStartPosition.CenterParent, FormBorderStyle = FormBorderStyle.FixedDialog, ClientSize = new System.Drawing.Size(380, 50 + 30 * boxes.Length) })
            {
                for (int i = 0; i < boxes.Length; i++)
                {
                    form.Controls.Add(new Label { Text = captions[i], Location = new System.Drawing.Point(260, 10 + 30 * i), Width = 110 });
                    boxes[i].SetBounds(10, 8 + 30 * i, 240, 24);
                    form.Controls.Add(boxes[i]);
                }
                var ok = new Button { Name = "btnOk", Text = "تایید", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(10, 12 + 30 * boxes.Length) };
                form.Controls.Add(ok);
                form.AcceptButton = ok;
                return form.ShowDialog(owner) == DialogResult.OK;
            }
        }

        /// <summary>Lets the screen's grids show a cell's whole text as its tool tip.</summary>
        public void IncludeInToolTip()
        {
            foreach (DataGridView grid in ControlsOf<DataGridView>(this))
                grid.ShowCellToolTips = true;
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

        /// <summary>The buttons the screen answers with when it is used to choose rows (OK and Cancel in fast select).</summary>
        public MessageBoxButtons Button { get; set; } = MessageBoxButtons.OK;

        /// <summary>The base's keys: the screen sees every key first, so its bound keys and Escape work in any control.</summary>
        protected void DefineKey()
        {
            KeyPreview = true;
        }

        /// <summary>What the screen was opened for, under the name of its field.</summary>
        protected EnSetrr _ESetrr
        {
            get { return pESetrr; }
            set { pESetrr = value; }
        }

        /// <summary>What the user may do on the screen.</summary>
        protected Authorize authorize { get; } = new Authorize();

        /// <summary>True while the screen prints.</summary>
        protected bool djPrinting;

        /// <summary>The base's part of a screen's evaluation: a screen opened only to show a record takes no input.</summary>
        protected void EvaluateForm()
        {
            foreach (Control c in Controls)
                if (c is TextBoxBase box)
                    box.ReadOnly = pESetrr == EnSetrr.Show;
        }

        /// <summary>The user's rights on a screen.</summary>
        public class Authorize
        {
            public bool View { get; set; } = true;
        }

        /// <summary>Takes the screen's user and mode.</summary>
        public void Setr(user pCurrentUser, EnSetrr pESetrr)
        {
            CurrentUser = pCurrentUser;
            this.pESetrr = pESetrr;
        }

        public void Close_Form()
        {
            Close();
        }

        /// <summary>The grid that SetGridColumnsPropertis gives the columns of _ColumnsPropertis, summing those at ListSummaryIndex.</summary>
        protected DataGridView _dataGridView;
        protected List<ClsColumnProperties> _ColumnsPropertis;
        protected List<long> ListSummaryIndex;

        protected void SetGridColumnsPropertis()
        {
            _dataGridView.AutoGenerateColumns = false;
            _dataGridView.Columns.Clear();
            for (int i = 0; i < _ColumnsPropertis.Count; i++)
            {
                ClsColumnProperties property = _ColumnsPropertis[i];
                if (ListSummaryIndex != null && ListSummaryIndex.Contains(i))
                    property.SummaryCall = EnSummaryCall.Sum;
                if (_dataGridView is Elsanex.NewFennotro8DataGridView grid)
                    grid.ColumnProperties.Add(property);
                else
                    _dataGridView.Columns.Add(property.Column);
                if (property.Width == 0)
                    property.Visible = false;
            }
        }

        /// <summary>What the screen was opened for, under the name some screens use.</summary>
        public EnSetrr SetrrEnum
        {
            get { return pESetrr; }
            set { pESetrr = value; }
        }

        /// <summary>Shows a message with the screen's title and the icon given (the number is the message's code).</summary>
        public DialogResult DoMessage(int code, MesgBoxIcon icon, string message)
        {
            return UserControls.UCMessageBox.Show(message, Text, MessageBoxButtons.OK, (MessageBoxIcon)icon);
        }

        /// <summary>Binds the grid to the list, through the grid's binding source where it has one, its columns anew.</summary>
        public void ParentBindingSource_SetBindingSource(object list, DataGridView grid)
        {
            var source = grid.DataSource as BindingSource;
            if (source != null)
                source.DataSource = list;
            if (grid.IsCurrentCellInEditMode)
                grid.EndEdit(DataGridViewDataErrorContexts.LeaveControl);
            grid.DataSource = null;
            grid.DataSource = (object)source ?? list;
        }

        /// <summary>Lets the columns of the screen's grids fill their width.</summary>
        public void SetColumnProperties()
        {
            foreach (var grid in AllControls(this).OfType<DataGridView>())
                grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }

        protected static IEnumerable<Control> AllControls(Control parent)
        {
            // Mono lists a split container's second panel first; the panels are visited in their order
            var split = parent as SplitContainer;
            foreach (Control c in split != null ? new Control[] { split.Panel1, split.Panel2 } : parent.Controls.Cast<Control>())
            {
                yield return c;
                foreach (var child in AllControls(c))
                    yield return child;
            }
        }

        private ClsCurrentSetrr currentSetrr;

        /// <summary>The screen's settings in its current use (made from ESetrr on first use).</summary>
        public ClsCurrentSetrr CurrentSetrr
        {
            get { return currentSetrr ?? (currentSetrr = new ClsCurrentSetrr(ESetrr)); }
            set { currentSetrr = value; }
        }

        private TextBox textFind;

        /// <summary>The box at the top of the screen where the user types the text that the search (F6) looks for.</summary>
        public TextBox TextFind
        {
            get
            {
                if (textFind == null)
                {
                    textFind = new TextBox { Name = "TextFind", Dock = DockStyle.Top, RightToLeft = RightToLeft.Yes };
                    Controls.Add(textFind);
                }
                return textFind;
            }
        }

        /// <summary>
        /// The rows whose property of that name, as text, matches the text by the operand (equal, not equal, starts or
        /// ends with, does not contain; else contains); an empty text or an unknown property lets every row pass.
        /// </summary>
        protected static System.Linq.Expressions.Expression<Func<T, bool>> ResolveExpression<T>(string propertyName, string filterString, FilterOperand filterOperand)
        {
            var property = typeof(T).GetProperty(propertyName ?? "");
            if (string.IsNullOrEmpty(filterString) || property == null)
                return row => true;
            string text = filterString.ToLower();
            Func<T, string> value = row => (Convert.ToString(property.GetValue(row, null)) ?? "").ToLower();
            switch (filterOperand)
            {
                case FilterOperand.Equal: return row => value(row) == text;
                case FilterOperand.NotEqual: return row => value(row) != text;
                case FilterOperand.StartsWith: return row => value(row).StartsWith(text);
                case FilterOperand.EndsWith: return row => value(row).EndsWith(text);
                case FilterOperand.NotContains: return row => !value(row).Contains(text);
                default: return row => value(row).Contains(text);
            }
        }
        /// <summary>Takes the screen's mode and user before its controls are made.</summary>
        protected void ConstructorStartDefine(EnSetrr pESetrr, user pCurrentUsers)
        {
            Setr(pCurrentUsers, pESetrr);
        }

        /// <summary>The service the screen was opened for.</summary>
        public eSetrrFirstView ServiceMethod { get; set; }

        /// <summary>
        /// Sets the grid's column of this name (added when missing): header, value type, shown or not, width in
        /// pixels and how the user may filter on it.
        /// </summary>
        protected DataGridViewColumn Clm_DataGrivView(DataGridView grid, string name, string title, Type type, bool VisibleOrNot, int widthInPixel,
            enFilteringOnGrid FilteringOnGrid, enFilterType FilterType, enFilterCondition FilterCondition)
        {
            var column = grid.Columns[name];
            if (column == null)
                column = grid.Columns[grid.Columns.Add(name, title)];
            column.HeaderText = title;
            column.ValueType = type;
            column.Visible = VisibleOrNot;
            column.Width = Math.Max(widthInPixel, column.MinimumWidth);
            column.Tag = new ColumnFilter { FilteringOnGrid = FilteringOnGrid, FilterType = FilterType, FilterCondition = FilterCondition };
            return column;
        }

        /// <summary>Colours the grid for the way it is used: a lookup list is read only and chosen by whole rows.</summary>
        protected void Colorize(DataGridView grid, GridState state)
        {
            grid.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.AliceBlue;
            if (state == GridState.LoolupEditor)
            {
                grid.ReadOnly = true;
                grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
        }

        private readonly Dictionary<enmKeyNames, Keys> shortCuts = new Dictionary<enmKeyNames, Keys>();

        /// <summary>Gives the screen's general actions their keys; the first key given to an action holds.</summary>
        protected void ShortCuts(List<KeyValuePair<enmKeyNames, Keys>> keys)
        {
            foreach (var key in keys)
                if (!shortCuts.ContainsKey(key.Key))
                    shortCuts[key.Key] = key.Value;
        }

        /// <summary>As ShortCuts, then the general actions named in defaults take the program's keys unless given
        /// one: exit Escape, main Home.</summary>
        protected void ShortCuts(List<KeyValuePair<enmKeyNames, Keys>> keys, enmKeyNames[] defaults)
        {
            ShortCuts(keys);
            foreach (var name in defaults)
                if (!shortCuts.ContainsKey(name) && (name == enmKeyNames.exit || name == enmKeyNames.main))
                    shortCuts[name] = name == enmKeyNames.exit ? Keys.Escape : Keys.Home;
        }

        /// <summary>Binds the general action's key (as ShortCuts gave it) to the method; an action with no key stays unbound.</summary>
        protected void AddGeneralEventActionToHotkeys(enmKeyNames name, ClHotkeyParam param)
        {
            Keys key;
            if (param.Enabled && shortCuts.TryGetValue(name, out key))
                AddHotkeyParams(name.ToString(), key, param.Action);
        }

        /// <summary>Writes the box right to left, as Persian text is written.</summary>
        protected void FarsiBox(Control box)
        {
            box.RightToLeft = RightToLeft.Yes;
        }

        private KeyActionsByName previewKeysToDice;

        /// <summary>The screen's keys by their names (Keys.X.ToString()): setting one binds the key to the action.</summary>
        public KeyActionsByName PreviewKeysToDice
        {
            get { return previewKeysToDice ?? (previewKeysToDice = new KeyActionsByName(this)); }
        }

        /// <summary>The titles of the program's shared keys, as GlobalSubs.SetHotkeyDic hands them.</summary>
        public Dictionary<string, string> HotKeyDic;

        /// <summary>The controls the screen's keys move through.</summary>
        protected CustomControlGroup CtrlGroup { get; set; }

        /// <summary>The part of the program (accounting, treasury ...) the screen belongs to.</summary>
        public clsCommonEnum.enuSubSystem SubSystem { get; private set; }

        protected void SetSubSystem(clsCommonEnum.enuSubSystem subSystem)
        {
            SubSystem = subSystem;
        }

        /// <summary>Whether the screen takes Alt with a key as a shortcut.</summary>
        public bool AltKeyAcceptorAndProcess { get; set; } = true;

        /// <summary>Runs the action bound to the pressed key; the key is then handled.</summary>
        protected void KeyAct(object sender, KeyEventArgs e)
        {
            if (!AltKeyAcceptorAndProcess && e.Alt)
                return;
            if (RunHotkey(e.KeyData))
                e.Handled = true;
        }

        private bool tahomaFont;

        /// <summary>Whether the screen is written in Tahoma.</summary>
        public bool TahomaFont
        {
            get { return tahomaFont; }
            set
            {
                tahomaFont = value;
                if (value)
                    Font = new System.Drawing.Font("Tahoma", Font.Size);
            }
        }

        /// <summary>The keys the screen answers, by the modifier they are pressed with.</summary>
        protected List<KeyValuePair<ActiveKey, List<Keys>>> ActiveKeyDefines { get; } = new List<KeyValuePair<ActiveKey, List<Keys>>>();

        /// <summary>Keys by name, each bound to its action on the screen.</summary>
        public class KeyActionsByName
        {
            private readonly Amin8Form owner;
            private readonly Dictionary<string, Action> actions = new Dictionary<string, Action>();

            public KeyActionsByName(Amin8Form owner)
            {
                this.owner = owner;
            }

            public Action this[string key]
            {
                get { Action a; return actions.TryGetValue(key, out a) ? a : null; }
                set
                {
                    actions[key] = value;
                    owner.AddKey((Keys)Enum.Parse(typeof(Keys), key), value);
                }
            }

            /// <summary>Binds the key (a name, with Constants.KeyCtrl after it for Ctrl) to the action.</summary>
            public void Add(string key, Action action)
            {
                this[key] = action;
            }
        }

        /// <summary>Asks before saving changes or deleting (OK / Cancel), or tells that a delete is done.</summary>
        public DialogResult ShowMsg(EnMsg msg)
        {
            switch (msg)
            {
                case EnMsg.Changes: return UserControls.UCMessageBox.Show("تغییرات ذخیره شود؟", Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                case EnMsg.Delete: return UserControls.UCMessageBox.Show("آیا از حذف مطمئن هستید؟", Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                default: return UserControls.UCMessageBox.Show("حذف انجام شد", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>The screen's number and its user, as the screens that carry a number give them.</summary>
        public void SetInfo(int formCode, user currentUser, object tag)
        {
            FormCode = formCode;
            CurrentUser = currentUser;
        }

        public int FormCode { get; private set; }

        /// <summary>While false, the screen's bound keys don't run (a screen opened only to look).</summary>
        public bool ActiveKeydown { get; set; } = true;

        public bool HideControlBox
        {
            get { return !ControlBox; }
            set { ControlBox = !value; }
        }

        public bool HideMinMaximize
        {
            get { return !MinimizeBox && !MaximizeBox; }
            set { MinimizeBox = MaximizeBox = !value; }
        }

        public bool ButtomExitVisible { get; set; }
        public bool ShowRegion { get; set; }

        /// <summary>The descriptions of the screen's keys, for its key help.</summary>
        public Dictionary<string, string> KeysDesc { get; } = new Dictionary<string, string>();

        /// <summary>The screen's main grid.</summary>
        public DataGridView AmainGrid { get; set; }

        /// <summary>The message window the screen shows its results in, and the windows kept by name.</summary>
        public Form frmMessageResult { get; set; }
        public Dictionary<string, Form> FormMessage { get; } = new Dictionary<string, Form>();

        /// <summary>Raised before the main grid goes to Word, so that the screen gives the report its title.</summary>
        public event Action DoExportToWord_Grid;
        public string gristersTitleForm { get; set; }

        /// <summary>Raises DoExportToWord_Grid.</summary>
        protected void OnExportToWordGrid()
        {
            DoExportToWord_Grid?.Invoke();
        }

        /// <summary>The settings of the grid's columns, by property name, in the order they were added.</summary>
        public Dictionary<string, ClsColumnProperties> ColumnsByFormName { get; } = new Dictionary<string, ClsColumnProperties>();

        /// <summary>
        /// Whether the current user may see the column of the screen (asFilter: filter on it), as the table of column
        /// permissions says; a column the table says nothing about is allowed.
        /// </summary>
        public bool CheckPermissions(string formName, string columnName, bool asFilter = false)
        {
            if (CurrentUser == null)
                return true;
            string permission = asFilter ? "Filter" : "View";
            using (var db = new LinqDataBaseDataContext())
            {
                var row = db.GetTable<PermissionsColumn>().FirstOrDefault(p => p.UserID == CurrentUser.ID && p.FormName == formName
                    && p.ColumnName == columnName && p.Permission == permission);
                return row == null || row.Value;
            }
        }

        /// <summary>The screen's error log: writes the error to the program's error file.</summary>
        protected static readonly ScreenLog log = new ScreenLog();

        public class ScreenLog
        {
            public void Error(string where, Exception ex)
            {
                new ClsErrorLog(where, ex.Source, ex.Message, ex.ToString(), DateTime.Now);
            }
        }

        /// <summary>The grid the screen builds its columns on (SetGridDynamically).</summary>
        public DataGridView datagrid { get; set; }

        /// <summary>Makes datagrid ready for columns added one by one: none of its own, none made from its source.</summary>
        protected void SetGridDynamically()
        {
            if (datagrid == null)
                return;
            datagrid.AutoGenerateColumns = false;
            datagrid.Columns.Clear();
        }

        /// <summary>The answer the screen gives the one that opened it, kept until it closes.</summary>
        protected DialogResult _eDialogResult { get; set; }

        /// <summary>The current user's ID; 0 when no user works on the screen.</summary>
        public int UserId
        {
            get { return CurrentUser == null ? 0 : CurrentUser.ID; }
        }

        /// <summary>The screen takes its keys before its controls do.</summary>
        protected void SetMODparam()
        {
            KeyPreview = true;
        }

        // A grid's actions, bound to the screen's keys: each binds its key to the screen's method of the action's name.
        protected void DoEditOnGrid(object sender, System.ComponentModel.CancelEventArgs e) { BindScreenAction(Keys.F2, "DoEdit"); }
        protected void DoSpaceOnGrid(object sender, KeyEventArgs e) { BindScreenAction(e == null ? Keys.Space : e.KeyCode, "DoSpace"); }
        protected void DoEnterPress(object sender, KeyEventArgs e) { BindScreenAction(e == null ? Keys.Enter : e.KeyCode, "DoEnter"); }
        protected void DoCloseForm() { BindScreenAction(Keys.Escape, "DoExit"); }

        private void BindScreenAction(Keys key, string action)
        {
            for (Type type = GetType(); type != null && type != typeof(Form); type = type.BaseType)
            {
                var method = type.GetMethod(action, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public
                    | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method != null)
                {
                    AddHotkeyParams(action, key, () => method.Invoke(this, null));
                    return;
                }
            }
        }

        public user _CurrentUsers
        {
            get { return CurrentUser; }
            set { CurrentUser = value; }
        }

        /// <summary>Whether the item's property of this name shows the filter text (an equality filter of a list).</summary>
        public static bool KeepInside<T>(T item, string propertyName, string filterString)
        {
            var property = typeof(T).GetProperty(propertyName);
            object value = property == null ? null : property.GetValue(item, null);
            return Convert.ToString(value) == (filterString ?? "");
        }

        public EnSetrr enSetrr
        {
            get { return pESetrr; }
            set { pESetrr = value; }
        }

        private KeyHandler screenKeys;

        /// <summary>Hands the screen's keys to its controls.</summary>
        public KeyHandler keyHandler
        {
            get { return screenKeys ?? (screenKeys = new KeyHandler()); }
        }

        public user CurentUser
        {
            get { return CurrentUser; }
            set { CurrentUser = value; }
        }

        private UserControls.UCLabel infoLabel;

        /// <summary>The line at the foot of the screen that tells what it shows.</summary>
        public UserControls.UCLabel lblInfo
        {
            get
            {
                if (infoLabel == null)
                {
                    infoLabel = new UserControls.UCLabel { Name = "lblInfo", Dock = DockStyle.Bottom, AutoSize = false, Height = 22 };
                    Controls.Add(infoLabel);
                }
                return infoLabel;
            }
        }

        /// <summary>The screen's database, font and page title, as the screens read them.</summary>
        public ScreenInfo gi
        {
            get { return new ScreenInfo(this); }
        }

        public class ScreenInfo
        {
            private readonly Amin8Form form;

            public ScreenInfo(Amin8Form form)
            {
                this.form = form;
            }

            public LinqDataBaseDataContext Database { get { return form.db; } }
            public string FontName { get { return form.Font.Name; } }
            public float FontSize { get { return form.Font.Size; } }
            public ScreenInfo page { get { return this; } }
            public string title { get { return form.Text; } }
        }

        /// <summary>What the current user may do on the screen: the administrator edits and sees currency values; others browse.</summary>
        public FormAccess access
        {
            get
            {
                bool admin = CurrentUser != null && CurrentUser.IsAdmin;
                return new FormAccess { edit = admin, showArz = admin };
            }
        }

        /// <summary>Reads whole numbers from text.</summary>
        protected static readonly NumberCheck checkInt = new NumberCheck();

        /// <summary>The program's shared grid services.</summary>
        protected static ComponentUtility mComponentUtility { get { return ComponentUtility.Instance; } }

        /// <summary>The current user, under the name the browse screens use.</summary>
        public user CUser { get { return CurrentUser; } }

        private readonly List<Keys> setterKeys = new List<Keys>();

        /// <summary>Binds the keys written as "Control, Shift, F" to a button of the screen's bars: the keys click it.</summary>
        public void AddHotKey(string keys, DevComponents.DotNetBar.BaseItem button)
        {
            AddSetterKey(keys, button.Text, () => button.PerformClick());
        }

        /// <summary>Binds the keys written as "Control, End" to what the named key ("End") does on the screen.</summary>
        public void AddHotKey(string keys, string keyName)
        {
            Keys key = (Keys)Enum.Parse(typeof(Keys), keyName);
            AddSetterKey(keys, keyName, () => { if (!RunHotkey(key)) PerformKey(this, key); });
        }

        private void AddSetterKey(string keys, string title, Action action)
        {
            Keys key = (Keys)Enum.Parse(typeof(Keys), keys);
            AddHotkeyParams(title, key, action);
            setterKeys.Add(key);
        }

        /// <summary>Takes back the keys that AddHotKey bound.</summary>
        public void DeleteKey()
        {
            foreach (Keys key in setterKeys)
            {
                hotkeys.Remove(key);
                hotkeyTitles.Remove(key);
            }
            setterKeys.Clear();
        }

        /// <summary>Runs what AddHotKey bound to the key pressed with the modifiers now held; false when nothing is bound to it.</summary>
        public bool IsKeyJustSetter(Keys keyCode)
        {
            Keys key = keyCode | ModifierKeys;
            return setterKeys.Contains(key) && RunHotkey(key);
        }

        /// <summary>Writes the screen's first grid to an Excel file named after the screen.</summary>
        public bool ExportToExcel()
        {
            var grid = AllControls(this).OfType<NewFennotro8DataGridView>().FirstOrDefault();
            return grid != null && grid.ExportToExcel(Text).Count > 0;
        }

        /// <summary>Asks the user the screen's questions.</summary>
        protected static readonly MessageAsker Msg = new MessageAsker();

        /// <summary>
        /// The test a row passes when the text property filtered on compares with the text as the operand says
        /// (equal, not equal, contains, starts or ends with, and their negations); any other operand lets all rows pass.
        /// </summary>
        protected System.Linq.Expressions.Expression<Func<T, bool>> filter<T>(System.Linq.Expressions.Expression<Func<T, string>> property, string filterString, FilterOperand filterOperand)
        {
            var value = System.Linq.Expressions.Expression.Constant(filterString ?? "");
            var text = System.Linq.Expressions.Expression.Coalesce(property.Body, System.Linq.Expressions.Expression.Constant(""));
            System.Linq.Expressions.Expression test;
            switch (filterOperand)
            {
                case FilterOperand.Equal: test = System.Linq.Expressions.Expression.Equal(text, value); break;
                case FilterOperand.NotEqual: test = System.Linq.Expressions.Expression.NotEqual(text, value); break;
                case FilterOperand.Contains: case FilterOperand.NotContains: test = System.Linq.Expressions.Expression.Call(text, "Contains", null, value); break;
                case FilterOperand.StartsWith: case FilterOperand.NotStartsWith: test = System.Linq.Expressions.Expression.Call(text, "StartsWith", null, value); break;
                case FilterOperand.EndsWith: case FilterOperand.NotEndsWith: test = System.Linq.Expressions.Expression.Call(text, "EndsWith", null, value); break;
                default: test = System.Linq.Expressions.Expression.Constant(true); break;
            }
            if (filterOperand == FilterOperand.NotContains || filterOperand == FilterOperand.NotStartsWith || filterOperand == FilterOperand.NotEndsWith)
                test = System.Linq.Expressions.Expression.Not(test);
            return System.Linq.Expressions.Expression.Lambda<Func<T, bool>>(test, property.Parameters);
        }

        // cost screens
        /// <summary>How the screen's window is drawn: as a plain form.</summary>
        public DevComponents.DotNetBar.eFormDesignType TypescurrentForm { get; set; }

        /// <summary>Whether the screen has made its controls and read its rows, so that it may be shown.</summary>
        public bool IsReadyFormForShow { get; set; }

        /// <summary>The keys of the screen's actions: previous and next row, leaving, deleting the row (DelKey).</summary>
        public Keys PreKey { get; set; }
        public Keys NextKey { get; set; }
        public Keys ExitKey { get; set; }
        public Keys DelKey { get; set; }

        /// <summary>Shows the error under the screen's title.</summary>
        protected void MessageError(string text)
        {
            UserControls.UCMessageBox.Show(text, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>Prints the rows of the screen's first grid under the screen's title, with a preview.</summary>
        protected void MessagePrint()
        {
            var grid = AllControls(this).OfType<DataGridView>().FirstOrDefault();
            if (grid != null)
                new ClsPrintGrid().PrintGridBand(grid, grid.Columns, grid.Rows, 0, true, 0, 0, 0, 0, ClsPrintGrid._path_Rpt_Footer, "", "",
                    Text, "", "", null, Font, System.Drawing.Printing.PaperKind.A4, PageOrientation.Portrait, true, grid.Rows.Count, 0, 0);
        }

        /// <summary>What a browse screen was opened for.</summary>
        public EnSetrr EsetrrBrowse
        {
            get { return pESetrr; }
            set { pESetrr = value; }
        }

        /// <summary>The title a browse screen shows, when it names one.</summary>
        public string GTopicTitleName { get; set; }

        /// <summary>The words a browse screen's messages name its rows and its delete with.</summary>
        public string GGlobalCaptionRecordName { get; set; } = "رکورد";
        public string GGlobalCaptionDelete { get; set; } = "حذف";

        /// <summary>The property a browse screen's search box looks in, and how it compares.</summary>
        public string GSearchFildName { get; set; }
        public FilterOperand GSearchCriteria { get; set; } = FilterOperand.Contains;

        /// <summary>The work every browse screen does as it opens: it shows its title.</summary>
        protected void DoGlobalEnter()
        {
            if (!string.IsNullOrEmpty(GTopicTitleName))
                Text = GTopicTitleName;
        }

        /// <summary>A browse screen's exit: it closes.</summary>
        protected void DefaultExit()
        {
            Close();
        }

        /// <summary>Shows each button of the screen's bars with its key after its tooltip.</summary>
        protected void FormatBubbleBarButtons()
        {
            foreach (var bar in AllControls(this).OfType<Elsanex.Amin8BubbleBar>())
                bar.ShowKeyShortCut();
        }

        /// <summary>The screen's grid (its first).</summary>
        public DataGridView GridHandle
        {
            get { return _dataGridView ?? AllControls(this).OfType<DataGridView>().FirstOrDefault(); }
        }

        // list screens of the commission patterns
        public EnSetrr ERole
        {
            get { return ESetrr; }
            set { ESetrr = value; }
        }

        public FormState formState
        {
            get { return FormState; }
            set { FormState = value; }
        }

        /// <summary>The screen's key handler hooked to a grid's or the screen's KeyDown.</summary>
        protected void DoGrdKeyEventHandle(object sender, KeyEventArgs e)
        {
            OnKeyDown(sender, e);
        }

        /// <summary>What the user may do on the screen: the administrator all, the others browse.</summary>
        protected Elsanex.EUserAccess DoSetting(Elsanex.EMenu menu, user pCurrentUser, LinqDataBaseDataContext pdb)
        {
            if (pCurrentUser == null)
                return Elsanex.EUserAccess.None;
            return pCurrentUser.IsAdmin ? Elsanex.EUserAccess.Full : Elsanex.EUserAccess.Browse;
        }

        /// <summary>The panel that fills the screen and holds its controls, made when a screen first uses it.</summary>
        protected Panel Elsanex_Fill_Panel
        {
            get
            {
                if (fillPanel == null)
                {
                    fillPanel = new Panel { Dock = DockStyle.Fill, Name = "Elsanex_Fill_Panel" };
                    Controls.Add(fillPanel);
                }
                return fillPanel;
            }
        }
        private Panel fillPanel;

        /// <summary>The fill panel stays behind the controls a screen adds to itself, so that it takes the room they leave.</summary>
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (fillPanel != null && e.Control != fillPanel)
                fillPanel.SendToBack();
        }

        /// <summary>The icon of the title bar.</summary>
        public System.Drawing.Icon IconObject
        {
            get { return Icon; }
            set { Icon = value; }
        }

        /// <summary>Whether the title bar shows the maximize button.</summary>
        public bool ShowMaximumButton
        {
            get { return MaximizeBox; }
            set { MaximizeBox = value; }
        }

        /// <summary>The text the wait sign shows while the screen's report prints in the background.</summary>
        public string PrintWaitMessage { get; private set; }

        /// <summary>Sets the text the wait sign shows while the screen's report prints in the background.</summary>
        protected void ReportPrintAsynWith_ucWait(string message)
        {
            PrintWaitMessage = message;
        }

        /// <summary>The filter bar over the screen's grid (its first), made when a screen first uses it.</summary>
        public UserControls.FilterCombo FilterComboChange1
        {
            get
            {
                if (filterCombo == null)
                {
                    filterCombo = new UserControls.FilterCombo(AllControls(this).OfType<DataGridView>().FirstOrDefault());
                    Controls.Add(filterCombo);
                }
                return filterCombo;
            }
        }
        private UserControls.FilterCombo filterCombo;

        // Browse screens that list their keys on the hotkey bar: which keys the bar shows, and F3 (print) enabled.
        public bool ShowF3 { get; set; }
        public bool ShowF8 { get; set; }
        public bool ShowF11 { get; set; }
        public bool ShowF12 { get; set; }
        public bool ShowEnter { get; set; }
        public bool ShowShiftAltF7 { get; set; }
        public bool ShowShiftCtrlF8 { get; set; }
        public bool EnableF3 { get; set; }

        /// <summary>The screen's settings as these screens read them: its icon, and whether it shows its records' images.</summary>
        protected ScreenSetrr eSetrr
        {
            get { return new ScreenSetrr(ESetrr); }
            set { ESetrr = value.Setrr; }
        }

        public class ScreenSetrr
        {
            public ScreenSetrr(EnSetrr setrr)
            {
                Setrr = setrr;
            }

            public EnSetrr Setrr { get; private set; }

            /// <summary>The screen shows an image button only where its records carry images; none of these do.</summary>
            public bool ShowImage { get { return false; } }

            /// <summary>Gives the screen the icon of the program's first window.</summary>
            public void GetIcon(Form form)
            {
                if (Application.OpenForms.Count > 0 && Application.OpenForms[0] != form)
                    form.Icon = Application.OpenForms[0].Icon;
            }

            /// <summary>The printer settings: BPrinter 0 prints plainly (with or without preview), 1 on the express printer, 2 always previews.</summary>
            public PrinterSettings stPrinters { get; } = new PrinterSettings();

            public class PrinterSettings
            {
                public int BPrinter { get; set; }
            }

            /// <summary>Whether the screen writes its dates in the Persian calendar: the program's screens all do.</summary>
            public bool IsDatePersian { get { return true; } }

            /// <summary>The use as a number (the reports read it as the invoice type: TypeFactor).</summary>
            public long intValue { get { return (long)Setrr; } }

            public static implicit operator ScreenSetrr(EnSetrr setrr)
            {
                return new ScreenSetrr(setrr);
            }
            /// <summary>Runs the screen's own SQL on the company database.</summary>
            public ConnectionManager ConnectionManager { get; } = new ConnectionManager();

            /// <summary>The print settings of the screen's reports.</summary>
            public ConfigScreen EConfigS { get; } = new ConfigScreen();

            public class ConfigScreen
            {
                /// <summary>Print on three-part continuous paper, and that paper's margin.</summary>
                public bool PrintThreeCoil { get; set; }
                public int PrintThreeCoilMH { get; set; }
            }

            /// <summary>The tabs the screens open in; the main window opens them as MDI children, so none.</summary>
            public TabControl TabControlFormMain { get { return null; } }

            // marketers' sales per street: where the report definitions are, the report window and the printer
            public string PrintOutPath => System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports") + System.IO.Path.DirectorySeparatorChar;
            public string PrinterName { get; set; }

            /// <summary>A window showing the report.</summary>
            public Form XReport(Microsoft.Reporting.WinForms.LocalReport report)
            {
                return report.ToPlainReport().CreateWindow();
            }

            /// <summary>Prints the report on the printer (the default one when none is named).</summary>
            public void PrintReport(Microsoft.Reporting.WinForms.LocalReport report, string printerName)
            {
                report.ToPlainReport().Print(printerName);
            }

            // g2: the summary of quantities per goods: the common look of a list screen's grid: 0 read only, with no
            // new or deleted rows; 2 whole rows selected
            public void SetGridCommon(DataGridView grid, int kind)
            {
                if (kind == 0)
                {
                    grid.ReadOnly = true;
                    grid.AllowUserToAddRows = false;
                    grid.AllowUserToDeleteRows = false;
                }
                else if (kind == 2)
                    grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
        }

        /// <summary>Raised with a message's text as sender; EventMessageBox shows it over the screen.</summary>
        public event EventHandler HandlerMessageBox;

        protected void RaiseMessageBox(string text)
        {
            HandlerMessageBox?.Invoke(text, EventArgs.Empty);
        }

        protected void EventMessageBox(object sender, EventArgs e)
        {
            UserControls.UCMessageBox.Show(Convert.ToString(sender), Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private DataGridView ActiveGrid
        {
            get
            {
                Control active = ActiveControl;
                while (active is ContainerControl container && container.ActiveControl != null && !(active is DataGridView))
                    active = container.ActiveControl;
                return active as DataGridView ?? ControlsOf<DataGridView>(this).FirstOrDefault(g => g.Visible);
            }
        }

        private void MoveActiveGrid(Func<DataGridView, int> row)
        {
            DataGridView grid = ActiveGrid;
            if (grid == null || grid.RowCount == 0)
                return;
            int index = Math.Max(0, Math.Min(grid.RowCount - 1, row(grid)));
            int column = grid.CurrentCell != null ? grid.CurrentCell.ColumnIndex : grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Index).DefaultIfEmpty(-1).First();
            if (column >= 0 && grid.Rows[index].Visible && grid.Columns[column].Visible)
                grid.CurrentCell = grid.Rows[index].Cells[column];
        }

        /// <summary>The first, last row of the active grid, or a page of it down or up.</summary>
        protected void DoHome() { MoveActiveGrid(g => 0); }
        protected void DoEnd() { MoveActiveGrid(g => g.RowCount - 1); }
        protected void DoPageNext() { MoveActiveGrid(g => (g.CurrentCell == null ? 0 : g.CurrentCell.RowIndex) + Math.Max(1, g.DisplayedRowCount(false))); }
        protected void DoPagePrior() { MoveActiveGrid(g => (g.CurrentCell == null ? 0 : g.CurrentCell.RowIndex) - Math.Max(1, g.DisplayedRowCount(false))); }

        /// <summary>Shows the image held in the current row of the active grid.</summary>
        protected void DoShowImage()
        {
            DataGridView grid = ActiveGrid;
            if (grid == null || grid.CurrentRow == null)
                return;
            foreach (DataGridViewCell cell in grid.CurrentRow.Cells)
            {
                System.Drawing.Image image = cell.Value as System.Drawing.Image;
                byte[] bytes = cell.Value as byte[];
                if (image == null && bytes != null && bytes.Length > 0)
                    image = System.Drawing.Image.FromStream(new System.IO.MemoryStream(bytes));
                if (image == null)
                    continue;
                using (var form = new Form { Text = Text, StartPosition = FormStartPosition.CenterParent, ClientSize = image.Size })
                {
                    form.Controls.Add(new PictureBox { Dock = DockStyle.Fill, Image = image, SizeMode = PictureBoxSizeMode.Zoom });
                    form.ShowDialog(this);
                }
                return;
            }
        }

        /// <summary>Takes what the screen was opened for.</summary>
        protected void Set_ESetrr(EnSetrr pESetrr)
        {
            this.pESetrr = pESetrr;
        }

        /// <summary>The properties every screen has alike: it sees the keys before its controls.</summary>
        protected void EvenProperty()
        {
            KeyPreview = true;
        }

        /// <summary>Draws the control again, so its border shows in the colour it has now.</summary>
        protected void AnimationBorderColorIncrease(Control control)
        {
            control.Invalidate();
        }

        /// <summary>The tasks a CRM screen is opened for.</summary>
        public enum clsEnumTask { enBrowse, enAdd, enEdit, enDelete, enDel }

        /// <summary>The screen's user, under the name the CRM screens use.</summary>
        public user FCurrentUser
        {
            get { return CurrentUser; }
            set { CurrentUser = value; }
        }

        /// <summary>The task the CRM screen was opened for.</summary>
        public clsEnumTask FTaskOpen { get; set; }
        public clsEnumTask ETSetrr { get; set; }

        /// <summary>The buttons a CRM screen's bar offers, by name and caption.</summary>
        private static readonly string[,] ToolBarButtons =
        {
            { "btnAdd", "جدید" }, { "btnEdit", "ویرایش" }, { "btnDelete", "حذف" }, { "btnSearch", "جستجو" }, { "btnShow", "فیلتر" }, { "btnCancel", "خروج" },
        };

        /// <summary>Gives a control its settings: the screen sees its keys first; a bar that has no buttons yet gets
        /// the CRM screens' buttons.</summary>
        protected void LoadControlSetting(Control control, DataGridView grid = null)
        {
            if (control is Form form)
                form.KeyPreview = true;
            var bar = control as Elsanex.Amin8BubbleBar;
            if (bar == null || bar.Buttons.Count > 0)
                return;
            for (int i = 0; i < ToolBarButtons.GetLength(0); i++)
                bar.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = ToolBarButtons[i, 0], Text = ToolBarButtons[i, 1], Tooltip = ToolBarButtons[i, 1] });
        }

        /// <summary>Runs after a refused choice: the focus goes back to the screen's first control.</summary>
        protected void InvokeMethod()
        {
            SelectNextControl(null, true, true, true, true);
        }

        /// <summary>A printed page's header: the screen's title, centred.</summary>
        protected void link_CreateMarginalHeaderArea(object sender, DevExpress.XtraPrinting.CreateAreaEventArgs e)
        {
            DrawPrintLine(e, Text);
        }

        /// <summary>A printed page's footer: today's date.</summary>
        protected void link_CreateMarginalFooterArea(object sender, DevExpress.XtraPrinting.CreateAreaEventArgs e)
        {
            DrawPrintLine(e, PersianDate.TodayString);
        }

        /// <summary>The first page's report header: nothing beyond the page header.</summary>
        protected void link_CreateReportHeaderArea(object sender, DevExpress.XtraPrinting.CreateAreaEventArgs e)
        {
        }

        private void DrawPrintLine(DevExpress.XtraPrinting.CreateAreaEventArgs e, string text)
        {
            var line = new System.Drawing.Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, Font.Height + 6);
            using (var format = new System.Drawing.StringFormat { Alignment = System.Drawing.StringAlignment.Center, FormatFlags = System.Drawing.StringFormatFlags.DirectionRightToLeft })
                e.Graph.DrawString(text, Font, System.Drawing.Brushes.Black, line, format);
            if (e.Bounds.Height > line.Height * 2)
                e.Bounds = new System.Drawing.Rectangle(e.Bounds.X, line.Bottom, e.Bounds.Width, e.Bounds.Height - line.Height);
        }

        /// <summary>The paper a grid is printed on: the link's own, A4 unless chosen otherwise.</summary>
        protected System.Drawing.Printing.PaperKind GetPaperKind(DevExpress.XtraPrinting.PrintingSystem ps, DevExpress.XtraPrinting.Link link)
        {
            return link.PaperKind;
        }

        // Screens that check their class and the database as they open (premiums, manufacturing formulas).
        /// <summary>The number of the screen's class, which board checks.</summary>
        public int ClassID { get; set; }

        private FormBoard formBoard;

        /// <summary>The screen's classes and version, checked against the screen's database context.</summary>
        protected FormBoard board
        {
            get { return formBoard ?? (formBoard = new FormBoard()); }
        }

        public class FormBoard
        {
            private LinqDataBaseDataContext context;

            /// <summary>The program's version, which the screen shows.</summary>
            public string CurrentBoard
            {
                get { return Application.ProductVersion; }
            }

            public void DefineObjects(LinqDataBaseDataContext db)
            {
                context = db;
            }

            /// <summary>Whether the screen's class may open for the context's user: that user is one of the program's users.</summary>
            public bool CheckClassIDs(int classID)
            {
                if (context == null)
                    return false;
                string name = context.CurrentUser;
                return context.GetTable<user>().Any(u => u.Name == name);
            }
        }

        /// <summary>Whether the database opens.</summary>
        protected bool CheckDbConnection()
        {
            try
            {
                using (var context = new LinqDataBaseDataContext())
                {
                    context.Connection.Open();
                    context.Connection.Close();
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        protected void SetTitle(string title)
        {
            Text = title;
        }

        /// <summary>The program's version the screen runs under.</summary>
        public string Version { get; private set; }

        protected void SetVersion(string version)
        {
            Version = version;
        }

        /// <summary>What the user may do on the screen, as its access (EAccess) says.</summary>
        protected ScreenPermissions DPermissions
        {
            get { return new ScreenPermissions(EAccess); }
        }

        public class ScreenPermissions
        {
            private readonly EnAccess access;

            public ScreenPermissions(EnAccess access)
            {
                this.access = access;
            }

            public bool EditPossible
            {
                get { return access != EnAccess.Readonly && access != EnAccess.NotAccess && access != EnAccess.A4_NoAccess && access != EnAccess.A4_NoEnter; }
            }
        }

        /// <summary>Shows the action buttons the user may use.</summary>
        protected void SetUserAccesses(params DevComponents.DotNetBar.BubbleButton[] buttons)
        {
            foreach (var button in buttons)
                button.Visible = DPermissions.EditPossible;
        }

        /// <summary>What the screen was opened for (insert, edit, ...).</summary>
        public FormState FormStateOfOpening { get; set; }

        public EnSetrr ESetRR
        {
            get { return ESetrr; }
            set { ESetrr = value; }
        }

        /// <summary>A screen opened to browse takes three quarters of the screen; one opened for a record keeps its own size.</summary>
        protected void SetSize()
        {
            if (ESetrr == EnSetrr.Browse)
                Size = new System.Drawing.Size(Screen.PrimaryScreen.WorkingArea.Width * 3 / 4, Screen.PrimaryScreen.WorkingArea.Height * 3 / 4);
        }

        /// <summary>Makes the grid's first (last) row current; false when the grid has no rows.</summary>
        protected bool MoveFirst(DataGridView grid)
        {
            return MoveGridTo(grid, 0);
        }

        protected bool MoveLast(DataGridView grid)
        {
            return MoveGridTo(grid, grid.RowCount - 1);
        }

        private static bool MoveGridTo(DataGridView grid, int row)
        {
            var column = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).FirstOrDefault();
            if (row < 0 || row >= grid.RowCount || column == null)
                return false;
            grid.CurrentCell = grid.Rows[row].Cells[column.Index];
            return true;
        }

        /// <summary>The title of the screen's printed report.</summary>
        public string ReportPrintName { get; set; }

        /// <summary>Registers the screen's own input controls (text boxes, check boxes, buttons), in tab
        /// order, as its FormElements, unless the screen has registered them itself.</summary>
        protected void DefinePublicControlledId()
        {
            if (FormElements != null && FormElements.Count > 0)
                return;
            var found = new List<Control>();
            Action<Control> walk = null;
            walk = parent =>
            {
                foreach (Control c in parent.Controls.Cast<Control>().OrderBy(x => x.TabIndex))
                {
                    if (c is TextBoxBase || c is ButtonBase || c is ComboBox)
                        found.Add(c);
                    walk(c);
                }
            };
            walk(this);
            FormElements = found;
        }

        /// <summary>The title the screen shows.</summary>
        public string Text_FormTitle
        {
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>Who works on the screen, as the program describes the user.</summary>
        public string User_Info { get; set; }

        /// <summary>The keys that close, preview and print the screen.</summary>
        protected Keys Key1Exit { get; set; } = Keys.Escape;
        protected Keys Key2Preview { get; set; } = Keys.Control | Keys.P;
        protected Keys Key3Print { get; set; } = Keys.Control | Keys.O;

        /// <summary>Whether the screen reads its keys on key down as well as on key up.</summary>
        protected bool PublicKeyDownAndUp { get; set; } = true;

        /// <summary>The action keys the screen defines (close, preview, print).</summary>
        protected List<Keys> ActionKeys { get; } = new List<Keys>();

        /// <summary>Which of the action buttons (close, preview, print) the screen offers.</summary>
        protected bool[] ActionButtons { get; } = new bool[3];

        /// <summary>The screen sees its keys first and takes its close, preview and print keys as its action keys.</summary>
        protected void DefineActionKey()
        {
            KeyPreview = true;
            ActionKeys.Clear();
            ActionKeys.AddRange(new[] { Key1Exit, Key2Preview, Key3Print });
        }

        /// <summary>Offers the close, preview and print actions or not.</summary>
        protected void DoActionButtons(bool exit, bool preview, bool print)
        {
            ActionButtons[0] = exit;
            ActionButtons[1] = preview;
            ActionButtons[2] = print;
        }

        /// <summary>A released key runs the action bound to it on the screen.</summary>
        protected void KeyUpFunction(Keys key)
        {
            RunHotkey(key);
        }

        /// <summary>On closing, hands the focus back to the screen that opened this one.</summary>
        protected void CloseFormSendOption(Form form, FormClosingEventArgs e)
        {
            if (!e.Cancel && form.Owner != null)
                form.Owner.Activate();
        }

        /// <summary>Prints the rows the screen's grid shows as the report of that number: previewed in a window
        /// when the label settings ask for a preview, else sent to the printer.</summary>
        protected void DoPrint2(int reportNumber, LabelSetrr labelSetrr)
        {
            var grid = AllControls(this).OfType<DataGridView>().FirstOrDefault();
            if (grid == null || grid.Rows.Count == 0)
                return;
            var rows = grid.Rows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem).Where(item => item != null).ToList();
            var report = new CrystalDecisions.CrystalReports.Engine.ReportClass();
            report.SetDataSource(rows);
            report.SetParameterValue("Report", reportNumber);
            if (!labelSetrr.PreviewLabel)
            {
                report.PrintToPrinter(1, false, 0, 0);
                return;
            }
            using (var window = new Form { Text = Text, WindowState = FormWindowState.Maximized, RightToLeft = RightToLeft.Yes })
            {
                window.Controls.Add(new CrystalDecisions.Windows.Forms.CrystalReportViewer { Dock = DockStyle.Fill, ReportSource = report });
                window.ShowDialog(this);
            }
        }

        /// <summary>The order the user asked of the grid on the property's column ("Name ASC" or "Name DESC"); empty
        /// when the grid is not ordered on it.</summary>
        protected string DemandProperty(DataGridView grid, string propertyName)
        {
            var column = grid.SortedColumn;
            if (column == null || grid.SortOrder == SortOrder.None || (column.DataPropertyName != propertyName && column.Name != propertyName))
                return string.Empty;
            return propertyName + (grid.SortOrder == SortOrder.Descending ? " DESC" : " ASC");
        }

        /// <summary>The sort of a binding source over the columns' orders, in the order given.</summary>
        protected string GenerateSortStringValues(params string[] orders)
        {
            return string.Join(", ", orders.Where(o => !string.IsNullOrEmpty(o)));
        }

        /// <summary>The filter of a binding source that keeps the rows holding a value in each ordered column.</summary>
        protected string GenerateFilterStringValues(params string[] orders)
        {
            return string.Join(" AND ", orders.Where(o => !string.IsNullOrEmpty(o)).Select(o => o.Split(' ')[0] + " IS NOT NULL"));
        }

        /// <summary>Whether the screen's fields may be left empty, and whether its numbers may be negative.</summary>
        protected bool flagCanBeNull { get; set; }
        protected bool flagCanBeNegativeAdad { get; set; }

        /// <summary>The screen's data context, under the name the language and level readers take it by.</summary>
        public LinqDataBaseDataContext dbControler
        {
            get { return db; }
        }

        /// <summary>Each label of the screen that shows nothing takes the caption stored for its name, where one is stored.</summary>
        protected void DefaultLabelOnControl()
        {
            foreach (var label in AllControls(this).OfType<Label>().Where(l => string.IsNullOrEmpty(l.Text)))
            {
                string caption = ClsMain.GetResourceStr(label.Name);
                if (caption != label.Name)
                    label.Text = caption;
            }
        }

        // fishery reports: the search on the current cell of a report list
        /// <summary>The control that shows how many rows the list shows.</summary>
        public Control MSctlSearch { get; set; }

        /// <summary>The property, the text and the comparison of the search applied last.</summary>
        public string CSearchProperty { get; set; }
        public string cSearchPattern { get; set; }
        public FilterOperand cFilterOperand { get; set; } = FilterOperand.Contains;

        /// <summary>Shows the number of rows on MSctlSearch.</summary>
        protected void StateShow(int count)
        {
            if (MSctlSearch != null)
                MSctlSearch.Text = "جستجوی پیشرفته - تعدادرکورد : " + count;
        }

        /// <summary>The name of the screen's grid's current column ("" when none).</summary>
        protected string GridColumnName
        {
            get
            {
                DataGridView grid = GridHandle;
                return grid == null || grid.CurrentCell == null ? "" : grid.Columns[grid.CurrentCell.ColumnIndex].Name;
            }
        }

        /// <summary>The columns of the screen's grid that the user may search in, by their captions.</summary>
        protected ComboBox CmbSearch
        {
            get
            {
                if (cmbSearch == null)
                    cmbSearch = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                cmbSearch.Items.Clear();
                DataGridView grid = GridHandle;
                if (grid != null)
                    foreach (DataGridViewColumn column in grid.Columns)
                        if (column.Visible)
                            cmbSearch.Items.Add(column.HeaderText);
                return cmbSearch;
            }
        }
        private ComboBox cmbSearch;

        /// <summary>Draws every other row of the grid in another colour.</summary>
        protected void SetBackColorDataGridViewBetweenTwoRow(DataGridView grid)
        {
            grid.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.AliceBlue;
        }

        /// <summary>The grid's menu: the searches on the current cell and the removal of the search.</summary>
        protected ContextMenuStrip GetContextMenu()
        {
            var menu = new ContextMenuStrip { RightToLeft = RightToLeft.Yes };
            menu.Items.Add("شامل", null, (s, e) => SearchByContains());
            menu.Items.Add("شامل نباشد", null, (s, e) => SearchByUnContains());
            menu.Items.Add("برابر", null, (s, e) => SearchByEqual());
            menu.Items.Add("نابرابر", null, (s, e) => SearchByUnEqual());
            menu.Items.Add("شروع با", null, (s, e) => SearchByStart());
            menu.Items.Add("شروع نشود با", null, (s, e) => SearchByUnStart());
            menu.Items.Add("حذف جستجو", null, (s, e) => DoDeleteAn());
            return menu;
        }

        protected void SearchByContains() { SearchByCurrentCell(FilterOperand.Contains); }
        protected void SearchByUnContains() { SearchByCurrentCell(FilterOperand.NotContains); }
        protected void SearchByEqual() { SearchByCurrentCell(FilterOperand.Equal); }
        protected void SearchByUnEqual() { SearchByCurrentCell(FilterOperand.NotEqual); }
        protected void SearchByStart() { SearchByCurrentCell(FilterOperand.StartsWith); }
        protected void SearchByUnStart() { SearchByCurrentCell(FilterOperand.NotStartsWith); }

        /// <summary>Shows the rows whose value in the current column compares so with the current cell's.</summary>
        private void SearchByCurrentCell(FilterOperand operand)
        {
            DataGridView grid = GridHandle;
            if (grid == null || grid.CurrentCell == null)
                return;
            CSearchProperty = grid.Columns[grid.CurrentCell.ColumnIndex].DataPropertyName;
            cSearchPattern = Convert.ToString(grid.CurrentCell.Value);
            cFilterOperand = operand;
            RunOnGridList("Find", CSearchProperty, cSearchPattern, cFilterOperand);
        }

        /// <summary>Removes the search: every row shows again.</summary>
        protected void DoDeleteAn()
        {
            CSearchProperty = null;
            cSearchPattern = null;
            RunOnGridList("RemoveFilter");
        }

        // marketer points on the map
        /// <summary>The buttons and the icon of the screen's title bar.</summary>
        public Caption CMP_SetCaption { get; set; }
        public ICon CMP_SetIcon { get; set; }

        /// <summary>The dates a screen offers to pick from: today and the six days before it, newest first (yyyy/mm/dd).</summary>
        protected void FillListTime(out string[] dayNames)
        {
            dayNames = Enumerable.Range(0, 7).Select(d => PersianDate.ToShamsi(DateTime.Today.AddDays(-d))).ToArray();
        }

        // cash and cheques per person
        /// <summary>The properties a screen's search looks in; none named means all of them.</summary>
        protected string[] SetPropToSearch { get; set; }

        /// <summary>The name the screen's own settings are kept under.</summary>
        public string innerName { get; set; }

        /// <summary>The screen's key handlers hooked to its KeyDown and KeyUp: the keys act as they go down.</summary>
        protected void FrmFrm_Level_KeyDown(object sender, KeyEventArgs e)
        {
            OnKeyDown(sender, e);
        }

        protected void FrmFrm_Level_KeyUp(object sender, KeyEventArgs e)
        {
        }

        /// <summary>Runs the method of the grid's bound list (an Amin8BindingList of the screen's rows) and shows the rows' count.</summary>
        private void RunOnGridList(string method, params object[] arguments)
        {
            DataGridView grid = GridHandle;
            object source = grid == null ? null : grid.DataSource;
            var list = (source is BindingSource ? ((BindingSource)source).List : source) as System.Collections.IList;
            if (list == null)
                return;
            var run = list.GetType().GetMethod(method, arguments.Select(a => a == null ? typeof(string) : a.GetType()).ToArray());
            if (run != null)
                run.Invoke(list, arguments);
            StateShow(list.Count);
        }

        // sales targets
        /// <summary>The screen's settings as the sales-target screens read them (printer route and the like).</summary>
        protected ScreenSetrr currentSetRr
        {
            get { return eSetrr; }
        }

        protected ScreenSetrr CurrentSetRr
        {
            get { return eSetrr; }
        }

        /// <summary>Whether the user may change the screen's records.</summary>
        public bool AccessEnabled
        {
            get { return EAccess != EnAccess.NotAccess && EAccess != EnAccess.Readonly && EAccess != EnAccess.A4_NoAccess; }
        }

        /// <summary>The printer of the express route: prints the screen's grid under a title.</summary>
        protected Amin8Printer amin8Printer
        {
            get { return new Amin8Printer(this); }
        }

        /// <summary>Gives the grid's columns the header texts of their bound fields where they have none.</summary>
        public void FillGridHeader()
        {
            DataGridView grid = GridHandle;
            if (grid == null)
                return;
            foreach (DataGridViewColumn column in grid.Columns)
                if (string.IsNullOrEmpty(column.HeaderText))
                    column.HeaderText = string.IsNullOrEmpty(column.DataPropertyName) ? column.Name : column.DataPropertyName;
        }

        /// <summary>Fits the heights of the grid's header and rows to their text.</summary>
        public void ReSize_Columns_Height()
        {
            DataGridView grid = GridHandle;
            if (grid == null)
                return;
            grid.AutoResizeColumnHeadersHeight();
            grid.AutoResizeRows();
        }

        // sales targets report
        protected ScreenSetrr _pESetrr
        {
            get { return eSetrr; }
        }

        protected user _pCurrentUsers
        {
            get { return CurrentUser; }
        }

        /// <summary>The item of that name of the screen's menus (its context menus and menu strip), or null.</summary>
        public ToolStripItem MenuDynamicItems(string name)
        {
            foreach (var strip in AllControls(this).OfType<ToolStrip>().Concat(ContextMenus()))
            {
                var found = strip.Items.Find(name, true);
                if (found.Length > 0)
                    return found[0];
            }
            return null;
        }

        private IEnumerable<ToolStrip> ContextMenus()
        {
            return AllControls(this).Select(c => c.ContextMenuStrip).Where(m => m != null);
        }

        /// <summary>The sort menu's item: sorts the screen's grid on the current column.</summary>
        public void mnuSort_Clicked(string name)
        {
            DataGridView grid = GridHandle;
            if (grid != null && grid.CurrentCell != null)
                grid.Sort(grid.Columns[grid.CurrentCell.ColumnIndex], System.ComponentModel.ListSortDirection.Ascending);
        }

        // rows without parent
        /// <summary>The actions the screen runs on Escape (its exit), added with Add.</summary>
        protected KeyActions lmethodexit
        {
            get { return new KeyActions(this, Keys.Escape); }
        }

        /// <summary>The columns the screen gives its grid, and the grid made from them.</summary>
        public GridNavigator Navigator
        {
            get { return navigator ?? (navigator = new GridNavigator()); }
        }

        private GridNavigator navigator;

        /// <summary>A search runs in the property of that name.</summary>
        protected List<string> lstViewSearchProperties(string propertyName)
        {
            return new List<string> { propertyName };
        }

        /// <summary>Each property with the text looked for in it.</summary>
        protected List<KeyValuePair<string, string>> lstViewProperties(List<string> properties, string filterString)
        {
            return properties.Select(p => new KeyValuePair<string, string>(p, filterString)).ToList();
        }

        /// <summary>
        /// The condition a row meets when its properties hold the texts looked for (any of them with orAnd,
        /// else all): Equal, NotEqual and the comparisons take the value as a number where both are numbers, else as text;
        /// any other operand looks for the text inside the value.
        /// </summary>
        protected System.Linq.Expressions.Expression<Func<object, bool>> filterMethod_Or_And(FilterOperand filterOperand,
            List<KeyValuePair<string, string>> properties, bool orAnd)
        {
            Func<object, KeyValuePair<string, string>, bool> holds = (row, p) =>
            {
                var property = row == null ? null : row.GetType().GetProperty(p.Key);
                string value = property == null ? "" : Convert.ToString(property.GetValue(row, null));
                decimal a, b;
                bool numbers = decimal.TryParse(value, out a) & decimal.TryParse(p.Value, out b);
                int compare = numbers ? a.CompareTo(b) : string.CompareOrdinal(value, p.Value);
                switch (filterOperand)
                {
                    case FilterOperand.Equal: return compare == 0;
                    case FilterOperand.NotEqual: return compare != 0;
                    case FilterOperand.GreaterThan: return compare > 0;
                    case FilterOperand.LessThan: return compare < 0;
                    case FilterOperand.GreaterThanOrEqual: return compare >= 0;
                    case FilterOperand.LessThanOrEqual: return compare <= 0;
                    default: return value.Contains(p.Value ?? "");
                }
            };
            return row => orAnd ? properties.Any(p => holds(row, p)) : properties.All(p => holds(row, p));
        }

        /// <summary>A button of the screen's bar runs the screen's action of the button's name (DoExit, DoHome, ...).</summary>
        protected void amin8BubbleBarTool_OnClick(object sender, DevComponents.DotNetBar.ClickEventArgs e, Form screen)
        {
            if (e == null || e.Button == null || screen == null)
                return;
            var action = screen.GetType().GetMethod(e.Button.Name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (action != null)
                action.Invoke(screen, null);
        }

        /// <summary>Opens the screen with its title and the module codes its settings are kept under.</summary>
        public Amin8Form(user pCurrentUser, string pTitle, List<int> pModCodes, EnSetrr pESetrr) : this(pCurrentUser, pESetrr)
        {
            Text = pTitle;
            if (pModCodes != null && pModCodes.Count > 0)
                ModCode = pModCodes[0];
        }

        /// <summary>The module code the screen's grid and label settings (dbo.Settings_Grid) are kept under.</summary>
        public int ModCode { get; set; }

        /// <summary>The suffix of the name column the screen reads from the level titles ("name" + tableName).</summary>
        protected string tableName = "";

        private readonly FormGrids grids = new FormGrids();

        /// <summary>The setting of the label or column the screen is dressing.</summary>
        public FormGrids Grids { get { grids.Owner = this; return grids; } }

        /// <summary>The language the screen computes and shows its texts in.</summary>
        public enLanguage SetLanguage { get; set; }

        private ScreenSetting screenSetting;

        /// <summary>The screen's user, opening mode and keys.</summary>
        public ScreenSetting setting
        {
            get { return screenSetting ?? (screenSetting = new ScreenSetting()); }
        }

        private BaseConfig baseConfig;

        /// <summary>The date and currency the screen's prices and prints are for.</summary>
        public BaseConfig Basecfg
        {
            get { return baseConfig ?? (baseConfig = new BaseConfig()); }
        }

        /// <summary>Whether the user may size the screen, and whether it shows its menu.</summary>
        public bool IsSizeable { get; set; }
        public bool ShowMenu { get; set; }

        /// <summary>The user the screen's data is read for.</summary>
        public user DoBaseUser
        {
            get { return CurrentUser; }
        }

        /// <summary>The screen's grid columns: name, caption and width (EnGridViewColumnDescription), one row a column.</summary>
        protected string[,] DataGridView1CollumnDescription = new string[0, 3];

        /// <summary>The column settings the screen's grid was given, one row a column.</summary>
        protected System.Data.DataTable CloumnsPropertiesAsDataRow;

        /// <summary>The row count from which the grid's footer shows sums.</summary>
        protected int RowCountMustBeSummary;

        /// <summary>Gives the grid's columns the captions and widths of the settings, and its direction.</summary>
        protected void JolDataGridSetStyle(DataGridView grid, ClsColumnProperties[] columns, string caption, bool rightToLeft)
        {
            grid.RightToLeft = rightToLeft ? RightToLeft.Yes : RightToLeft.No;
            foreach (ClsColumnProperties property in columns)
            {
                if (property == null || !grid.Columns.Contains(property.Name))
                    continue;
                if (!string.IsNullOrEmpty(property.HeaderText))
                    grid.Columns[property.Name].HeaderText = property.HeaderText;
                if (property.Width > 0)
                    grid.Columns[property.Name].Width = property.Width;
            }
        }

        /// <summary>The screen's first grid.</summary>
        private DataGridView FirstGrid
        {
            get { return Controls.Find("dataGridView1", true).OfType<DataGridView>().FirstOrDefault(); }
        }

        /// <summary>Shows the count of the grid's rows.</summary>
        protected void TableForCountAndSummaryInit()
        {
            ShowDataGridRowsCount(EnGridSummaryCall.GridLoadDataComplete);
        }

        protected void ShowDataGridRowsCount(EnGridSummaryCall callAs)
        {
            var grid = FirstGrid;
            StateShow(grid == null ? 0 : grid.Rows.Count);
        }

        protected void dataGridView1_RefreshSummary(object sender, EventArgs e)
        {
            ShowDataGridRowsCount(EnGridSummaryCall.GridRecordSelected);
        }

        /// <summary>The print of the grid's rows with a preview, and straight to the printer.</summary>
        protected PrintForm PrevForm
        {
            get { return GridPrint(false); }
        }

        protected PrintForm Print
        {
            get { return GridPrint(true); }
        }

        private PrintForm GridPrint(bool withoutPreview)
        {
            var print = new PrintForm(PreviewZoom.PageWidth) { FormName = Text };
            var grid = FirstGrid;
            if (grid != null)
                print.SetDataTable(Stubs.Reports.PlainReport.ToTable(grid.DataSource is BindingSource ? ((BindingSource)grid.DataSource).List : grid.DataSource));
            if (withoutPreview)
                print.UsePreview("", "");
            return print;
        }

        // ---- the browse screens' paging state and the keys they register by name (Amin8KeyHandler) ----
        /// <summary>The page of the browse screen being shown; 0 is the first page, which fetches the data.</summary>
        public int CurrentPage { get; set; }

        /// <summary>Why the screen's data is being loaded again (a record added on another screen, a sort).</summary>
        public EnDatasetLoadMessage GlobalMessageChangedInForm { get; set; }

        /// <summary>Whether the search box is open, so the search button's next press clears the search.</summary>
        public bool BrowseSearchButtonIsPressed { get; set; }

        /// <summary>The row index handed between screens; -1 once handled.</summary>
        public int GlobalIndex { get; set; }

        /// <summary>The user's own settings for this screen, by its type name.</summary>
        public string CurrentFormUserSetting
        {
            get { return GetType().Name; }
        }

        public EnSetrr SetrrSt
        {
            get { return pESetrr; }
            set { pESetrr = value; }
        }

        /// <summary>Runs the method of the screen that the key is registered for under its type name (DefaultFormHotKeys).</summary>
        public void BaseKeyUpHandler(object sender, KeyEventArgs e)
        {
            FormHotKeyInfo info = DefaultFormHotKeys.Get(GetType().Name);
            if (info == null)
                return;
            Amin8KeyHandler pair = info.KeyPairList.FirstOrDefault(k => k.Key == e.KeyCode && k.Control == e.Control && k.Shift == e.Shift);
            if (pair != null)
                pair.HotKeyEvent.Run(this);
        }

        // club screens
        /// <summary>The screen's name in the program's code, as the log names it.</summary>
        public string EnglishName
        {
            get { return Name; }
        }

        /// <summary>The screen's keys: Enter moves to the next field, Escape closes the screen.</summary>
        protected void DefaultKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
                AutoDoEnter();
            else if (e.KeyCode == Keys.Escape)
                Close();
        }

        /// <summary>Moves the focus to the next field.</summary>
        protected void AutoDoEnter()
        {
            SelectNextControl(ActiveControl, true, true, true, true);
        }

        /// <summary>The shared table a browse screen shows (Dt) and its order key (Adi); Key, the keys of its records.</summary>
        public string Adi { get; set; }
        public System.Data.DataTable Dt { get; set; }
        public List<string> Key { get; } = new List<string>();
        public string Format { get; set; }
        public IndFormsWords FrmWord { get; set; }
        public bool NeedPermission { get; set; }

        /// <summary>Widens each label of the screen that its text does not fit.</summary>
        protected void AutoFitLabel()
        {
            foreach (Label label in AllControls(this).OfType<Label>().Where(l => !l.AutoSize && l.PreferredWidth > l.Width).ToList())
                label.Width = label.PreferredWidth;
        }

        /// <summary>Lays the screen out right to left for Persian.</summary>
        protected void reinitLanguage(string cultureName)
        {
            RightToLeft = cultureName.StartsWith("fa") ? RightToLeft.Yes : RightToLeft.No;
        }

        /// <summary>Clears the selected rows of the screen's grids.</summary>
        protected void DoDeSelect(Form form)
        {
            foreach (DataGridView grid in AllControls(form).OfType<DataGridView>())
                grid.ClearSelection();
        }

        protected void DoSelectAll(Form form, ref Amin8BubbleBar bar)
        {
            foreach (DataGridView grid in AllControls(form).OfType<DataGridView>())
                grid.SelectAll();
        }

        protected void DoUnSelectAll(Form form, ref Amin8BubbleBar bar)
        {
            DoDeSelect(form);
        }

        /// <summary>Sets the grid to fill its group panel, whose caption is the title.</summary>
        protected void SetGroupPanelDataGrid(ref UserControls.NewUCGroupPanel panel, ref Amin8DataGridView grid, string title)
        {
            grid.Dock = DockStyle.Fill;
            grid.BringToFront();
            panel.Text = title;
        }

        /// <summary>The look of the form's frame (the screens set Office2007); the frame is drawn by Windows Forms.</summary>
        public DevComponents.DotNetBar.eDotNetBarStyle Style { get; set; }

        /// <summary>The markup tag that wraps the title's text.</summary>
        public string TextMarkupBodyTag { get; set; }

        /// <summary>The text the screen's caption takes from the program's constant texts (NoText: its own).</summary>
        public Utilities.TextConstantEnum TextConstantCode { get; set; }

        /// <summary>Whether the screen may switch the keyboard to English, and whether it does on opening.</summary>
        public bool AllowEnglishKeyboardLanguage { get; set; }
        public bool EnglischKeybordLanguage { get; set; }

        /// <summary>Whether left-to-right controls keep their direction in the right-to-left screen.</summary>
        public bool LTRInRTL { get; set; }

        /// <summary>Which side of the main window the screen opens on (0: where Windows puts it).</summary>
        public int ShowOnLeftOrRight { get; set; }

        /// <summary>Puts the screen's grids under its module code, whose column settings (dbo.Settings_Grid) their LoadSetting reads.</summary>
        protected void NewSetGrid()
        {
            var controls = new Stack<Control>(Controls.Cast<Control>());
            while (controls.Count > 0)
            {
                Control control = controls.Pop();
                if (control is Amin8DataGridView)
                    ((Amin8DataGridView)control).GridCode = ModCode;
                foreach (Control child in control.Controls)
                    controls.Push(child);
            }
        }

        /// <summary>Binds the key, with the modifiers given, to the action on the form.</summary>
        protected void SetKey(Form form, Keys key, Keys modifiers, Action action)
        {
            AddKey(key | modifiers, action);
        }

        /// <summary>Closes the screen, as the exit key does.</summary>
        protected Action Action_DoExit
        {
            get { return Close; }
        }

        /// <summary>The screen's status line: the text of the current cell of a browse list.</summary>
        public string Message { get; set; }

        /// <summary>The screen's buttons, in the order its keys step through them.</summary>
        public List<Control> BtnList { get; } = new List<Control>();

        /// <summary>The panel of the screen the user works in.</summary>
        public Control GPnlCurrent { get; set; }

        /// <summary>Whether the screen still asks the user before it closes (a dialog answered OK no longer does).</summary>
        public bool AskUserOk { get; set; } = true;

        /// <summary>Shows the message as a tip on the control it is about, and puts the focus there.</summary>
        public void ActiveItem(ToolTipsMassage.MassageType type, Control control, string message)
        {
            control.Focus();
            new ToolTip { IsBalloon = true, ToolTipIcon = ToolTipIcon.Warning }.Show(message, control, 0, control.Height, 3000);
        }

        /// <summary>Where a settings screen is: shown, loading its values, being edited, or done.</summary>
        public enum ERunStatus { rsShown, rsLoading, rsEditing, rsFinished }

        public ERunStatus FFormRunStatus { get; set; }

        /// <summary>Lets the screen's inputs be changed only while it is being edited.</summary>
        protected void ChangeState()
        {
            var controls = new Stack<Control>(Controls.Cast<Control>());
            while (controls.Count > 0)
            {
                Control control = controls.Pop();
                if (control is TextBoxBase || control is CheckBox)
                    control.Enabled = FFormRunStatus == ERunStatus.rsEditing;
                foreach (Control child in control.Controls)
                    controls.Push(child);
            }
        }

        /// <summary>The key presses the button.</summary>
        protected void SetKey(Keys key, Button button)
        {
            AddKey(key, button.PerformClick);
        }

        /// <summary>Runs the handler when the key is pressed on the screen.</summary>
        public void AssignKeyEvent(Keys key, EventHandler handler)
        {
            AddKey(key, () => handler(this, EventArgs.Empty));
        }

        /// <summary>The screen's key among the open screens.</summary>
        public string CurrentFormId
        {
            get { return currentFormId ?? (currentFormId = Name + "#" + Guid.NewGuid().ToString("N")); }
        }
        private string currentFormId;

        /// <summary>The screens shown, by their key; a screen leaves the list when it closes.</summary>
        public static OpenFormList OpenForms { get; } = new OpenFormList();

        public class OpenFormList : Dictionary<string, Form>
        {
            public new void Add(string id, Form form)
            {
                base.Add(id, form);
                form.FormClosed += (s, e) => Remove(id);
            }
        }
        // lists to pick rows from (settlement marking, goods ledger)
        /// <summary>The widths the user left the columns of the screen's grids at, by column name.</summary>
        protected readonly Dictionary<string, int> dgvColumnsWidthSaver = new Dictionary<string, int>();

        /// <summary>The count of the rows of the screen's list.</summary>
        protected readonly UserControls.UCLabel labelCountRecord = new UserControls.UCLabel();

        /// <summary>The screen's inputs, in the order the tab key moves through them.</summary>
        public void SetAllFunction(System.Collections.ArrayList components)
        {
            int order = 0;
            foreach (var control in components.OfType<Control>())
                control.TabIndex = order++;
        }

        // accounting: progress of a long fetch
        private Form pbForm;
        private ProgressBar pbBar;
        private Label pbLabel;

        /// <summary>Shows a small window with a progress bar over the screen while a long fetch runs.</summary>
        protected void ShowPbForm()
        {
            HidePbForm();
            pbBar = new ProgressBar { Dock = DockStyle.Bottom };
            pbLabel = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter, RightToLeft = RightToLeft.Yes };
            pbForm = new Form { FormBorderStyle = FormBorderStyle.FixedDialog, ControlBox = false, ShowInTaskbar = false, Size = new System.Drawing.Size(360, 100), StartPosition = FormStartPosition.CenterScreen };
            pbForm.Controls.Add(pbLabel);
            pbForm.Controls.Add(pbBar);
            pbForm.Show(this);
        }

        /// <summary>Moves the bar on by step; a maximum above 0 starts it again from 0 up to it; a text replaces the caption.</summary>
        protected void SetPbFormValue(int step, int maximum, string text)
        {
            if (pbBar == null)
                return;
            if (maximum > 0)
            {
                pbBar.Maximum = maximum;
                pbBar.Value = 0;
            }
            pbBar.Value = Math.Min(pbBar.Maximum, pbBar.Value + step);
            if (!string.IsNullOrEmpty(text))
                pbLabel.Text = text;
        }

        protected void HidePbForm()
        {
            if (pbForm != null)
                pbForm.Dispose();
            pbForm = null;
            pbBar = null;
        }

        /// <summary>Lets the window repaint during a long loop.</summary>
        protected void DoEvents()
        {
            Application.DoEvents();
        }

        // accounting: debtor/creditor lists
        /// <summary>The site's settings.</summary>
        public Utilities.EsetSettings Eset { get; } = new Utilities.EsetSettings();

        /// <summary>The title printed over the screen's lists.</summary>
        public string PageHeader
        {
            get { return Title ?? ""; }
        }

        /// <summary>The width a printed list has on the page (A4 less its margins, in hundredths of an inch).</summary>
        public int WidthForPrint { get; set; } = 777;

        /// <summary>The user's saved settings of the screen (widths of its columns), by name; none are kept: null.</summary>
        protected Dictionary<string, string> UserSetting { get; set; }

        /// <summary>The user the screen reads the database as.</summary>
        protected user UserDB
        {
            get { return CurrentUser; }
        }

        /// <summary>The screen's texts (titles and messages) by key, from the program's strings.</summary>
        public ScreenTexts TextDLG { get; } = new ScreenTexts();

        /// <summary>The texts the screen hands on to the dialogs it opens.</summary>
        public ScreenTexts objTextDLG { get; set; }

        /// <summary>Which screen this is, for its saved settings.</summary>
        public Enum kScreen { get; set; }

        /// <summary>Where the screen's data is (null: the program's database).</summary>
        public object objServerInfo { get; set; }

        /// <summary>The table the screen works on.</summary>
        public object currTable { get; set; }

        /// <summary>The screen before this one in a chain of dialogs (F3 goes back to it); null when there is none.</summary>
        public Action OnPre { get; set; }

        public bool HasPervios
        {
            get { return OnPre != null; }
        }

        /// <summary>The screen after this one in a chain of dialogs (F4 goes on to it); null when there is none.</summary>
        public Action OnNext { get; set; }

        public bool HasNext
        {
            get { return OnNext != null; }
        }

        /// <summary>The look of the screen as the designer sets it.</summary>
        public DevExpress.Utils.AppearanceObject Appearance { get; } = new DevExpress.Utils.AppearanceObject();

        /// <summary>The screen's title.</summary>
        public string ChangeTITLE
        {
            get { return Title; }
            set { Title = value; }
        }

        /// <summary>False when the screen handles Escape itself instead of the base closing it.</summary>
        public bool CloseOnEscape { get; set; } = true;

        /// <summary>Tells the user the text.</summary>
        public DialogResult ShowMsg(string text)
        {
            return UserControls.UCMessageBox.Show(text, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>The screen's messages, kept by the screen's name.</summary>
        public Amin8MessBox Amin8Mess { get; set; }

        /// <summary>The current user under the name the data screens use: the logged-in user where the screen was
        /// handed none.</summary>
        public user objCurrentUsers
        {
            get { return CurrentUser ?? Elsanex.Program.User; }
            set { CurrentUser = value; }
        }

        /// <summary>The last key and the modifier keys of the last click on the screen.</summary>
        public Keys LastComendoKey { get; set; }
        public Keys LastComendoMouse { get; set; }

        /// <summary>Set until the screen has been shown.</summary>
        protected bool firsttime = true;

        /// <summary>Set while the screen handles a change of its grid's current cell.</summary>
        protected bool if_CurrentCellChanged;

        /// <summary>Empties the text boxes among the controls and theirs.</summary>
        protected void ClearControl(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                if (control is TextBoxBase)
                    control.Text = "";
                ClearControl(control.Controls);
            }
        }

        // accounting: voucher import
        /// <summary>Keys the screen binds, each to a method of it named.</summary>
        protected List<CLKeyPress> objKeyDownList = new List<CLKeyPress>();

        private bool RunKeyDownList(Keys keyData)
        {
            CLKeyPress key = objKeyDownList.FirstOrDefault(k => (k.sKey | k.sModifiers) == keyData);
            if (key == null)
                return false;
            var method = GetType().GetMethod(key.MethodName, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (method == null)
                return false;
            method.Invoke(this, null);
            return true;
        }

        /// <summary>Moves the focus to the next control (forward) or the one before.</summary>
        protected void FindNextPreControl(bool forward)
        {
            SelectNextControl(ActiveControl, forward, true, true, true);
        }

        // accounting: balance sheet of an account
        /// <summary>The direction the screen's reports are written in.</summary>
        protected string direction
        {
            get { return RightToLeft == RightToLeft.Yes ? "rtl" : "ltr"; }
        }

        /// <summary>Binds the program's key of the action (HotKeyActions) to the handler.</summary>
        protected void BindAction(HotKeyActions action, ActionDoExit handler)
        {
            if (action == HotKeyActions.Action_15)
                AddKey(Keys.Escape, () => handler());
        }

        /// <summary>Opens the screen over the program's main window, centred on it.</summary>
        public void CurrentWindowscreate()
        {
            Form main = Global.gMainForm;
            if (main == null || main == this || MdiParent != null)
                return;
            StartPosition = FormStartPosition.Manual;
            Location = new System.Drawing.Point(main.Left + (main.Width - Width) / 2, main.Top + (main.Height - Height) / 2);
        }

        // The browse screens that define their bar's actions (ClsMethodPropertiesCollection) and know the
        // screen's use and user as pEnSetrr and pCurrentUser.
        public EnSetrr pEnSetrr { get { return pESetrr; } set { pESetrr = value; } }

        public user pCurrentUser { get { return CurrentUser; } set { CurrentUser = value; } }

        /// <summary>The user's rights on the screens (user.CreatePermissionTable).</summary>
        protected System.Data.DataTable UserPermissionTable { get; set; }

        /// <summary>The data class the screen shows (its title, its new rows).</summary>
        protected DataBaseControlers.general.clsControlerHelper ControlerHelper { get; set; }

        protected bool ThisRowHelperInheritsControlerHelper { get; set; }

        /// <summary>The row being entered on the screen, where it has one.</summary>
        protected System.Collections.IList ThisRowHelper { get; set; }

        /// <summary>Shows the row being entered in the screen's fields; the browse screens have none.</summary>
        protected void RowFill()
        {
        }

        public enCtlrMode ctlrMode { get; set; }

        public long pID { get; set; }

        public object ThisFieldOnForm { get; set; }

        /// <summary>Whether a record is being entered or edited on the screen.</summary>
        protected bool IsInEditMode { get; set; }

        protected enVaziatEmal pEnVaziatEmal { get; set; }

        /// <summary>Whether the grid's columns run left to right.</summary>
        protected bool ReverseColumnPosition { get; set; }

        /// <summary>Whether prints add the sums row.</summary>
        protected bool ShowExtraRow { get; set; }

        protected List<ErrorCheck> ListErrorForThisClass { get; set; }

        /// <summary>The control that has the focus.</summary>
        protected Control LastCntrlThatHasFocus
        {
            get { return ActiveControl ?? this; }
        }

        protected static System.Drawing.Image Print_32 { get { return Properties.Resources.Print_32; } }

        protected static System.Drawing.Image Preview_32 { get { return Properties.Resources.Preview_32; } }

        /// <summary>Says that the bar's action is not one this screen runs.</summary>
        protected void ShowMessageMethodProperties(ClsMethodProperties action)
        {
            UserControls.UCMessageBox.Show("عملیات «" + action.Text + "» در این صفحه تعریف نشده است", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>The sums of the screen's grids: each asks the screen for them now and each time its rows are bound.</summary>
        protected void DefineColumnSum()
        {
            foreach (var grid in FindControls<NewAmin8DataGridView>(this))
                grid.DefineSums();
        }

        /// <summary>Shows the actions the screen defined (DefineKey) on its bars, each with its key.</summary>
        protected void SetActionMethodsShortcutString()
        {
            foreach (var bar in FindControls<Amin8BubbleBar>(this))
                bar.ResetControlState();
        }

        /// <summary>Gives the controls back after a preview.</summary>
        protected void AccessToControl()
        {
            foreach (Control c in Controls)
                c.Enabled = true;
        }

        /// <summary>Enables each bar action that needs a right (InFormSetrr) only where the user has it.</summary>
        protected void AccessToThisControl()
        {
            foreach (var bar in FindControls<Amin8BubbleBar>(this))
                foreach (var group in bar.MethodGroups)
                    if (group.Setrr.HasValue)
                        foreach (var action in group)
                            if (action.Button != null)
                                action.Button.Enabled = pCurrentUser != null && pCurrentUser.CheckPermission_2Param(group.Setrr.Value.ToString(), EnPermissionTypes.CanEdit);
        }

        public user currentUser { get { return CurrentUser; } set { CurrentUser = value; } }

        /// <summary>The screen's user (its settings: the digits its numbers show).</summary>
        protected user User { get { return CurrentUser; } }

        private static System.Drawing.Image wallpaper;

        /// <summary>Whether the main window shows its background picture.</summary>
        protected bool WallpaperInUse
        {
            get { return Global.gMainForm != null && Global.gMainForm.BackgroundImage != null; }
        }

        /// <summary>Takes the main window's background picture away (while a report prints).</summary>
        protected void ResetWallpaper()
        {
            if (!WallpaperInUse)
                return;
            wallpaper = Global.gMainForm.BackgroundImage;
            Global.gMainForm.BackgroundImage = null;
        }

        /// <summary>Gives the main window its background picture back.</summary>
        protected void SetWallpaper()
        {
            if (Global.gMainForm != null && wallpaper != null)
                Global.gMainForm.BackgroundImage = wallpaper;
        }

        /// <summary>Gives the screen the program's look: right to left.</summary>
        protected void StyleForm()
        {
            RightToLeft = RightToLeft.Yes;
        }

        /// <summary>The order the screen's sort dialog chose for its rows (a property, then "desc" where it falls); empty: the query's own.</summary>
        protected string NewOrder { get; set; } = "";

        /// <summary>Puts the rows in the screen's list, making the list the first time.</summary>
        protected void LoadDataBlob<T>(ref Amin8BindingList<T> list, IEnumerable<T> rows)
        {
            if (list == null)
                list = new Amin8BindingList<T>(rows.ToList());
            else
                list.ReplaceAll(rows);
        }

        /// <summary>The date up to which the screen's rows were last deleted (none kept: empty).</summary>
        protected string GF_DBDelLasDate { get; set; }

        private static IEnumerable<T> FindControls<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T)
                    yield return (T)c;
                foreach (var inner in FindControls<T>(c))
                    yield return inner;
            }
        }

        /// <summary>Binds the key, with the modifiers given, to the action on the button (Action_Click clicks it).</summary>
        protected void SetKey(Form form, Keys key, Keys modifiers, Action<DevComponents.DotNetBar.BaseItem> action, DevComponents.DotNetBar.BaseItem button)
        {
            AddKey(key | modifiers, () => action(button));
        }

        /// <summary>Clicks the button as the user would.</summary>
        protected void Action_Click(DevComponents.DotNetBar.BaseItem button)
        {
            button.PerformClick();
        }

        /// <summary>Shows the error that stopped an action.</summary>
        protected void ShowMessageBoxException(Exception error)
        {
            MsgBox.ShowError(error.Message);
        }

        /// <summary>The code of the screen's page (its name among the program's pages), and the grade of user it is opened for.</summary>
        protected string PgCid { get; set; }
        protected EnGrade EGrade { get; set; }

        /// <summary>The screen's page: its English name is the screen's name.</summary>
        protected PageItem Page_Item { get { return new PageItem { NameEng = Name }; } }

        public class PageItem
        {
            public string NameEng { get; set; }
        }

        /// <summary>The image behind the screen's title (none).</summary>
        protected System.Drawing.Image GetBackgroundImageForPnlTitle()
        {
            return null;
        }

        /// <summary>Closes the screen on Escape, whatever field has the focus.</summary>
        protected void FormClosing_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape && !IsDisposed)
            {
                e.Handled = true;
                Close();
            }
        }

        /// <summary>Shows the calendar; the first date chosen in it is written into the box.</summary>
        protected void ShowDateCalendar(frmTaghvim calendar, Control target)
        {
            if (calendar.ShowDialog(this) == DialogResult.OK && calendar.PersianDateSelected != null && calendar.PersianDateSelected.Count > 0)
                target.Text = calendar.PersianDateSelected[0].ToString();
        }

        /// <summary>The print settings of the screen's report: the font size stays, the page is the default (0) and the report is the screen's.</summary>
        protected void PsBtnPageSettingReport(ref int sizeFont, out int sizePage, out string nameReport)
        {
            sizePage = 0;
            nameReport = Name;
        }

        // the payroll lists' members: their user, mode, keys and access fields
        /// <summary>The user the screen is opened for, and the screen's mode.</summary>
        protected user lstCurrentUser { get { return CurrentUser; } }
        protected EnSetrr Eqr { get { return ESetrr; } }

        /// <summary>The keys the screen binds to its methods and bar buttons.</summary>
        protected KeyCallers KeysCollection { get { return keyCallers ?? (keyCallers = new KeyCallers(this)); } }
        private KeyCallers keyCallers;

        public class KeyCallers
        {
            private readonly Amin8Form screen;

            public KeyCallers(Amin8Form screen) { this.screen = screen; }

            public void Add(Keys key, aTextBoxCaller caller) { screen.AddKey(key, caller.Call); }
            public void Add(Keys key, aBubButtonCaller caller) { screen.AddKey(key, caller.Call); }
        }

        /// <summary>The access fields the screen's list shows as columns.</summary>
        protected List<Af> LevelsBasket { get; set; }

        /// <summary>Gives the list the access field of the command where the user may use it (an administrator).</summary>
        protected void GetAfPermission(user currentUser, Af field, AccessLevels.AccessCommands command, List<Af> fields)
        {
            if (currentUser != null && currentUser.IsAdmin)
                fields.Add(field);
        }

        /// <summary>Lays the screen out right to left for Persian (General.Language "fa" or none).</summary>
        protected void SetLang()
        {
            RightToLeft = General.Language == "fa" || General.Language == "" ? RightToLeft.Yes : RightToLeft.No;
        }

        /// <summary>Lays out the screen's panels again.</summary>
        protected void ArrangePanels()
        {
            PerformLayout();
        }

        /// <summary>Set once the screen has its rows and columns.</summary>
        protected bool FormReady { get; set; }

        /// <summary>Lays the screen out for the program's language.</summary>
        protected void ApplyLanguage()
        {
            SetLang();
        }

        /// <summary>The colours of an input while it has the focus, and after.</summary>
        protected static System.Drawing.Color EditEnterColor { get { return System.Drawing.Color.LightYellow; } }
        protected static System.Drawing.Color EditLeaveColor { get { return System.Drawing.SystemColors.Window; } }

        /// <summary>Writes the error that stopped the screen to the program's log.</summary>
        protected void DateWritingError(Exception error)
        {
            new ClsErrorLog(error.Source, error.Message, error.Message + error.StackTrace, Name, DateTime.Now);
        }

        /// <summary>Handles the key as the screen's own keys do (its KeyDown).</summary>
        protected void Amin8Form_KeyDown(object sender, KeyEventArgs e)
        {
            OnKeyDown(e);
        }

        /// <summary>The language the screen is shown in: the one asked for, else Persian.</summary>
        protected string RegisterRequiredLanguage(string language)
        {
            return string.IsNullOrEmpty(language) ? "fa" : language;
        }

        private string search1Text = "";

        /// <summary>Finds, as the user types, the first row whose cell in the current column starts with the typed text
        /// (Backspace takes a letter back, Escape starts anew); the search shows in the screen's status line.</summary>
        protected void Search1StrKeyPress(DataGridView grid, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape)
                search1Text = "";
            else if (e.KeyChar == (char)Keys.Back)
                search1Text = search1Text.Length > 0 ? search1Text.Substring(0, search1Text.Length - 1) : "";
            else if (!char.IsControl(e.KeyChar))
                search1Text += e.KeyChar;
            else
                return;
            e.Handled = true;
            Message = search1Text;
            if (grid.CurrentCell == null || search1Text == "")
                return;
            int column = grid.CurrentCell.ColumnIndex;
            foreach (DataGridViewRow row in grid.Rows)
                if (!row.IsNewRow && (Convert.ToString(row.Cells[column].Value) ?? "").StartsWith(search1Text, StringComparison.CurrentCultureIgnoreCase))
                {
                    grid.CurrentCell = row.Cells[column];
                    return;
                }
        }

        /// <summary>Whether the current column of the grid has data of that origin (its clsDB_Column tag).</summary>
        protected bool ColumnHaveEmptyOrigin(DataGridView grid, AccessLevels.ColumnDataOrigins origin)
        {
            var column = grid.CurrentCell == null ? null : grid.CurrentCell.OwningColumn.Tag as clsDB_Column;
            return column != null && column.CDORG == origin;
        }

        /// <summary>The screen's user, under the name the report filter screens give it.</summary>
        public user CUsers
        {
            get { return CurrentUser; }
            set { CurrentUser = value; }
        }

        /// <summary>Lays the screen's controls out for the program's language.</summary>
        protected LangControl LangControl1
        {
            get { return new LangControl(this); }
        }

        private UserControls.UCPrintManager printManager;

        /// <summary>The screen's print manager, which puts the report's parameters and lists in.</summary>
        protected UserControls.UCPrintManager ucPrintManager
        {
            get { return printManager ?? (printManager = new UserControls.UCPrintManager()); }
        }

        /// <summary>The values of the column in the grid's selected rows, as numbers (0 for an empty cell).</summary>
        protected IEnumerable<double> GetDgvTotalSelectedDataDouble(DataGridView grid, string column)
        {
            return grid.SelectedRows.Cast<DataGridViewRow>()
                .Select(r => r.Cells[column].Value)
                .Select(v => v == null || v == DBNull.Value ? 0d : Convert.ToDouble(v));
        }

        /// <summary>The state the screen was opened in, under the name the price screens give it.</summary>
        protected FormState mode
        {
            get { return FormState; }
            set { FormState = value; }
        }

        /// <summary>The name the screen's grid settings are kept under: the screen's name.</summary>
        protected string DefaultGridName
        {
            get { return Name; }
        }

        /// <summary>Reports an error that stopped the screen's work.</summary>
        protected void ErrorException(Exception ex)
        {
            ShowError(ex);
        }

        /// <summary>Shows the text in the screen's status line (Message).</summary>
        protected void DoStatus(string text, bool error, bool beep)
        {
            Message = text;
        }

        /// <summary>The screen's filter condition.</summary>
        public string where { get; set; }

        /// <summary>How the screen was opened, under the name the settings screens use.</summary>
        public EnSetrr EnSetting
        {
            get { return ESetrr; }
            set { ESetrr = value; }
        }

        /// <summary>Where the screen first shows.</summary>
        public FormStartPosition startPosition
        {
            get { return StartPosition; }
            set { StartPosition = value; }
        }

        /// <summary>Shows or hides the print, edit and delete buttons of the screen's bars.</summary>
        public bool MnuPrintVisible { set { ShowBarButton("btnPrint", value); } }
        public bool MnuEditVisible { set { ShowBarButton("btnEdit", value); } }
        public bool MnuDeleteVisible { set { ShowBarButton("btnDelete", value); } }

        private void ShowBarButton(string name, bool visible)
        {
            var controls = new Stack<Control>(Controls.Cast<Control>());
            while (controls.Count > 0)
            {
                Control control = controls.Pop();
                var bar = control as Amin8BubbleBar;
                if (bar != null)
                    foreach (var tab in bar.Tabs)
                        foreach (var button in tab.Buttons.Where(b => b.Name == name))
                            button.Visible = visible;
                foreach (Control child in control.Controls)
                    controls.Push(child);
            }
        }

        /// <summary>The list screen's condition as last set.</summary>
        public string _WhereStatment { get; set; }

        /// <summary>The user and the opening mode under the names the list screens use.</summary>
        public user _LUser
        {
            get { return CurrentUser; }
        }

        public EnSetrr _LSetrr
        {
            get { return ESetrr; }
        }

        /// <summary>The word shown after a count of rows.</summary>
        public string MefrdStr
        {
            get { return "مورد"; }
        }

        /// <summary>The list's order: by pOrderByCond (when pIsSortByCond), descending with pIsSortByCondDesc.</summary>
        public string pOrderByCond { get; set; }
        public bool pIsSortByCond { get; set; }
        public bool pIsSortByCondDesc { get; set; }
        public string pOrderBy1 { get; set; }
        public bool pIsOrderBy1Desc { get; set; }
        public bool pIsSortByCond1Desc { get; set; }
        public string pExtraCondition { get; set; }
        public string pOrderByCond1 { get; set; }

        /// <summary>The column the list's search looks in (null: every column).</summary>
        public ColumnSearchState ColumntSearchState1 { get; } = new ColumnSearchState();

        /// <summary>The columns of the entity T as a list's columns.</summary>
        public ISerPrinter2Colm<T> JConv34<T>() where T : class
        {
            return new EntityColumns<T>();
        }

        /// <summary>The rows of T's table in the screen's database that hold the text, in the list's order.</summary>
        public IENumGMainTable ListByConditionExecByContext<T>(string text, ISerPrinter2Colm<T> columns) where T : class
        {
            string order = pIsSortByCond ? pOrderByCond : null;
            return columns.Rows(db.GetTable<T>().ToList(), text, string.IsNullOrEmpty(order) ? null : (r => r.GetValue(order)), pIsSortByCondDesc);
        }

        /// <summary>After a search: the screen's summary of the rows found (the base shows none).</summary>
        protected virtual void SetSomeData(string text, bool searched)
        {
        }

        /// <summary>The record of what the user did on the screen.</summary>
        public ActionLog ftch { get; } = new ActionLog();

        /// <summary>The task the caller opens an add/edit screen for (add unless it says otherwise).</summary>
        public clsEnumTask FView_Task { get; set; } = clsEnumTask.enAdd;

        /// <summary>The action of F2, and its title in the key help.</summary>
        public Action HotKeyF2 { set { AddKey(Keys.F2, value); } }
        public string AFHF2 { set { hotkeyTitles[Keys.F2] = value; } }

        /// <summary>Asks whether to print.</summary>
        protected bool ConfirmPrintFact()
        {
            return Information.Question(messages.AskForPrint) == Answer.Yes;
        }

        /// <summary>The rows of the screen's grid, to print.</summary>
        protected int GetCountFactorRow()
        {
            var grid = ScreenGrid();
            return grid == null ? 0 : grid.Rows.Count;
        }

        /// <summary>Whether the screen's grid has rows to print.</summary>
        protected bool HasFactorToPrint()
        {
            return GetCountFactorRow() > 0;
        }

        private DataGridView ScreenGrid()
        {
            var controls = new Stack<Control>(Controls.Cast<Control>());
            while (controls.Count > 0)
            {
                Control control = controls.Pop();
                if (control is DataGridView)
                    return (DataGridView)control;
                foreach (Control child in control.Controls)
                    controls.Push(child);
            }
            return null;
        }

        /// <summary>The invoice printers: the network printer the settings name (IPAddressPrt1, PortPrinter1), none when they name none.</summary>
        public List<PrinterSetting> CommSet
        {
            get
            {
                var settings = System.Configuration.ConfigurationManager.AppSettings;
                int port;
                int.TryParse(settings["PortPrinter1"], out port);
                return new List<PrinterSetting> { new PrinterSetting { IPAddressPrt1 = settings["IPAddressPrt1"], PortPrinter1 = port } };
            }
        }

        /// <summary>The customer's version of the program the reports are laid out for.</summary>
        public EnCustomeVersion EnCustomeVersion { get; set; }

        // daily invoice quantities per goods: the texts of the screen's top box, left panel and status box, and what it prints
        public string TopBoxText { get; set; }
        public string LeftPanelText { get; set; }
        public string StatusBoxText { get; set; }
        public DataGridView DataGridviewToPrint { get; set; }
        public Label lblDescriptions { get; set; }
        public Label lblPageNumber { get; set; }

        // change-piece report: the screen's settings for its opening mode, with its messages
        public ClsCurrentSetrr Setrr { get { return CurrentSetrr; } set { CurrentSetrr = value; } }

        public void SetSettings(ClsCurrentSetrr setrr)
        {
            ESetrr = setrr.Setrr;
        }

        // consumption price discrepancy report: the wait cursor while rows are read, the sort order last chosen
        // ("Asc", "Des" or "None") and the search on the current cell that its filter buttons run
        protected bool Wait
        {
            get { return Cursor == Cursors.WaitCursor; }
            set { Cursor = value ? Cursors.WaitCursor : Cursors.Default; }
        }

        public string CSortOrder { get; set; } = "None";

        public void SearchOnCurrentCell(FilterOperand operand)
        {
            SearchByCurrentCell(operand);
        }

        /// <summary>Takes the search off the screen's list: every row shows again.</summary>
        protected void ClearFilter()
        {
            DoDeleteAn();
        }

        // marketer net performance report: its print menu, the entity columns of its list, the search it runs once shown
        public bool MnuPrintEnabled { get; set; }

        /// <summary>The user's person settings of the screen: whether printing is closed to it (no such setting is kept).</summary>
        protected PersonSetrr SetrrPerson { get; } = new PersonSetrr();

        public class PersonSetrr
        {
            public bool NotExit { get; set; }
        }

        /// <summary>The columns of the entity of that type as a list's columns.</summary>
        public ISerPrinter2Colm<T> JConvEntToJConvDB<T>(Type type) where T : class
        {
            return JConv34<T>();
        }

        /// <summary>Runs once the screen is shown, its panels laid out.</summary>
        protected event Action AAfterPanelLevel2;

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            AAfterPanelLevel2?.Invoke();
        }

        /// <summary>The print settings the screen's report window is opened with, and the user under the report's name.</summary>
        protected object _PFS { get; set; }

        protected user LUser
        {
            get { return CurrentUser; }
        }

        // marketer performance dialog
        /// <summary>Whether the value of the screen's control of that name is one it takes: a date box a Shamsi date, a
        /// code box 0 (all) or a code its lookup finds; else says so and puts the focus on the control.</summary>
        protected bool ControlIsValid(string controlName, string text)
        {
            Control control = Controls.Find(controlName, true).FirstOrDefault();
            bool valid = control is UserControls.UCDateInput ? PersianDate.IsValid(text)
                : control is UserControls.UCCodeTextBox ? text == "0" || ((UserControls.UCCodeTextBox)control).DataSource != null
                : true;
            if (!valid)
            {
                MessageBox.Show("مقدار وارد شده معتبر نیست", "پیغام");
                control.Focus();
            }
            return valid;
        }

        /// <summary>The user's settings of the screen's controls (grid columns), by service and control name.</summary>
        public List<control> ListControlItemSetting { get; set; } = new List<control>();
        /// <summary>The services, modules, mobile boxes and network settings the user's access is checked against.</summary>
        public List<object> ListServiceData { get; set; } = new List<object>();
        public List<object> ListModuleBOX { get; set; } = new List<object>();
        public List<object> ListCellPhoneBox { get; set; } = new List<object>();
        public List<object> ListNetSetting { get; set; } = new List<object>();

        /// <summary>Colours the text boxes in the panel as the screen's editing state shows them: white where they
        /// may be edited, grey where they are read only.</summary>
        public static void SetTextBoxInTableLayoutColor(Control panel, Form form)
        {
            foreach (Control control in panel.Controls)
            {
                var box = control as TextBoxBase;
                if (box != null)
                    box.BackColor = box.ReadOnly || !box.Enabled ? System.Drawing.Color.Gainsboro : System.Drawing.Color.White;
                else
                    SetTextBoxInTableLayoutColor(control, form);
            }
        }

        /// <summary>Whether the screen shows a record it found or one it created.</summary>
        public enuRecord RecordStatus { get; set; }

        /// <summary>Whether the user may lay the screen's grid columns out himself.</summary>
        public bool AllowGridSetting { get; set; } = true;

        /// <summary>The screen's buttons on its button bar, each with its key.</summary>
        public ScreenButtons MyButton
        {
            get { return myButton ?? (myButton = new ScreenButtons(this)); }
        }
        private ScreenButtons myButton;

        /// <summary>The screen's marks by name (e.g. CurCode: how the current record's code is read, or off).</summary>
        public Dictionary<string, string> Tags { get; } = new Dictionary<string, string>();

        public void DoTag(Control screen, string key, string value)
        {
            var form = screen as Amin8Form ?? this;
            form.Tags[key] = value;
        }

        /// <summary>Puts the focus on the control of that name in the parent, or on the parent when it is so named
        /// or no name is given.</summary>
        public void DoFocus(Control parent, string name = null)
        {
            Control control = name == null || parent.Name == name ? parent : parent.Controls.Find(name, true).FirstOrDefault();
            if (control != null)
                control.Focus();
        }

        // reserved / speed invoices not yet settled
        /// <summary>The state the screen was opened in (the same as pFormState).</summary>
        protected FormState _formState
        {
            get { return pFormState; }
            set { pFormState = value; }
        }

        // fishery periods under the level tree: the screen's state, its keys, its form name for access checks, the
        // row it edits, whether it adds again after an insert, and the insert/update it runs
        public FormState EState
        {
            get { return pFormState; }
            set { pFormState = value; }
        }

        /// <summary>The screen's actions for F2, F3, F5, F10 and Enter.</summary>
        public Action KeyF2 { set { AddKey(Keys.F2, value); } }
        public Action KeyF3 { set { AddKey(Keys.F3, value); } }
        public Action KeyF5 { set { AddKey(Keys.F5, value); } }
        public Action KeyF10 { set { AddKey(Keys.F10, value); } }
        public Action KeyEnter { set { AddKey(Keys.Enter, value); } }

        /// <summary>Shows the message over the screen.</summary>
        public void ShowMassage(IWin32Window owner, string message)
        {
            UserControls.UCMessageBox.Show(message, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>The ID of the record the user picked, for the caller.</summary>
        public long RetVal { get; set; }

        /// <summary>Closes the screen; with ask, only once the user agrees.</summary>
        public void CloseMe(bool ask)
        {
            if (ask && UserControls.UCMessageBox.Show("آیا خارج می شوید؟", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            Close();
        }

        /// <summary>Binds the key to the screen's action (its method's name), with its title in the key help.</summary>
        public void ColumnKeyDefinition(Keys key, string methodName, string title, Action action, object tag)
        {
            AddHotkeyParams(title, key, action);
        }

        /// <summary>The screen's setting (the same as ESetrr).</summary>
        public EnSetrr setEsetrr
        {
            get { return ESetrr; }
            set { ESetrr = value; }
        }

        /// <summary>Ends the screen's work: closes it with OK for the caller.</summary>
        public void DoFinish()
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>The invoices' rows in the report window (preview), else straight to the printer.</summary>
        public void ShowFactorReport(System.Data.DataView rows, bool preview)
        {
            var report = new Stubs.Reports.PlainReport { Title = Text };
            report.AddData(Name, rows);
            if (preview)
                report.CreateWindow().Show();
            else
                report.Print();
        }

        protected Elsanex.clsPublicFunction.KeyValue keyPasser1, keyPasser2, keyPasser3, keyPasser4;

        protected string curForm
        {
            get { return Name; }
        }

        protected string caption
        {
            get { return Text; }
        }

        public int IDManage { get; set; }
        public bool ReturnInput { get; set; }
        public long? SelectedItem { get; set; }
        public EventHandler EditTafsil;

        /// <summary>Fills the tree with the floating levels under a root (tag -1), each node tagged with its IDManage.</summary>
        protected void FillLevel(UserControls.UCTreeView tree)
        {
            TreeNode root = tree.Nodes.Add("-1", "", "folder.Icon.BMP", "folder.Icon.BMP");
            root.Tag = -1L;
            using (var db = new LinqDataBaseDataContext())
            {
                var levels = db.GetTable<levelafloat>().OrderBy(l => l.f_code).ToList();
                AddLevels(root, 0, levels);
            }
            root.Expand();
        }

        private static void AddLevels(TreeNode parent, long parentID, List<levelafloat> levels)
        {
            foreach (var level in levels.Where(l => l.IDUniqeKeyLevelAfloat == parentID && l.IDLevelafloat != parentID))
            {
                TreeNode node = parent.Nodes.Add(level.IDManage.ToString(), level.f_name, "folder.Icon.BMP", "folder.Icon.BMP");
                node.Tag = (long)level.IDManage;
                AddLevels(node, level.IDLevelafloat, levels);
            }
        }

        /// <summary>Shows the buttons the screen's state allows: adding in add mode, saving and deleting once a row is chosen.</summary>
        protected void CondShow()
        {
            foreach (var button in Controls.Find("btnAdd", true))
                button.Enabled = EState != FormState.View;
            foreach (var name in new[] { "btnUpDate", "btnDelete", "btnEslah" })
                foreach (var button in Controls.Find(name, true))
                    button.Enabled = EState == FormState.EditMode;
        }

        /// <summary>Saves the changes of the screen's row; a screen that edits through its own context overrides it.</summary>
        protected virtual void DoUpDate()
        {
        }

        /// <summary>Runs the insert (which queues its row and says whether to go on) and submits it on the table's
        /// context; the exception it meets is handed back, else null.</summary>
        protected Exception DoInsertIn<T>(object item, Func<bool> insert, System.Data.Linq.Table<T> table) where T : class
        {
            try
            {
                if (insert())
                    table.Context.SubmitChanges();
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }


        // scales' invoices: the user confirmed again before the list is deleted
        public user CurrUser { get { return CurrentUser; } set { CurrentUser = value; } }

        // ---- the columns a list screen offers in its sort and filter boxes ----
        protected List<ClsColumnProperties> ComboColumns { get; } = new List<ClsColumnProperties>();

        protected void PrepareAmin8ListComboRow()
        {
            ComboColumns.Clear();
        }

        protected void AddComboColumns(ClsColumnProperties column)
        {
            ComboColumns.Add(column);
        }

        /// <summary>The error log the screen writes the errors it catches to.</summary>
        protected readonly LogFile objLogFile = new LogFile();

        /// <summary>Asks the user a question with the screen's buttons and icon.</summary>
        protected readonly Amin8TaskDialog objTaskDialog = new Amin8TaskDialog();


        // chart of accounts: the panel of the screen's control box, the program's settings and the names of their
        // items, the Enter handler of its fields, emptying a field, the add-or-edit mode and the question
        // before a remove
        public Control ControlBoxPannel { get; set; }

        public ClsProgramSetting CurrentSetting
        {
            get { return ClsProgramSetting.Current; }
        }

        public string Get_MohitName(string key, int maliAndAmar)
        {
            return ClsProgramSetting.MohitName(key, maliAndAmar);
        }

        protected void CommonControl_Enter(object sender, EventArgs e)
        {
            var box = sender as TextBoxBase;
            if (box != null)
                box.SelectAll();
        }

        protected void ResetControl(Control control)
        {
            control.Text = "";
        }

        public EnEditRemove eEditRemove { get; set; }

        protected bool CheckDoRemoveItem()
        {
            return Messages.AminMessages.ShowOkCancelMessage("آیا از حذف اطمینان دارید؟");
        }

        // voucher permission report: the screen's base buttons (home, end, sort, search, print, exit) and the part
        // that runs them on its active grid, its keys, the panel its grid lies in, its user and its images
        private FormPanel _pnlForm;
        private DevComponents.DotNetBar.BubbleBarItem[] _baseButtons;
        private BasePropActions _baseProp;

        /// <summary>The panel the screen's list lies in (made, and put on the screen, when first asked for).</summary>
        public FormPanel pnlForm
        {
            get
            {
                if (_pnlForm == null)
                {
                    _pnlForm = new FormPanel { Name = "pnlForm" };
                    Controls.Add(_pnlForm);
                }
                return _pnlForm;
            }
        }

        public class FormPanel : Panel
        {
            public bool RtlTranslation { get; set; }
        }

        DevComponents.DotNetBar.BubbleBarItem BaseButton(int index)
        {
            if (_baseButtons == null)
            {
                string[] names = { "اول", "آخر", "مرتب سازی", "جستجو", "چاپ", "خروج" };
                _baseButtons = names.Select((n, i) => new DevComponents.DotNetBar.BubbleBarItem { Name = "BubbleBarButton" + i, Text = n, TooltipText = n }).ToArray();
            }
            return _baseButtons[index];
        }

        public DevComponents.DotNetBar.BubbleBarItem BubbleBarButton0 { get { return BaseButton(0); } set { BaseButton(0); _baseButtons[0] = value; } }
        public DevComponents.DotNetBar.BubbleBarItem BubbleBarButton1 { get { return BaseButton(1); } set { BaseButton(1); _baseButtons[1] = value; } }
        public DevComponents.DotNetBar.BubbleBarItem BubbleBarButton2 { get { return BaseButton(2); } set { BaseButton(2); _baseButtons[2] = value; } }
        public DevComponents.DotNetBar.BubbleBarItem BubbleBarButton3 { get { return BaseButton(3); } set { BaseButton(3); _baseButtons[3] = value; } }
        public DevComponents.DotNetBar.BubbleBarItem BubbleBarButton4 { get { return BaseButton(4); } set { BaseButton(4); _baseButtons[4] = value; } }
        public DevComponents.DotNetBar.BubbleBarItem BubbleBarButton5 { get { return BaseButton(5); } set { BaseButton(5); _baseButtons[5] = value; } }

        /// <summary>A key and the bar button it presses.</summary>
        public class ButtonKey
        {
            public DevComponents.DotNetBar.BaseItem control { get; set; }
            public Keys key { get; set; }
        }

        public ButtonKey[] buttonKeyDefine { get; } = Enumerable.Range(0, 8).Select(i => new ButtonKey()).ToArray();

        /// <summary>The grid the base buttons act on.</summary>
        public DataGridView getActiveGrid { get; set; }

        public user currentusers
        {
            get { return CurrentUser; }
            set { CurrentUser = value; }
        }

        public bool keyPreview
        {
            get { return KeyPreview; }
            set { KeyPreview = value; }
        }

        public ImageList newImageList { get; } = new ImageList();

        protected BasePropActions BaseProp
        {
            get { return _baseProp ?? (_baseProp = new BasePropActions(this)); }
        }

        /// <summary>
        /// The base buttons' work on the screen's active grid: first and last row, sort by the current column (turn
        /// by turn ascending and descending), search (the grid takes the focus at its current column), exit. A bar
        /// button runs the screen's own method of that work (DoHome, DoEnd, DoSort, DoSearch, DoPrintPreviesF2,
        /// DoExit), by the button's place in the bar.
        /// </summary>
        public class BasePropActions
        {
            readonly Amin8Form form;
            static readonly string[] Methods = { "DoHome", "DoEnd", "DoSort", "DoSearch", "DoPrintPreviesF2", "DoExit" };

            public BasePropActions(Amin8Form form)
            {
                this.form = form;
            }

            DataGridView Grid
            {
                get { return form.getActiveGrid; }
            }

            void Go(int row)
            {
                if (Grid != null && Grid.Rows.Count > 0)
                    Grid.CurrentCell = Grid.Rows[Math.Max(0, Math.Min(row, Grid.Rows.Count - 1))].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
            }

            public void DoHome()
            {
                Go(0);
            }

            public void DoEnd()
            {
                Go(int.MaxValue);
            }

            public void DoSort()
            {
                if (Grid == null || Grid.CurrentCell == null || Grid.DataSource is System.Collections.IList && !(Grid.DataSource is System.ComponentModel.IBindingList))
                    return;
                var column = Grid.Columns[Grid.CurrentCell.ColumnIndex];
                Grid.Sort(column, Grid.SortOrder == SortOrder.Ascending && Grid.SortedColumn == column ? System.ComponentModel.ListSortDirection.Descending : System.ComponentModel.ListSortDirection.Ascending);
            }

            public void DoSearch()
            {
                if (Grid != null)
                    Grid.Focus();
            }

            public void DoExit()
            {
                form.Close();
            }

            /// <summary>Whether the button of that place may be pressed: the grid's buttons while it has rows; exit always.</summary>
            public bool BubbleBarButton(int index, Enabled_HeaderDetails part, DataGridView grid)
            {
                return index == 5 || grid != null && grid.Rows.Count > 0;
            }

            public void DoButton(DevComponents.DotNetBar.ClickEventArgs e)
            {
                int index = Array.IndexOf(form._baseButtons ?? new DevComponents.DotNetBar.BubbleBarItem[0], e.Item as DevComponents.DotNetBar.BubbleBarItem);
                if (index < 0)
                    return;
                var method = form.GetType().GetMethod(Methods[index], System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public, null, Type.EmptyTypes, null);
                if (method != null)
                    method.Invoke(form, null);
            }
        }

        // subsidiary accounts: the worker that refreshes a screen's list after a field is left
        public static BackWorker BackGroundWorker { get; } = new BackWorker();

        /// <summary>Runs a screen's refresh with the text it is for, once the screen's current event is done.</summary>
        public class BackWorker
        {
            public void DoBackWork(string text, Action<string> work)
            {
                var form = Form.ActiveForm;
                if (form != null && form.IsHandleCreated)
                    form.BeginInvoke(work, text);
                else
                    work(text);
            }
        }

        /// <summary>A message to the user under that caption, with the icon of its kind.</summary>
        protected void ShowMessage(string caption, string text, InformationPrompt prompt)
        {
            MessageBox.Show(this, text, caption, MessageBoxButtons.OK, prompt == InformationPrompt.Error ? MessageBoxIcon.Error
                : prompt == InformationPrompt.Yellow ? MessageBoxIcon.Warning : MessageBoxIcon.Information, MessageBoxDefaultButton.Button1,
                MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign);
        }

        /// <summary>What the operation keys of an add/edit screen do (exit, save, cancel, edit, delete).</summary>
        public IDBtnOperation PropIDBtnOperation { get; } = new IDBtnOperation();

        /// <summary>After a record is saved the add/edit screen is done: it closes with OK.</summary>
        protected void OnClick_btnSave()
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>The edit button turns the screen to editing the record it shows.</summary>
        protected void OnClick_btnEslah()
        {
            ESetrr = EnSetrr.Edit;
        }

        protected void OnClick_btnCancel()
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>After a record is deleted the add/edit screen is done: it closes with OK.</summary>
        protected void OnClick_btnDelete()
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        public void SetActiveControl(Control control)
        {
            ActiveControl = control;
        }

        /// <summary>The panel of the screen's own control box (close, minimize) that a screen hands to ControlBoxPannel.</summary>
        protected Panel pnlAminControl = new Panel();

        /// <summary>The question a warning asks before the selected row is deleted.</summary>
        protected string CurentSel
        {
            get { return "ردیف انتخاب شده حذف شود؟"; }
        }
        // goods movement without warehouse: the list screens' searches, keys, sort, search and print
        /// <summary>Whether a search's conditions are joined with OR (any holds) rather than AND.</summary>
        protected bool goSearch;

        /// <summary>The conditions of the searches made on the screen's list.</summary>
        protected System.Collections.IList lstSearchExpresion;

        /// <summary>A search runs in the property of that name (whose values are of the type).</summary>
        protected List<string> lstViewSearchProperties(string propertyName, Type type)
        {
            return lstViewSearchProperties(propertyName);
        }

        /// <summary>The condition of a row the screen has tested itself: it holds (NotEqual: it does not).</summary>
        protected System.Linq.Expressions.Expression<Func<object, bool>> filterMethod_Or_And(FilterOperand filterOperand, bool holds, bool orAnd)
        {
            bool result = filterOperand == FilterOperand.NotEqual ? !holds : holds;
            return row => result;
        }

        protected KeyActions lMethodCtrlF { get { return new KeyActions(this, Keys.Control | Keys.F); } }
        protected KeyActions lMethodF3 { get { return new KeyActions(this, Keys.F3); } }
        protected KeyActions lMethodCtrlP { get { return new KeyActions(this, Keys.Control | Keys.P); } }
        protected KeyActions lMethodCtrlEnter { get { return new KeyActions(this, Keys.Control | Keys.Enter); } }
        protected KeyActions lMethodHome { get { return new KeyActions(this, Keys.Home); } }
        protected KeyActions lMethodF6 { get { return new KeyActions(this, Keys.F6); } }
        protected KeyActions lMethodF7 { get { return new KeyActions(this, Keys.F7); } }

        /// <summary>Sorts the grid on its current column, the other way round each time.</summary>
        protected void SortGrid(DataGridView grid)
        {
            if (grid.CurrentCell == null)
                return;
            var column = grid.Columns[grid.CurrentCell.ColumnIndex];
            bool ascending = grid.SortedColumn != column || grid.SortOrder != SortOrder.Ascending;
            grid.Sort(column, ascending ? System.ComponentModel.ListSortDirection.Ascending : System.ComponentModel.ListSortDirection.Descending);
        }

        /// <summary>Asks for a text and moves to the first row whose cell in the current column starts with it.</summary>
        protected void SearchGrid(bool fromCurrentColumn, DataGridView grid)
        {
            int column = fromCurrentColumn && grid.CurrentCell != null ? grid.CurrentCell.ColumnIndex : 0;
            if (column < grid.Columns.Count)
                grid.SelectCellwithWChar(column, grid.Columns[column].Name, "جستجو");
        }

        /// <summary>Prints the grid's shown columns and rows under the screen's title (preview: in the report window first).</summary>
        protected void DoPrint_DGV(bool preview, DataGridView grid)
        {
            var columns = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            var table = new System.Data.DataTable(Name);
            foreach (var c in columns)
                table.Columns.Add(c.HeaderText == "" || table.Columns.Contains(c.HeaderText) ? c.Name : c.HeaderText);
            foreach (DataGridViewRow row in grid.Rows)
                if (!row.IsNewRow)
                    table.Rows.Add(columns.Select(c => (object)Convert.ToString(row.Cells[c.Index].FormattedValue)).ToArray());
            var report = new Stubs.Reports.PlainReport { Title = Text };
            report.AddData(table.TableName, table);
            DataBaseControlers.Class.F_Cost.clsCnfPrintList.Show(report, preview);
        }

        // invoices between two numbers: the session the screen works in, and its group panel's look
        protected static CurrentSession current
        {
            get { return CurrentSession.Instance; }
        }

        /// <summary>Gives the group panel the look of the screens' panels (right to left, the session's controls).</summary>
        protected void FillUCPanelProperties(UserControls.NewUCGroupPanel panel)
        {
            panel.RightToLeft = RightToLeft.Yes;
            if (!current.ActiveList.Contains(panel))
                current.ActiveList.Add(panel);
        }

        // invoices with due dates: the program's settings the screen reads
        protected ApplicationSetting currApplicationSetting
        {
            get { return ApplicationSetting.Current; }
        }

        // orders (sefaresh): a grid after a cell's edit
        /// <summary>Shows the grid's rows anew, with the values the end of an edit wrote into them.</summary>
        protected void MoveColumn4Refresh(DataGridView grid)
        {
            grid.Refresh();
        }

        // reserved invoices: the looks of a screen's columns, given by their names
        /// <summary>Gives the column named by each property of the object, in each of the screen's grids that has it, the look the property holds.</summary>
        public void ColumnStyle(object styles)
        {
            var grids = new List<DataGridView>();
            var controls = new Stack<Control>(new Control[] { this });
            while (controls.Count > 0)
            {
                var control = controls.Pop();
                if (control is DataGridView)
                    grids.Add((DataGridView)control);
                foreach (Control child in control.Controls)
                    controls.Push(child);
            }
            foreach (var property in styles.GetType().GetProperties())
                foreach (var grid in grids)
                {
                    var column = grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Name == property.Name || c.DataPropertyName == property.Name);
                    var style = property.GetValue(styles, null) as KarinDataGridStyle;
                    if (column != null && style != null)
                        style.ApplyTo(column);
                }
        }

        // club2: the CRM screens' keys, the column chooser, the screen's colours
        /// <summary>The screen's action for Ctrl+Up.</summary>
        public Action Key_CtrlUp { set { AddKey(Keys.Control | Keys.Up, value); } }
        /// <summary>The screen's action for Ctrl+Down.</summary>
        public Action Key_CtrlDown { set { AddKey(Keys.Control | Keys.Down, value); } }
        /// <summary>The screen's action for Home.</summary>
        public Action Key_Home { set { AddKey(Keys.Home, value); } }
        /// <summary>The screen's action for End.</summary>
        public Action Key_End { set { AddKey(Keys.End, value); } }

        /// <summary>The window where the user shows or hides the columns of the screen's grid.</summary>
        protected void SetColumn(Form screen, DataBaseControlers.LinqDataBaseDataContext db)
        {
            var grid = ControlsOf<DataGridView>(screen).FirstOrDefault();
            if (grid != null)
                using (var selector = new DataGridViewColumnSelector(grid.Columns))
                    selector.ShowDialog(screen);
        }

        /// <summary>How a screen that picks rows was left (Ok: its choice stands).</summary>
        public FormResult FormResult { get; set; }

        /// <summary>The hint the screen gives in the status bar (the keys' help); the main window shows no status bar,
        /// so the screen keeps it.</summary>
        public string StatusBarText { get; private set; }

        protected void ShowDefaultStatusBar(string text)
        {
            StatusBarText = text;
        }

        /// <summary>Sorts the bound rows by the property, ascending, or descending when they are so sorted already.</summary>
        protected void SortData(object column, BindingSource rows, string propertyName)
        {
            if (string.IsNullOrEmpty(propertyName) || rows == null || !rows.SupportsSorting)
                return;
            rows.Sort = propertyName + (rows.Sort == propertyName + " ASC" ? " DESC" : " ASC");
        }

        /// <summary>Makes current the first row whose property holds (or, by the comparison, starts with, ends with,
        /// equals) the text.</summary>
        protected void SearchData(DataGridView grid, BindingSource rows, string propertyName, string text, FilterOperand operand)
        {
            if (string.IsNullOrEmpty(propertyName) || rows == null || grid.Columns.Count == 0)
                return;
            text = text ?? "";
            for (int i = 0; i < rows.Count && i < grid.Rows.Count; i++)
            {
                var property = rows[i] == null ? null : rows[i].GetType().GetProperty(propertyName);
                string value = property == null ? "" : Convert.ToString(property.GetValue(rows[i], null)) ?? "";
                bool found = operand == FilterOperand.StartsWith ? value.StartsWith(text) : operand == FilterOperand.EndsWith ? value.EndsWith(text)
                    : operand == FilterOperand.Equal ? value == text : value.Contains(text);
                if (found)
                {
                    grid.CurrentCell = grid.Rows[i].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible) ?? grid.CurrentCell;
                    return;
                }
            }
        }

        /// <summary>The screen's inputs follow what the user may do on it: where access was refused (EAccess), its bars
        /// and buttons are disabled.</summary>
        protected void CheckCurrentAccessComponents()
        {
            bool refused = EAccess == EnAccess.A4_NoAccess || EAccess == EnAccess.NotAccess;
            foreach (Control bar in ControlsOf<Control>(this).Where(c => c is Amin8BubbleBar || c is Button))
                bar.Enabled = !refused;
        }

        /// <summary>The rows whose text property holds (starts with, ends with, equals) the text, as the comparison says.</summary>
        protected System.Linq.Expressions.Expression<Func<T, bool>> mGetFilterByBaseTypeString<T>(string propertyName, string filterString, FilterOperand operand)
        {
            var row = System.Linq.Expressions.Expression.Parameter(typeof(T), "row");
            var value = System.Linq.Expressions.Expression.Coalesce(System.Linq.Expressions.Expression.Property(row, propertyName), System.Linq.Expressions.Expression.Constant(""));
            string method = operand == FilterOperand.StartsWith ? "StartsWith" : operand == FilterOperand.EndsWith ? "EndsWith" : operand == FilterOperand.Equal ? "Equals" : "Contains";
            var test = System.Linq.Expressions.Expression.Call(value, typeof(string).GetMethod(method, new[] { typeof(string) }), System.Linq.Expressions.Expression.Constant(filterString ?? ""));
            return System.Linq.Expressions.Expression.Lambda<Func<T, bool>>(test, row);
        }

        /// <summary>The rows whose whole-number property equals the value.</summary>
        protected System.Linq.Expressions.Expression<Func<T, bool>> mGetFilterByTypeInt32<T>(string propertyName, int value)
        {
            return FilterEqual<T>(propertyName, value);
        }

        /// <summary>The rows whose amount property equals the value.</summary>
        protected System.Linq.Expressions.Expression<Func<T, bool>> mGetFilterByTypeDecimal<T>(string propertyName, decimal value)
        {
            return FilterEqual<T>(propertyName, value);
        }

        private static System.Linq.Expressions.Expression<Func<T, bool>> FilterEqual<T>(string propertyName, object value)
        {
            var row = System.Linq.Expressions.Expression.Parameter(typeof(T), "row");
            var property = System.Linq.Expressions.Expression.Property(row, propertyName);
            var test = System.Linq.Expressions.Expression.Equal(property, System.Linq.Expressions.Expression.Convert(System.Linq.Expressions.Expression.Constant(value), property.Type));
            return System.Linq.Expressions.Expression.Lambda<Func<T, bool>>(test, row);
        }

        /// <summary>The text as a whole number (0 where it is none).</summary>
        protected int GetFilterInt(string text)
        {
            int value;
            return int.TryParse(Amin8TextBox.ToLatinDigits(text ?? ""), out value) ? value : 0;
        }

        /// <summary>The text as an amount (0 where it is none).</summary>
        protected decimal GetFilterDecimal(string text)
        {
            decimal value;
            return decimal.TryParse(Amin8TextBox.ToLatinDigits(text ?? ""), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        private ScreenColors colorScheme;

        /// <summary>The screen's colours by name ("Form.1": the screen's own background).</summary>
        public ScreenColors ColorScheme
        {
            get { return colorScheme ?? (colorScheme = new ScreenColors(this)); }
        }

        public class ScreenColors
        {
            readonly Form form;

            public ScreenColors(Form form)
            {
                this.form = form;
            }

            /// <summary>The colour of that name: the screen's background, or its text colour for "Text".</summary>
            public System.Drawing.Color GetRequiredColor(string name)
            {
                return name == "Text" ? form.ForeColor : form.BackColor;
            }
        }
        // sales2: the screen leaves its busy state (the wait cursor) when its work is done or dropped
        protected void UnMakeBusy()
        {
            UseWaitCursor = false;
            Cursor = Cursors.Default;
        }

        // sales2: purchase/sale summary per goods: keys bound as key actions, the grid's row numbers and count, Persian dates
        /// <summary>A key and the action it runs on the screen.</summary>
        public class KeyAction
        {
            public KeyAction(Keys key, Action action)
            {
                Key = key;
                Action = action;
            }

            public Keys Key { get; private set; }
            public Action Action { get; private set; }
        }

        protected void SetKeyActions(KeyAction keyAction)
        {
            AddKey(keyAction.Key, keyAction.Action);
        }

        /// <summary>Binds the key with the modifier (Control, Shift, Alt) to the action.</summary>
        protected void SetKeyActions(Keys modifier, KeyAction keyAction)
        {
            AddKey(keyAction.Key | modifier, keyAction.Action);
        }

        /// <summary>The key runs its action whichever control has the focus: the screen's keys are read before its controls' (ProcessCmdKey), so nothing more is needed.</summary>
        protected void AddKeyEventRunsAllControlers(int key)
        {
            KeyPreview = true;
        }

        /// <summary>Types the screen's boxes in Persian: the Persian input language, when the machine has it.</summary>
        protected void PearsonRight()
        {
            var persian = System.Windows.Forms.InputLanguage.InstalledInputLanguages.Cast<System.Windows.Forms.InputLanguage>().FirstOrDefault(l => l.Culture.TwoLetterISOLanguageName == "fa");
            if (persian != null)
                System.Windows.Forms.InputLanguage.CurrentInputLanguage = persian;
        }

        private bool showRowCount;
        private string titleWithoutCount;

        /// <summary>Whether the screen's title shows the number of its grid's rows (SetGridRowCount puts it there).</summary>
        protected void ShowCountAndRaghm(bool show)
        {
            showRowCount = show;
            SetGridRowCount();
        }

        /// <summary>Writes the number of the grid's rows after the screen's title.</summary>
        protected void SetGridRowCount()
        {
            if (titleWithoutCount == null)
                titleWithoutCount = Text;
            DataGridView grid = GridHandle;
            int count = grid == null ? 0 : grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow);
            Text = showRowCount ? titleWithoutCount + " (" + count + ")" : titleWithoutCount;
        }

        /// <summary>Numbers the grid's rows in their headers, again each time its rows change; with the list's own handlers for added rows and changes, when it gives them.</summary>
        protected void SetGridNumrator(int enableAction, System.ComponentModel.AddingNewEventHandler adding, System.ComponentModel.ListChangedEventHandler listChanged, UserControls.enAmin8GridRowCounterArrowType arrowType)
        {
            DataGridView grid = GridHandle;
            if (grid == null)
                return;
            grid.RowHeadersVisible = true;
            grid.DataBindingComplete += (s, e) =>
            {
                foreach (DataGridViewRow row in grid.Rows)
                    row.HeaderCell.Value = row.IsNewRow ? "" : (row.Index + 1).ToString();
                SetGridRowCount();
            };
            var list = grid.DataSource as System.ComponentModel.IBindingList;
            if (list != null && listChanged != null)
                list.ListChanged += listChanged;
            if (adding != null && grid.DataSource is BindingSource)
                ((BindingSource)grid.DataSource).AddingNew += adding;
        }

        /// <summary>Closes the main window's active screen (this screen when it stands alone).</summary>
        protected void CloseActiveChildForm()
        {
            Form active = MdiParent != null ? MdiParent.ActiveMdiChild : null;
            (active ?? this).Close();
        }

        /// <summary>Whether the screen shows its dates in the Persian calendar.</summary>
        public bool UsePersianDates { get; set; }

        // sales2: currency price shares: an error message, keys that move the focus to the next or the previous box
        protected void MessageBox_Error(string text)
        {
            MsgBox.ShowError(text);
        }

        /// <summary>A key that runs one of the screen's moves.</summary>
        public class KeyTool
        {
            private readonly Amin8Form form;
            private readonly Action action;

            public KeyTool(Amin8Form form, Action action)
            {
                this.form = form;
                this.action = action;
            }

            /// <summary>Binds the key, with the modifier when given, to the move.</summary>
            public void SetKey(Keys key, Keys modifier = Keys.None)
            {
                form.AddKey(key | modifier, action);
            }
        }

        protected KeyTool ToolSelectNextControl
        {
            get { return new KeyTool(this, () => ProcessTabKey(true)); }
        }

        protected KeyTool ToolSelectPreviousControl
        {
            get { return new KeyTool(this, () => ProcessTabKey(false)); }
        }

        // sales2: purchase/sale report dialog: the colours of the confirm and exit buttons, the screen's controls in order, right to left
        public class FormUserColors
        {
            public System.Drawing.Color pOkFctColor { get; set; } = System.Drawing.SystemColors.ActiveCaption;
            public System.Drawing.Color pExitFctColor { get; set; } = System.Drawing.SystemColors.ActiveCaption;
        }

        protected FormUserColors amin8FormUsers { get; } = new FormUserColors();

        /// <summary>Adds the panel's controls (and theirs) to the screen's controls, in the order they stand.</summary>
        protected void AddControlToList(Control panel)
        {
            if (FormElements == null)
                FormElements = new List<Control>();
            FormElements.AddRange(AllControls(panel).Where(c => !FormElements.Contains(c)).ToList());
        }

        /// <summary>Lays the control and all it holds out from right to left.</summary>
        protected void SetRightLeftControls(Control control)
        {
            control.RightToLeft = RightToLeft.Yes;
            foreach (Control c in AllControls(control))
                c.RightToLeft = RightToLeft.Yes;
        }

        /// <summary>Whether the screen is shown as a dialog.</summary>
        protected bool pAmin8FormShowDialog
        {
            get { return Modal; }
        }

        // sales2: currency price list: the screen's status message, its place and way into view, its bar's search panel,
        // refresh, selection and record count, its search and its columns by name
        /// <summary>The status the screen shows (the message's text).</summary>
        public string StatusMessage { get; private set; }

        protected void Task_ChangeStatusMessage(Elsanex.Menu__Cost.enMessage message)
        {
            var field = typeof(Elsanex.Menu__Cost.enMessage).GetField(message.ToString());
            var description = field == null ? null : (System.ComponentModel.DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(System.ComponentModel.DescriptionAttribute));
            StatusMessage = description != null ? description.Description : message.ToString().Replace('_', ' ').Trim();
        }

        /// <summary>Puts the screen in the middle of the main window (of the screen, when it stands alone).</summary>
        protected void AdjustLocation()
        {
            Control parent = MdiParent;
            var area = parent != null ? parent.ClientRectangle : Screen.FromControl(this).WorkingArea;
            Location = new System.Drawing.Point(Math.Max(0, (area.Width - Width) / 2), Math.Max(0, (area.Height - Height) / 2));
        }

        /// <summary>Brings the screen into view (a fade ends fully shown).</summary>
        protected void DoShowInEffect(enTypeShow typeShow)
        {
            if (TopLevel && MdiParent == null)
                Opacity = 1;
        }

        /// <summary>Shows the search panel when it is hidden and hides it when shown; the other panel keeps the rest.</summary>
        protected void Task_BubbleBarSimple_ShowSearchPanel(Control searchPanel, bool visible, Control otherPanel)
        {
            searchPanel.Visible = !visible;
            otherPanel.Dock = DockStyle.Fill;
        }

        /// <summary>Reads the screen's rows again (its own fetch).</summary>
        protected void Task_BubbleBarSimple_Refresh()
        {
            var fetch = GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public)
                .FirstOrDefault(m => m.Name == "fetch" && (m.GetParameters().Length == 0 || m.GetParameters().Length == 1 && m.GetParameters()[0].ParameterType == typeof(bool)));
            if (fetch != null)
                fetch.Invoke(this, fetch.GetParameters().Length == 1 ? new object[] { false } : null);
        }

        protected void Task_BubbleBarSimple_SelectAll(DataGridView grid)
        {
            grid.SelectAll();
        }

        /// <summary>Shows on the bar which of the records is current: "record n of m".</summary>
        protected void Task_BubbleBarSimple_SetPageNumberAndCenter(Amin8BubbleBar bar, int count, int position, int width)
        {
            bar.Text = count <= 0 ? "" : "رکورد " + (position + 1) + " از " + count;
        }

        /// <summary>The number of the rows the screen's grid shows.</summary>
        protected int Record_Count
        {
            get
            {
                DataGridView grid = GridHandle;
                return grid == null ? 0 : grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow);
            }
        }

        /// <summary>What the screen's list is searched by (its rows' name unless the screen says another property).</summary>
        protected SearchedByState SearchedBy { get; } = new SearchedByState { PropertyName = "Name" };

        /// <summary>Whether the screen's reports are open.</summary>
        protected bool frmlblReports { get; set; }

        // sales2: tax report dialog: a child dialog made, set up and shown, and what follows its OK; the screen's controls enabled again
        protected void DoShowChild<T>(Action<T> setUp, Action<T> afterOK) where T : Form, new()
        {
            using (var child = new T())
            {
                setUp(child);
                if (child.ShowDialog(this) == DialogResult.OK)
                    afterOK(child);
            }
        }

        protected void DoEnable()
        {
            Enabled = true;
            foreach (Control c in Controls)
                c.Enabled = true;
        }

        // sales2: tax stuff dialog: the state the screen is in, and its keys bound with the handler each runs
        public EnSetrr EStatus
        {
            get { return ESetrr; }
            set { ESetrr = value; }
        }

        /// <summary>A key of the screen and the handler it runs (the action stands for the same command).</summary>
        public class KeyActionDictionary
        {
            public KeyActionDictionary(Action action, KeyEventHandler handler, EnShortcuts shortcut, string name)
            {
                Action = action;
                Handler = handler;
                Key = shortcut == EnShortcuts.ESC ? Keys.Escape : (Keys)Enum.Parse(typeof(Keys), shortcut.ToString());
                Name = name;
            }

            public Action Action { get; private set; }
            public KeyEventHandler Handler { get; private set; }
            public Keys Key { get; private set; }
            public string Name { get; private set; }
        }

        protected void AddKeyAction(KeyActionDictionary keyAction)
        {
            AddKey(keyAction.Key, () => keyAction.Handler(this, new KeyEventArgs(keyAction.Key)));
        }

        /// <summary>The screen's grid's columns, made by name.</summary>
        protected GridColumns ColumnProperties
        {
            get { return new GridColumns(GridHandle); }
        }

        public class GridColumns
        {
            private readonly DataGridView grid;

            public GridColumns(DataGridView grid)
            {
                this.grid = grid;
            }

            /// <summary>Adds a read-only column showing the property, with its caption, width, alignment and format.</summary>
            public ClsColumnProperties Add_Column(string name, string headerText, int width, System.Windows.Forms.DataGridViewContentAlignment alignment, string toolTip, string format,
                bool b1, bool b2, bool b3, bool b4, bool b5, bool b6, bool b7, bool b8, int maximumWidth)
            {
                var column = new ClsColumnProperties(name, headerText, Math.Min(width, maximumWidth)) { Alignment = alignment, Format = format, ReadOnly = true };
                DataGridView g = grid;
                if (g != null)
                {
                    g.AutoGenerateColumns = false;
                    column.SetColumns(ref g);
                }
                return column;
            }
        }

        // warehouse: the record dialogs of the manufacturing formulas
        /// <summary>Whether the user asked to edit the record the dialog shows.</summary>
        protected bool EditSupplied { get; set; }

        /// <summary>Whether the records the dialog shows may go without leaving documents that use them (none here do).</summary>
        protected bool PurchaseRecordsHaveNotDel { get; set; } = true;

        /// <summary>Whether the header the dialog's record belongs to is picked; a dialog opened on its record has it.</summary>
        protected bool HeaderSelectIsCorrect()
        {
            return true;
        }

        /// <summary>Shows the dialog's buttons the user may use.</summary>
        protected void SetUserAccesses(params Control[] buttons)
        {
            foreach (var button in buttons)
                button.Visible = DPermissions.EditPossible;
        }

        /// <summary>Whether the delete may go on (false: the screen stops), and whether the user may delete (allowed).</summary>
        protected bool CanDelete(out bool allowed)
        {
            allowed = DPermissions.EditPossible;
            if (!allowed)
                ShowErrorMessage("شما مجوز حذف ندارید");
            return true;
        }

        // customers of a visitor: the screen's use and user under the names its base set them by, and the company's logo
        public EnSetrr Amin8ESetrr { get { return ESetrr; } set { ESetrr = value; } }
        public user Amin8CurrentUser { get { return CurrentUser; } set { CurrentUser = value; } }

        /// <summary>The company's logo the reports print; none is kept (null).</summary>
        public System.Drawing.Image LogoExist()
        {
            return null;
        }

        // marketers' sales per goods: a screen made with the plain constructor sets itself up, its size, number and
        // icon, and the keys that run its commands
        /// <summary>Sets the screen up for its use: it takes the keys first.</summary>
        public void Initialize(EnSetrr pESetrr)
        {
            ESetrr = pESetrr;
            KeyPreview = true;
        }

        /// <summary>The size the screen opens in.</summary>
        public System.Drawing.Point OrginalSize { get; set; }

        /// <summary>The screen's number among the program's screens, and its icon's.</summary>
        public long FormID { get; set; }
        public int IconCode { get; set; }

        /// <summary>The key (with its modifiers) runs the command.</summary>
        public void AddButtonKey(UserControls.UCKeyPrim key)
        {
            AddHotkeyParams(key.KeyData.ToString(), key.KeyData, key.PerformClick);
        }

        // phone book: the state its caller opened the screen in, the panel around its controls and the dialog it closes
        public FormState MainFormState { get; set; }

        private UserControls.NewUCGroupPanel _groupPanelForm;
        public UserControls.NewUCGroupPanel groupPanelForm
        {
            get
            {
                if (_groupPanelForm == null)
                {
                    _groupPanelForm = new UserControls.NewUCGroupPanel { Dock = DockStyle.Fill };
                    Controls.Add(_groupPanelForm);
                    _groupPanelForm.SendToBack();
                }
                return _groupPanelForm;
            }
        }

        public Form dlgForm { get { return this; } }

        // archive: the screen's actions for the arrow keys, a value as a whole number, and the columns of its grid
        public Action Key_Up
        {
            set { AddKey(Keys.Up, value); }
        }

        public Action Key_Down
        {
            set { AddKey(Keys.Down, value); }
        }

        /// <summary>The user under the name the parameter lists use; the monitors the screen's dialogs are placed on.</summary>
        protected user m_currentUsers
        {
            get { return objCurrentUsers; }
        }

        protected int m_iMonitorCount
        {
            get { return Screen.AllScreens.Length; }
        }

        protected int m_iMainScreen
        {
            get { return Array.IndexOf(Screen.AllScreens, Screen.PrimaryScreen); }
        }

        /// <summary>The screen's captions, by their keys in the program's string resources.</summary>
        protected readonly ScreenResources resources = new ScreenResources();

        public class ScreenResources
        {
            public string View(string key)
            {
                return Elsanex.ClsMain.GetResourceStr(key);
            }
        }

        /// <summary>Whether the grid (or a control in it) has the focus.</summary>
        protected bool IsFocusOnGridEx(DataGridView grid)
        {
            return grid != null && grid.ContainsFocus;
        }

        // SMS services: the screen's list read again, the settings of its custom buttons, and its grid's tools
        /// <summary>The filters of the screen's columns, by column.</summary>
        public Dictionary<string, Delegate> FilterExpression { get; } = new Dictionary<string, Delegate>();

        /// <summary>Reads the screen's rows again (its own Fetch).</summary>
        public void DoRefresh()
        {
            var fetch = GetType().GetMethod("Fetch", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public, null, Type.EmptyTypes, null);
            if (fetch != null)
                fetch.Invoke(this, null);
        }

        /// <summary>The screen's custom buttons (group Custom): their codes, titles, classes, start methods and parameters;
        /// none are kept.</summary>
        protected System.Data.DataTable dt = CustomButtons();

        private static System.Data.DataTable CustomButtons()
        {
            var table = new System.Data.DataTable();
            foreach (string column in new[] { "SettingGroup", "Code", "Title", "Class", "StartMethod", "Parameters" })
                table.Columns.Add(column);
            return table;
        }

        protected void DoGridSetting()
        {
            if (GridHandle != null)
                new UserControls.frm_Amin8DynamicColumnVisualSetting(CurrentUser, GridHandle).ShowDialog(this);
        }

        protected void DoExportToWord()
        {
            (GridHandle as NewFennotro8DataGridView)?.ExportToWord(Text);
        }

        protected void DoExportToExcel()
        {
            (GridHandle as NewFennotro8DataGridView)?.ExportToExcel(Text);
        }

        // archive templates: a screen drawn "transparent" takes the colour of a window (a form has nothing behind it)
        public override System.Drawing.Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value.A < 255 ? System.Drawing.SystemColors.Control : value; }
        }

        // archive templates: the key handler a screen hooks to its grid, its loading flags and the layout of its grid
        protected void KeyPressHandler(object sender, KeyEventArgs e)
        {
            KeyAct(sender, e);
        }

        /// <summary>Set while the screen reads its rows.</summary>
        protected bool fetching;

        /// <summary>Set while the screen loads.</summary>
        protected bool form_load;

        /// <summary>Gives the grid the column widths its user saved for the screen.</summary>
        protected void IniGridUser(Amin8DataGridView grid)
        {
            grid.ApplySetting(Name);
        }

        /// <summary>Gives the grid the program's common look.</summary>
        protected void GridStruct(ref Amin8DataGridView grid)
        {
            ClsMain.DataGridViewSetting(grid);
        }

        /// <summary>The display the screen is laid out for.</summary>
        public ScreenDesignInfo ScreenDesign
        {
            get { return new ScreenDesignInfo(); }
        }

        public class ScreenDesignInfo
        {
            /// <summary>A display at least 1280 points wide (the screens show their big icons there).</summary>
            public bool IsBigScreen
            {
                get { return Screen.PrimaryScreen.Bounds.Width >= 1280; }
            }
        }

        /// <summary>Limits the screen to what its user may do: this database keeps no access rules per screen, so
        /// every user who opened it may use it.</summary>
        protected void SetRunnerAccess()
        {
        }

        /// <summary>Lets go of the screen's database context before it closes.</summary>
        protected void FreeFormResources()
        {
            if (dataContext != null)
                dataContext.Dispose();
            dataContext = null;
        }

        /// <summary>The column the screen's list was last ordered on (-1: none).</summary>
        public int OrderByColumnIndex { get; set; } = -1;

        /// <summary>Gives the screen's grid the program's common look.</summary>
        protected void SetGridProperties()
        {
            if (GridHandle != null)
                Elsanex.ClsMain.DataGridViewSetting(GridHandle);
        }

        /// <summary>The settings of the screen's grid: row selector shown, cells editable, columns made from the rows.</summary>
        public GridSettingValues gridSetting
        {
            get { return new GridSettingValues(this); }
        }

        public class GridSettingValues
        {
            private readonly Amin8Form form;

            public GridSettingValues(Amin8Form form)
            {
                this.form = form;
            }

            public bool ShowSelector
            {
                get { return form.GridHandle != null && form.GridHandle.RowHeadersVisible; }
                set { if (form.GridHandle != null) form.GridHandle.RowHeadersVisible = value; }
            }

            public bool AllowEditing
            {
                get { return form.GridHandle != null && !form.GridHandle.ReadOnly; }
                set { if (form.GridHandle != null) form.GridHandle.ReadOnly = !value; }
            }

            public bool AutoGenerateColumns
            {
                get { return form.GridHandle != null && form.GridHandle.AutoGenerateColumns; }
                set { if (form.GridHandle != null) form.GridHandle.AutoGenerateColumns = value; }
            }
        }

        /// <summary>The node shown above the node (the node itself at the top).</summary>
        public TreeNode NodeUp(TreeNode node)
        {
            return node == null ? null : node.PrevVisibleNode ?? node;
        }

        /// <summary>The node shown below the node (the node itself at the bottom).</summary>
        public TreeNode NodeDown(TreeNode node)
        {
            return node == null ? null : node.NextVisibleNode ?? node;
        }

        /// <summary>The value as a whole number; 0 when it is empty or no number.</summary>
        public int gint(object value)
        {
            int number;
            return value == null || value == DBNull.Value || !int.TryParse(Convert.ToString(value), out number) ? 0 : number;
        }

        /// <summary>Empties the screen's grid of its columns, before the screen lays them out.</summary>
        protected void ResetColumn()
        {
            DataGridView grid = GridHandle;
            if (grid == null)
                return;
            grid.AutoGenerateColumns = false;
            grid.Columns.Clear();
        }

        /// <summary>Adds to the screen's grid the column of that property, with its title, hidden or shown.</summary>
        protected void Amin8ModifyColumn(DataGridViewColumn column, string dataPropertyName, string headerText, bool hidden)
        {
            DataGridView grid = GridHandle;
            if (grid == null)
                return;
            column = column ?? new DataGridViewTextBoxColumn();
            column.Name = dataPropertyName;
            column.DataPropertyName = dataPropertyName;
            column.HeaderText = headerText;
            column.Visible = !hidden;
            grid.Columns.Add(column);
        }

        /// <summary>Adds to the screen's grid the column of that property, with its title and width, hidden or shown.</summary>
        protected void Amin8ModifyColumn(DataGridViewColumn column, string dataPropertyName, string headerText, int width, bool hidden)
        {
            Amin8ModifyColumn(column, dataPropertyName, headerText, hidden);
            DataGridView grid = GridHandle;
            if (grid != null && grid.Columns.Contains(dataPropertyName))
                grid.Columns[dataPropertyName].Width = width;
        }

        // substations, cities: the last sort or search of a browse screen, applied again when it reloads its rows
        public List<FilterDescriptor> FilterProperyt { get; set; }

        // import errors: the screen whose title shows its kind, and a grid laid from the right on its columns' settings
        public Form FormSetrr
        {
            get { return this; }
        }

        protected void SetPersianGrid(NewAmin8DataGridView grid)
        {
            grid.RightToLeft = RightToLeft.Yes;
            grid.ApplyToColumnProperties();
        }

        // parameter relations: a combo box the user may or may not choose in
        public void EnableDisableComboBox(ComboBox combo, bool enable)
        {
            combo.Enabled = enable;
        }

        // web shop groups, stone areas: the screen's language and its error messages
        /// <summary>Lays the screen out for the program's language.</summary>
        protected void lan()
        {
            ApplyLanguage();
        }

        /// <summary>Shows the error's text in the program's message box.</summary>
        protected void ErrorMessage(string text)
        {
            ShowErrorMessage(text);
        }

        // mgmt: shareholders: the messages of a saved record, the user's screen settings, and a screen opened full size
        protected const string Saved_Succes = "اطلاعات با موفقیت ذخیره شد";
        protected const string Msg_Save_Record_Edit = "آیا مایل به ثبت تغییرات هستید؟";

        public object FormSetting
        {
            get { return CurrentUsers == null ? null : CurrentUsers.FormSetting; }
        }

        /// <summary>Gives the screen and its controls the font of the settings (where they hold one).</summary>
        public void FormSetColorAndFontToAllControlsOnForm(object setting)
        {
            var font = setting as System.Drawing.Font;
            if (font != null)
                Font = font;
        }

        /// <summary>Whether the screen opens filling the screen.</summary>
        public bool ShowOrCloseFullScreen
        {
            get { return WindowState == FormWindowState.Maximized; }
            set { WindowState = value ? FormWindowState.Maximized : FormWindowState.Normal; }
        }

        // mgmt: scales' drawers: the edit mode, the data classes made by name on the program's database, the keys' captions,
        // a list's conditions, and the screen laid right to left
        public EnEM VEditMode { get; set; }

        protected static readonly DataBaseControlers.Class.F_Balance.DBObjectFactory objDBFactory = new DataBaseControlers.Class.F_Balance.DBObjectFactory();

        protected string pConnect
        {
            get { return DataBaseControlers.LinqDataBaseDataContext.ConnectionString; }
        }

        /// <summary>The captions of the screen's keys, by key.</summary>
        public Dictionary<string, string> KeyCaptions { get; } = new Dictionary<string, string>();

        protected void DefineKeyAdd(ControlType controlType, string key, string caption)
        {
            KeyCaptions[key] = caption;
        }

        protected void SetWhereList(List<LogicalParameters> whereList, params LogicalParameters[] conditions)
        {
            whereList.AddRange(conditions);
        }

        protected void ELSANEX_SLL(Form form)
        {
            form.RightToLeft = RightToLeft.Yes;
            foreach (var container in AllControls(form).Where(c => c is Panel && !(c is TableLayoutPanel)).ToList())
                PlaceFields(container);
        }

        /// <summary>
        /// Places the undocked controls of a panel that its layout leaves all at one spot one after another from the
        /// right, in rows (labels, then fields as wide again); a panel inside is placed and laid out the same way.
        /// </summary>
        protected void PlaceFields(Control container)
        {
            var loose = container.Controls.Cast<Control>().Where(c => c.Dock == DockStyle.None).ToList();
            if (loose.Count < 2 || loose.Select(c => c.Location).Distinct().Count() > 1)
                return;
            int width = Math.Max(container.ClientSize.Width, 560) - 16, x = width, y = 8;
            foreach (var control in loose)
            {
                if (control is Panel)
                    PlaceFields(control);
                int w = control is Label || control is CheckBox ? 110 : control is Panel ? 280 : 170;
                int h = control is Panel ? 30 : 24;
                if (x - w < 6)
                {
                    x = width;
                    y += 32;
                }
                control.SetBounds(x - w - 6, y, w, h);
                x -= w + 6;
            }
            container.MinimumSize = new System.Drawing.Size(0, y + 36);
        }
        // machinery stoppage report, tax invoices list: the bar's standard buttons run the screen's Do methods
        private readonly Dictionary<string, DevComponents.DotNetBar.BubbleButton> tabMenuButtons = new Dictionary<string, DevComponents.DotNetBar.BubbleButton>();

        private DevComponents.DotNetBar.BubbleButton TabMenuButton(string job, string caption)
        {
            DevComponents.DotNetBar.BubbleButton button;
            if (!tabMenuButtons.TryGetValue(job, out button))
                tabMenuButtons[job] = button = new DevComponents.DotNetBar.BubbleButton { Name = "UCButton_" + job, Text = caption, Tooltip = caption, Tag = job };
            return button;
        }

        protected DevComponents.DotNetBar.BubbleButton UCButton_Save { get { return TabMenuButton("Save", "ثبت"); } }
        protected DevComponents.DotNetBar.BubbleButton UCButton_Delete { get { return TabMenuButton("Delete", "حذف"); } }
        protected DevComponents.DotNetBar.BubbleButton UCButton_Add { get { return TabMenuButton("Add", "افزودن"); } }
        protected DevComponents.DotNetBar.BubbleButton UCButton_Edit { get { return TabMenuButton("Edit", "ویرایش"); } }
        protected DevComponents.DotNetBar.BubbleButton UCButton_Search { get { return TabMenuButton("Search", "جستجو"); } }
        protected DevComponents.DotNetBar.BubbleButton UCButton_New { get { return TabMenuButton("New", "جدید"); } }
        protected DevComponents.DotNetBar.BubbleButton UCButton_List { get { return TabMenuButton("List", "لیست"); } }
        protected DevComponents.DotNetBar.BubbleButton UCButton_Exit { get { return TabMenuButton("Exit", "خروج"); } }
        protected DevComponents.DotNetBar.BubbleButton UCButton_Print { get { return TabMenuButton("Print", "چاپ"); } }
        protected DevComponents.DotNetBar.BubbleButton UCButton_PrintSetting { get { return TabMenuButton("PrintSetting", "تنظیمات چاپ"); } }
        protected DevComponents.DotNetBar.BubbleButton UCButton_End { get { return TabMenuButton("End", "انتها"); } }
        protected DevComponents.DotNetBar.BubbleButton UCButton_Home { get { return TabMenuButton("Home", "ابتدا"); } }
        protected DevComponents.DotNetBar.BubbleButton UCButton_Previous { get { return TabMenuButton("Previous", "قبلی"); } }
        protected DevComponents.DotNetBar.BubbleButton UCButton_Next { get { return TabMenuButton("Next", "بعدی"); } }

        /// <summary>Whether the title bar's minimise or maximise button was just clicked: the keys are then left as they are.</summary>
        public bool IsMinimaxClicked { get; set; }

        /// <summary>The screen's method that does the button's job: Do and the job (DoPre for Previous, DoPrint with a preview for Print).</summary>
        private System.Reflection.MethodInfo TabMenuMethod(DevComponents.DotNetBar.BubbleButton button)
        {
            string job = Convert.ToString(button.Tag);
            var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic;
            if (job == "Print")
                return GetType().GetMethod("DoPrint", flags, null, new[] { typeof(bool) }, null);
            return GetType().GetMethod(job == "Previous" ? "DoPre" : "Do" + job, flags, null, Type.EmptyTypes, null);
        }

        private static Keys TabMenuKey(string job)
        {
            switch (job)
            {
                case "Exit": return Keys.Escape;
                case "Home": return Keys.Control | Keys.Home;
                case "End": return Keys.Control | Keys.End;
                case "Search": return Keys.F3;
                case "Print": return Keys.Control | Keys.P;
                case "Add": return Keys.Insert;
                default: return Keys.None;
            }
        }

        private void RunTabMenuButton(DevComponents.DotNetBar.BubbleButton button)
        {
            var method = TabMenuMethod(button);
            if (method != null)
                method.Invoke(this, method.GetParameters().Length == 1 ? new object[] { true } : null);
        }

        /// <summary>Puts on the screen's bar each given standard button whose job the screen does, and binds its key to it.</summary>
        protected void ProccessKey(params DevComponents.DotNetBar.BubbleButton[] buttons)
        {
            var bar = AllControls(this).OfType<Amin8BubbleBar>().FirstOrDefault();
            foreach (var button in buttons)
            {
                if (button == null || TabMenuMethod(button) == null)
                    continue;
                if (bar != null && !bar.Buttons.Contains(button))
                    bar.Buttons.Add(button);
                Keys key = TabMenuKey(Convert.ToString(button.Tag));
                var pressed = button;
                if (key != Keys.None)
                    AddHotkeyParams(button.Text, key, () => { if (pressed.Enabled) RunTabMenuButton(pressed); });
            }
        }

        /// <summary>A standard button of the bar was clicked: the screen does its job.</summary>
        protected void TabMenu_ButtenClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            var button = (e == null ? null : e.Item as DevComponents.DotNetBar.BubbleButton) ?? sender as DevComponents.DotNetBar.BubbleButton;
            if (button != null && button.Enabled)
                RunTabMenuButton(button);
        }

        /// <summary>Offers the bar's add, edit, delete and save buttons to the senior user only.</summary>
        protected void Evaluate()
        {
            UCButton_Add.Enabled = UCButton_Edit.Enabled = UCButton_Delete.Enabled = UCButton_Save.Enabled = CurrentUsers != null && CurrentUsers.IsAdmin;
        }

        /// <summary>The list the screen's grid shows; null before the screen has read its rows.</summary>
        public object Datasource
        {
            get { DataGridView grid = GridHandle; return grid == null ? null : grid.DataSource; }
        }

        /// <summary>The looks of the screens' lists: their background, and the program's font plain and bold.</summary>
        protected System.Drawing.Color BackgroundColorList { get { return System.Drawing.Color.White; } }
        protected System.Drawing.Font SystemFont { get { return Font; } }
        protected System.Drawing.Font RegularFont { get { return new System.Drawing.Font(Font, System.Drawing.FontStyle.Regular); } }
        protected System.Drawing.Font BoldFont { get { return new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold); } }

        /// <summary>Asks the message's question; true when the user turns it down (the caller then stops).</summary>
        protected bool ShowMessage(Elsanex.Menu__Cost.enMessage message)
        {
            if (message == Elsanex.Menu__Cost.enMessage.AccessDenied)
                return UserControls.UCMessageBox.Show(message.GetDescription(), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning) == DialogResult.OK;
            return UserControls.UCMessageBox.Show(message.GetDescription(), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes;
        }

        // whrep: stock price list: the fields its search offers, the current record, the control the focus leaves
        // the grid for, and the key of its DotNetBar controls
        /// <summary>The names of the fields the screen's search offers, in the order added.</summary>
        protected List<string> SearchStack { get; } = new List<string>();

        protected void AddToSearchStack(string fieldName)
        {
            if (!SearchStack.Contains(fieldName))
                SearchStack.Add(fieldName);
        }

        /// <summary>The index of the current row of the screen's grid (-1 with none).</summary>
        protected int CurrentRecordPosition
        {
            get { var grid = ScreenGrid(); return grid == null || grid.CurrentRow == null ? -1 : grid.CurrentRow.Index; }
        }

        /// <summary>The screen's cancel button where it has one (else the screen): the focus goes there to end a grid's edit.</summary>
        protected Control btnCancel
        {
            get { return Controls.Find("btnCancel", true).FirstOrDefault() ?? this; }
        }

        public string LicenseKey { get; set; }

        // whrep: goods tree report: the name a screen is open under, the screen marked to be checked again, the view it lists
        /// <summary>The name the screen is open under in the main window.</summary>
        protected string GetExistFormName(Form screen)
        {
            return screen.Name;
        }

        /// <summary>The name of the screen marked to be checked again (its list holds nothing chosen).</summary>
        public string CheckFormName { get; private set; }

        protected void SetCheckForm(string name)
        {
            CheckFormName = name;
        }

        /// <summary>The name of what the screen lists (the screen's name).</summary>
        protected string ViewName
        {
            get { return Name; }
        }

        // whrep: parent goods finder: the screen's settings under the name it reads them by, its texts, language and help
        public ClsCurrentSetrr pSetrr
        {
            get { return CurrentSetrr; }
        }

        /// <summary>The text in the program's language (its texts are Persian already).</summary>
        protected string Trans(string text)
        {
            return text;
        }

        protected void LocalizeForm()
        {
            ApplyLanguage();
        }

        /// <summary>The topic of the program's help that F1 shows for the screen.</summary>
        public int HelpId { get; private set; }

        protected void SetHelp(int helpId)
        {
            HelpId = helpId;
        }

        // whrep: workflows list: the programs the screen belongs to, its close with a result, the edit it cancels,
        // its order, search and sort, its message line and search panel, its title for exports, its first and current row
        /// <summary>The programs (their ids) the screen belongs to, handed to its user.</summary>
        public string PrgIds { get; set; } = "";

        /// <summary>Closes the screen with the result its caller reads.</summary>
        protected void Quit(DialogResult result)
        {
            DialogResult = result;
            Close();
        }

        /// <summary>Drops the edit under way: the screen browses again.</summary>
        protected void DoCancel()
        {
            formState = FormState.browse;
        }

        /// <summary>The name of the type's property of that name (checked to be there).</summary>
        protected string Name_Prop(Type type, string propertyName)
        {
            var property = type.GetProperty(propertyName);
            if (property == null)
                throw new ArgumentException(type.Name + " has no property " + propertyName);
            return property.Name;
        }

        /// <summary>The order the screen reads its rows in (an orderBy statement), its sort and the text of its search.</summary>
        protected object OrderByStatement { get; set; }
        protected EnsortType ensortType { get; set; }
        protected string SortColumnName { get; set; } = "";
        protected string filterString { get; set; } = "";

        protected string[] hfGetAllColumnNames(Type type)
        {
            return type.GetProperties().Select(p => p.Name).ToArray();
        }

        /// <summary>The screen's message line.</summary>
        protected ScreenMessage UCMessage { get; } = new ScreenMessage();

        /// <summary>The screen's search panel: whether it shows and the condition the user gave in it.</summary>
        protected SearchPanelState UCSearch { get; } = new SearchPanelState();

        /// <summary>The screen's title, with the text given after it, for what it exports.</summary>
        protected string GetLabelText(string text)
        {
            return string.IsNullOrEmpty(text) ? Text : Text + " " + text;
        }

        protected int FirstID { get; set; }
        protected int Current_Row { get; set; }

        public class ScreenMessage
        {
            public string Text { get; set; } = "";

            public void Clear()
            {
                Text = "";
            }

            /// <summary>Shows the text in the program's message box, as a warning for Attention and Warning.</summary>
            public void ShowMessage(MessageType type)
            {
                UserControls.UCMessageBox.Show(Text, "", MessageBoxButtons.OK,
                    type == MessageType.Error ? System.Windows.Forms.MessageBoxIcon.Error
                    : type == MessageType.Information ? System.Windows.Forms.MessageBoxIcon.Information : System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        public class SearchPanelState
        {
            public EnSearch Enmsearch { get; set; } = EnSearch.Show;
            public string CmdWhere { get; set; } = "";
        }

        // whrep: workflow task dialog: its required inputs, its use under the name it sets it by, inputs enabled with the
        // choice they belong to, its errors and their warning, the record it made and its unit of work
        /// <summary>The inputs that must be filled before the record is saved.</summary>
        public Control[] QuestionOnControls { get; set; } = new Control[0];

        public EnSetrr PESetrr
        {
            get { return ESetrr; }
            set { ESetrr = value; }
        }

        /// <summary>Inputs enabled only while the choice (a radio button or check box) they belong to is checked.</summary>
        protected ControlGroups GroupControl { get; } = new ControlGroups();

        /// <summary>What keeps the record from being saved, in the order found.</summary>
        public List<string> Errors { get; } = new List<string>();

        /// <summary>Shows the errors in a warning and clears them for the next try.</summary>
        protected void HasWarning(List<string> errors)
        {
            if (errors.Count == 0)
                return;
            UserControls.UCMessageBox.Show(string.Join(Environment.NewLine, errors), Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            errors.Clear();
        }

        /// <summary>The record the dialog made, for its caller.</summary>
        public object PNewRecord { get; set; }

        private DataManager dataManager;

        /// <summary>The dialog's unit of work on the database.</summary>
        protected DataManager dbm
        {
            get { return dataManager ?? (dataManager = new DataManager()); }
        }

        public class ControlGroups
        {
            public void Add(Control choice, params Control[] members)
            {
                Action follow = () =>
                {
                    bool on = choice is RadioButton ? ((RadioButton)choice).Checked : choice is CheckBox ? ((CheckBox)choice).Checked : choice.Enabled;
                    foreach (Control member in members)
                        member.Enabled = on;
                };
                if (choice is RadioButton)
                    ((RadioButton)choice).CheckedChanged += (s, e) => follow();
                else if (choice is CheckBox)
                    ((CheckBox)choice).CheckedChanged += (s, e) => follow();
                follow();
            }
        }

        // whrep: monetary stock value: a screen made for its ribbon, keys whose hints show in the side panel's slots, the
        // side panel, the screen's title and its popup text, the bar's permissions, a close the screen may refuse
        public Amin8Form(RibbonType ribbon, user pCurrentUser) : this(pCurrentUser)
        {
            Ribbon = ribbon;
        }

        /// <summary>The ribbon (set of bar tabs) the screen was made for.</summary>
        public RibbonType Ribbon { get; }

        /// <summary>Binds the key to the action; its hint shows in the side panel.</summary>
        protected void HotKeyAdd3(Keys key, Action action)
        {
            HotKeyAdd(key, action);
        }

        protected void HotKeyAdd3Second(Keys key, Action action)
        {
            HotKeyAdd(key, action);
        }

        /// <summary>The hints shown in the side panel's slots.</summary>
        public Dictionary<int, FormHotkeyName> HotkeyHints { get; } = new Dictionary<int, FormHotkeyName>();

        protected void HotKeyAdd3CloseReset(int slot, FormHotkeyName hint)
        {
            HotkeyHints[slot] = hint;
        }

        protected void HotKeyAdd3Close(int slot, FormHotkeyName hint)
        {
            HotkeyHints[slot] = hint;
        }

        /// <summary>The screen's side panel (its hints and its open state).</summary>
        protected SidePanel GroupPanel1 { get; } = new SidePanel();

        public string Title_Title
        {
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>The text the screen's title shows in its popup.</summary>
        public string Title_PopupText { get; set; }

        /// <summary>Gives the user's permissions to the bar's buttons (a user who may open the screen may use its bar).</summary>
        protected void Set_MenuPerimission(Amin8BubbleBar bar)
        {
            bar.Enabled = CurrentUser != null;
        }

        /// <summary>While set, the screen refuses to close.</summary>
        public bool Cancel
        {
            get { return cancelClose; }
            set
            {
                if (!cancelCloseHooked)
                {
                    cancelCloseHooked = true;
                    FormClosing += (s, e) => { if (cancelClose) e.Cancel = true; };
                }
                cancelClose = value;
            }
        }

        private bool cancelClose, cancelCloseHooked;

        /// <summary>The name of the screen's method, as the report history keeps it.</summary>
        protected string NameOfExec(string methodName)
        {
            return GetType().Name + "." + methodName;
        }

        public class SidePanel
        {
            public string HotkeyText { get; set; }
            public string idOpenPanel { get; set; }
            public bool IsHidden { get; private set; }

            public void ToggleState()
            {
                IsHidden = !IsHidden;
            }
        }

        // floating-level type picker: the screen's fonts, its grid task, binding, search text and closing
        public System.Drawing.Font Yekan { get; set; }
        public System.Drawing.Font YekanBold { get; set; }
        public System.Drawing.Font ariaBold { get; set; }

        /// <summary>What the screen's grids hand on to it (Enter typed in a grid).</summary>
        protected GridTask task { get { return gridTask ?? (gridTask = new GridTask()); } }
        private GridTask gridTask;

        /// <summary>Makes the grid hand its keys on to the screen's task.</summary>
        protected void DoChangeTask(NewAmin8DataGridView grid)
        {
            grid.RegisterTask(task, GridConfigurationLocations.LocalXML);
        }

        /// <summary>Shows the list's rows in the grid.</summary>
        protected void fetchDg<T>(DataGridView grid, Amin8BindingList<T> list)
        {
            grid.DataSource = list;
        }

        /// <summary>Shows the grids again after their rows changed.</summary>
        protected void DoNotify(bool reload)
        {
            foreach (DataGridView grid in AllControls(this).OfType<DataGridView>())
                grid.Refresh();
        }

        /// <summary>Prints the grid's rows under the title (preview: in the report window first).</summary>
        protected void PrintGrid(DataGridView grid, string title, bool preview)
        {
            DoPrint_DGV(preview, grid);
        }

        /// <summary>Closes the screen with nothing chosen.</summary>
        protected void CancelForm()
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>Whether moving to another row selects it.</summary>
        protected bool isChangeRowSelect;

        /// <summary>The text last searched for through a search label of the screen.</summary>
        public string searchFullName { get; set; }

        // credit standing of accounts: the look the designer gives, the screen's fetch, and its list's columns
        public bool AutoCloseWindow { get; set; }
        public bool AutoSaveToINI { get; set; }
        public bool CanResizeFrm { get; set; }
        public bool DrawMainTitle { get; set; }
        public bool ShowUserAccount { get; set; }
        public bool TabOrded { get; set; }

        /// <summary>How the screen reads its rows; null until the screen has set it up.</summary>
        protected Action Fetch { get; set; }

        /// <summary>The signed-in user, the database connection and the user's key settings.</summary>
        protected ProgramReference ProRefrence
        {
            get { return programReference ?? (programReference = new ProgramReference(CurrentUser, db)); }
        }
        private ProgramReference programReference;

        /// <summary>The checks the screen's keys go through.</summary>
        protected KeySecurity ProSecurtystm { get; } = new KeySecurity();

        public class KeySecurity
        {
            public bool IsNumeric(object value)
            {
                return ClsMain.IsNumeric(value);
            }

            /// <summary>Lets go the key setting read last (nothing is held on a machine of its own).</summary>
            public void ReleaseKey()
            {
            }
        }

        /// <summary>The text as a value of the type of T's property (of its underlying type when nullable).</summary>
        protected static object ConverterStrToEntitiType(string propertyName, string text, Type type)
        {
            Type propertyType = type.GetProperty(propertyName).PropertyType;
            return Convert.ChangeType(text, Nullable.GetUnderlyingType(propertyType) ?? propertyType);
        }

        /// <summary>The columns of a voucher list: none beyond those the row type gives.</summary>
        protected static readonly List<ClsColumnProperties> ClsCol__Sanad = new List<ClsColumnProperties>();

        /// <summary>Shows the list in the grid with a column for each property of T (those given first), and hands the
        /// screen's ColPro__Name fields the column of each property.</summary>
        protected void SetdataGridView<T>(NewAmin8DataGridView grid, Amin8BindingList<T> list, List<ClsColumnProperties> columns)
        {
            grid.AutoGenerateColumns = false;
            foreach (var property in typeof(T).GetProperties())
            {
                var given = columns.FirstOrDefault(c => c.DataPropertyName == property.Name);
                var column = new DataGridViewTextBoxColumn { Name = property.Name, DataPropertyName = property.Name, HeaderText = given != null ? given.HeaderText : ClsMain.GetResourceStr(property.Name) };
                grid.Columns.Add(column);
                grid.AListPropertyName.Add(new KeyValuePair<string, Type>(property.Name, property.PropertyType));
                var field = GetType().GetField("ColPro__" + property.Name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                if (field != null && field.FieldType == typeof(ClsColumnProperties))
                    field.SetValue(this, new ClsColumnProperties(column, property));
            }
            grid.DataSource = list;
        }

        /// <summary>Lets go the list reader of that name that another screen left open; the lists here read their
        /// rows at once and keep no reader open, so there is none to let go.</summary>
        protected void DeleteControler(string name)
        {
        }

        // balance report by floating levels: the chosen rows' count and total, the grid's totals and layout
        /// <summary>The number of rows the user chose, and the total of their row numbers.</summary>
        protected int COUNT;
        protected long selectedRec;

        /// <summary>Moves the grid to the next row, in the same column.</summary>
        protected void DoNext(DataGridView grid)
        {
            if (grid.CurrentCell != null && grid.CurrentCell.RowIndex + 1 < grid.RowCount)
                grid.CurrentCell = grid.Rows[grid.CurrentCell.RowIndex + 1].Cells[grid.CurrentCell.ColumnIndex];
        }

        /// <summary>Keeps the summed columns' totals over the rows the grid shows.</summary>
        protected void setSummarytToCoulmns()
        {
            var grid = _dataGridView as NewFennotro8DataGridView;
            if (grid == null || _ColumnsPropertis == null)
                return;
            foreach (var property in _ColumnsPropertis.Where(p => p.SummaryCall == EnSummaryCall.Sum))
            {
                property.Sum = grid.GridCalc(EnGridSummaryCall.ApplyFilter, property.Name);
                property.SummaryText = property.Sum.ToString("#,0");
            }
        }

        /// <summary>Keeps the user's column widths and order of the screen's grid for the next opening.</summary>
        protected void SaveGirdColumnsWidth(params EnSaveGrid[] what)
        {
            if (_dataGridView == null)
                return;
            foreach (DataGridViewColumn column in _dataGridView.Columns)
            {
                if (what.Contains(EnSaveGrid.GirdColumnsWidth))
                    dgvColumnsWidthSaver[column.Name] = column.Width;
                if (what.Contains(EnSaveGrid.GirdColumnsOrders))
                    dgvColumnsWidthSaver[column.Name + ".order"] = column.DisplayIndex;
            }
        }

        // archive values: a screen opened with its title, and whether it shows, edits or adds its record
        public Amin8Form(user pCurrentUser, string pTitle) : this(pCurrentUser)
        {
            Text = pTitle;
        }

        public processMode ProcessMode { get; set; }

        // customers of a marketer, agents' report: the base-form members those lists use
        /// <summary>Binds a key (and a modifier: ControlKey, ShiftKey, Menu) to the action.</summary>
        protected void DefineKey(Keys key, Action action)
        {
            AddKey(key, action);
        }

        protected void DefineKey(Keys modifier, Keys key, Action action)
        {
            Keys mod = modifier == Keys.ControlKey ? Keys.Control : modifier == Keys.ShiftKey ? Keys.Shift : modifier == Keys.Menu ? Keys.Alt : modifier;
            AddKey(mod | key, action);
        }

        /// <summary>The user and the screen's settings under the names these lists give them.</summary>
        protected user currentUsers
        {
            get { return CurrentUser; }
        }

        private ScreenPrintSetting printSetting;

        protected ScreenPrintSetting esetrrMain
        {
            get { return printSetting ?? (printSetting = new ScreenPrintSetting(this)); }
        }

        /// <summary>The window the screen goes back to when it closes: its owner, else the main window.</summary>
        protected Form BaseParent
        {
            get { return Owner ?? MdiParent ?? (Form)Global.gMainForm ?? this; }
        }

        protected Form MDI_Parent
        {
            get { return MdiParent ?? Global.gMainForm; }
        }

        /// <summary>The action of a bar button's tag: the index of the screen's bound keys, in the order bound.</summary>
        protected Action GetActionByInt(int id, object args)
        {
            return id >= 0 && id < hotkeys.Count ? hotkeys.Values.ElementAt(id) : null;
        }

        private TopCalculator topCalculator;

        /// <summary>The panel at the top of a list that shows the search and its sum; its Clear button drops the search.</summary>
        protected TopCalculator TopCalculatorControl
        {
            get
            {
                if (topCalculator == null)
                {
                    topCalculator = new TopCalculator { Dock = DockStyle.Top };
                    Controls.Add(topCalculator);
                }
                return topCalculator;
            }
        }

        /// <summary>The last day the list's rows are read up to (today).</summary>
        protected DateTime DateTimePickerDateTo { get; set; } = DateTime.Today;

        /// <summary>The floating level the list's rows are at.</summary>
        protected EnLevelAfloat ExpLevel { get; set; }

        /// <summary>The code and the title of what the list is about (the agent's), for its query and report.</summary>
        protected decimal ExpF_Code { get; set; }

        protected string ExpF_Title
        {
            get { return Text; }
        }

        /// <summary>The file a grid's columns (or a tree's) are kept in for this screen: the pattern's {0} is the screen's name.</summary>
        public string GetDgvTemplatePath(string pattern)
        {
            return System.IO.Path.Combine(ScreenPrintSetting.TemplateFolder, string.Format(pattern, Name) + ".dgv.txt");
        }

        public string GetTvTemplatePath(string pattern)
        {
            return System.IO.Path.Combine(ScreenPrintSetting.TemplateFolder, string.Format(pattern, Name) + ".tv.txt");
        }

        /// <summary>Lays the screen's grids' columns as a template file the user picks says.</summary>
        protected void SetGridTemplate_FromFileTxt()
        {
            using (var dialog = new OpenFileDialog { Filter = "Text|*.txt" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                foreach (var grid in AllControls(this).OfType<NewAmin8DataGridView>())
                    grid.GetColumnsByFilePath(dialog.FileName);
            }
        }

        // goods attributes, fish food coefficients: their messages, keys, status and plain SQL
        /// <summary>Shows the text in the program's message box; the answer given.</summary>
        public DialogResult showMessage(string text, MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.Information,
            MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
        {
            return UserControls.UCMessageBox.Show(text, Text, buttons, icon, defaultButton);
        }

        /// <summary>The screen's messages by key (ClsMain.resx), read in the culture ci.</summary>
        protected static readonly System.Resources.ResourceManager rm = new System.Resources.ResourceManager("Elsanex.ClsMain", typeof(ClsMain).Assembly);

        protected System.Globalization.CultureInfo ci
        {
            get { return System.Globalization.CultureInfo.CurrentUICulture; }
        }

        private UserControls.ScreenMessageBox screenMessageBox;

        /// <summary>The screen's message box, which keeps the answer to its last question.</summary>
        protected UserControls.ScreenMessageBox msg
        {
            get { return screenMessageBox ?? (screenMessageBox = new UserControls.ScreenMessageBox()); }
        }

        private FormStatus? status;

        /// <summary>What the screen is doing: what it was opened for (pESetrr) until the screen sets it.</summary>
        public FormStatus Status
        {
            get
            {
                if (status.HasValue)
                    return status.Value;
                switch (pESetrr)
                {
                    case EnSetrr.Edit:
                    case EnSetrr.EditParticular:
                        return FormStatus.Edit;
                    case EnSetrr.Delete:
                    case EnSetrr.DeleteParticular:
                        return FormStatus.Delete;
                    case EnSetrr.ViewOnly:
                    case EnSetrr.Browse:
                    case EnSetrr.Show:
                        return FormStatus.View;
                    default:
                        return FormStatus.New;
                }
            }
            set { status = value; }
        }

        /// <summary>The keys of a screen's input boxes: Enter and Down go on to the next box, Up back to the one before.</summary>
        protected void defineFunctionKey(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                SelectNextControl(ActiveControl, e.KeyCode != Keys.Up, true, true, true);
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>The screen's plain SQL on the program's database.</summary>
        protected DataBaseControlers.DataHelper dataHelper
        {
            get { return DataBaseControlers.DataHelper.Default; }
        }

        /// <summary>Records what the user did on the screen (its title and a link to it); whether it was recorded.</summary>
        protected bool DoEvent(user pUser, EnSetrr setrr, string text, string link)
        {
            if (pUser == null)
                return false;
            pUser.RememberLasrAction(setrr.ToString(), link, setrr.ToString(), Text + " " + text, "");
            return true;
        }

        // imports: a field's keys: Up goes to the field before, Enter or Down to the field after, Escape leaves
        protected void AddKeyEvent(Control control, Action pre, Action next, Action exit)
        {
            control.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Up) pre();
                else if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Down) next();
                else if (e.KeyCode == Keys.Escape) exit();
            };
        }
        // phone book import: the texts of its messages
        protected const string myWaning = "لطفا موارد زیر را بررسی کنید :" + "\r\n";
        protected const string myWaningText = "هشدار";
        protected const string StrSave = "تعداد";
        protected const string myRecord = "رکورد";
        protected const string myPlease = "ذخیره شد";
        protected const string StrHaveNoErrorValidation = "ایرادی در اطلاعات وجود ندارد";

        // sales: the loss/waste report's print of its grid: the team whose column layout the grid keeps, the
        // screen's title, and the columns and sort fields the print offers
        public int ETeam { get; set; }

        /// <summary>The screen's title, as a print heads its pages with it.</summary>
        protected Label lblTitle
        {
            get { return new Label { Text = Text }; }
        }

        /// <summary>Whether every column is offered checked for the print.</summary>
        protected bool AllSelectColumns_Print { get; set; }

        /// <summary>The fields the print may sort on, with their captions.</summary>
        protected System.Collections.Specialized.NameValueCollection SortItems { get; } = new System.Collections.Specialized.NameValueCollection();

        /// <summary>The columns offered for the print: "1,caption" (checked) or "0,caption", joined with ':'.</summary>
        protected string StringPrint_ColumnsSelect { get; set; }

        /// <summary>Binds the key to an action that prints with or without a preview: the key prints at once.</summary>
        public void ColumnKeyDefinition(Keys key, string methodName, string title, Action<bool> action, object tag)
        {
            ColumnKeyDefinition(key, methodName, title, () => action(false), tag);
        }

        // SMS pattern screen: what the user may do, and its record's edit, cancel and exit
        public EnDefaultPermisson EnDefaultPermisson { get; set; }

        /// <summary>The panel of the record's fields opens for editing.</summary>
        protected bool EditSanad(Control fields)
        {
            fields.Enabled = true;
            return true;
        }

        /// <summary>Leaves the screen.</summary>
        protected void ExitSanad()
        {
            Close();
        }

        /// <summary>Drops the record being entered: the screen closes without saving it.</summary>
        protected void CancelSanad()
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>The screen's look-up boxes are wired by its designer; nothing more is needed here.</summary>
        protected void EvaluateControl_Enter_LookUp(Control screen)
        {
        }

        // estimated vs actual by floating levels: the totals of the screen's grid, by the kind of their column
        /// <summary>The totals (count or sum) of the grid's columns that Utility.CalculateGridSummary worked out last.</summary>
        public Dictionary<EnColumnType, decimal> GridSummaries { get; } = new Dictionary<EnColumnType, decimal>();
        protected decimal SumTedadBudjeh { get { return GridSummary(EnColumnType.TedadBudjeh); } }
        protected decimal SumRealPrice { get { return GridSummary(EnColumnType.RealPrice); } }

        protected decimal GridSummary(EnColumnType column)
        {
            decimal value;
            return GridSummaries.TryGetValue(column, out value) ? value : 0;
        }

        /// <summary>The caption, kind and source of a summed column, as the screen's settings name it.</summary>
        protected string GetROSN(string caption, string kind, string source)
        {
            return caption + " / " + kind + " / " + source;
        }

        /// <summary>The index of the column of the screen's grids that shows that kind of value (bound to the property of
        /// its name); -1 where there is none.</summary>
        protected int ViewGridColumnIndex(EnColumnType column)
        {
            var found = ScreenGrids(this).SelectMany(g => g.Columns.Cast<DataGridViewColumn>())
                .FirstOrDefault(c => c.DataPropertyName == column.ToString() || c.Name == column.ToString());
            return found == null ? -1 : found.Index;
        }

        private static IEnumerable<DataGridView> ScreenGrids(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is DataGridView)
                    yield return (DataGridView)control;
                foreach (var grid in ScreenGrids(control))
                    yield return grid;
            }
        }

        // shareholders' purchases
        /// <summary>The screen's caption on its tab in the main window.</summary>
        public string TabText { get; set; }

        /// <summary>The use the screen was opened for, as its caller gave it (ESetrr is settled from it).</summary>
        protected EnSetrr existSetrr;

        /// <summary>Keys a screen holds back to send before it opens a dialog.</summary>
        protected List<SendKeys_Class> ListSendKey = new List<SendKeys_Class>();

        /// <summary>The caption of the screen's messages: its title.</summary>
        protected string SetMessage => Text;

        /// <summary>Shows an error with the screen's caption; code is the message's number, shown after it.</summary>
        protected void ShowMessage(Exception error, string caption, string code)
        {
            UserControls.UCMessageBox.Show(error.Message + " (" + code + ")", caption, MessageBoxButtons.OK);
        }

        // w3: item value card: the folder a report's text files are written to (the user's program data folder)
        protected static string BaseAppPath
        {
            get { return System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Elsanex", "Reports"); }
        }

        // order payment: the screen's settings and database, and its numbered messages
        private ConfigProvider curConfig;

        /// <summary>The settings the screen reads (its database, shortcuts, number format, card terminal).</summary>
        protected ConfigProvider CurConfig
        {
            get { return curConfig ?? (curConfig = new ConfigProvider()); }
        }

        /// <summary>The database the screen's data classes reach (its connection string).</summary>
        protected string ConProject { get; set; }

        /// <summary>Sets what the screen was opened for, its user and its database.</summary>
        protected void DoCallInitialilzeSystems(EnSetrr pESetrr, user pCurrentUser)
        {
            this.pESetrr = pESetrr;
            CurrentUser = pCurrentUser;
            ConProject = CurConfig.GetDataBase;
        }

        private static readonly Dictionary<int, string> numberedMessages = new Dictionary<int, string>
        {
            { 176, "برای این چک عملیات ثبت شده است و تغییر نمی کند." },
            { 177, "این کار را تنها مدیر می تواند انجام دهد." },
            { 178, "مبلغ چک باید بیشتر از صفر باشد." },
            { 179, "ثبت انجام نشد." },
            { 181, "ردیف های فاکتور حذف شده است." },
            { 184, "مبلغ کل فاکتور با مبالغ پرداخت برابر نیست." },
            { 187, "چکی با این شماره برای این سفارش ثبت شده است." },
            { 445, "مبلغ تخفیف از مبلغ قابل تخفیف بیشتر است." },
            { 568, "این فاکتور پیش از این تسویه و بسته شده است." },
            { 569, "جمع مبالغ پرداخت با مبلغ فاکتور برابر نیست." },
        };

        /// <summary>Shows the message of that number (its text, and the number in the caption).</summary>
        protected DialogResult DoShowMessage(int code, MessageBoxButtons buttons, MessageBoxIcon icon = MessageBoxIcon.Information,
            MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
        {
            string text;
            return DoShowMessage(numberedMessages.TryGetValue(code, out text) ? text : "پیام " + code, code, buttons, icon, defaultButton);
        }

        /// <summary>Shows the text as the message of that number.</summary>
        protected DialogResult DoShowMessage(string text, int code, MessageBoxButtons buttons, MessageBoxIcon icon = MessageBoxIcon.Information,
            MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
        {
            return UserControls.UCMessageBox.Show(text, Text + " (" + code + ")", buttons, icon, defaultButton);
        }

        // multi-page report window: a screen opened for a use, by a user, with its title
        public Amin8Form(EnSetrr pESetrr, user pCurrentUser, string pTitle) : this(pESetrr, pCurrentUser)
        {
            Text = pTitle;
        }

        // the program's logo and the faces of its paging buttons (blank placeholders)
        public static System.Drawing.Image Amin8Log => new System.Drawing.Bitmap(32, 32);
        public static System.Drawing.Image buton_search => new System.Drawing.Bitmap(35, 35);
        public static System.Drawing.Image Btn_Previcious => new System.Drawing.Bitmap(35, 35);
        public static System.Drawing.Image Btn_Next => new System.Drawing.Bitmap(35, 35);

        // invoice types: the screen's user and use under their field names, its role, its texts and its local tables
        protected user m_CurrentUser { get { return CurrentUser; } set { CurrentUser = value; } }

        protected EnSetrr m_ESetrr { get { return ESetrr; } set { ESetrr = value; } }

        /// <summary>The screen's role: the code its grids' saved column settings are kept under.</summary>
        public FormsRoles FRole { get; set; }

        /// <summary>The screen's texts (ClsMain.resx) and its right-to-left layout.</summary>
        protected UserControls.ScreenLanguage CS { get; } = new UserControls.ScreenLanguage();

        /// <summary>Reads the program's local tables (DataBase.AminDataSet) anew from the database.</summary>
        protected void SyncDataBase()
        {
            DataBase.sync_Amin8Entities(DataBase.AccessToDataBase.Select);
        }

        /// <summary>Gives the controls, and the bar's buttons as tooltips, the texts stored under their names.</summary>
        protected void CSSetControlsLanguage(Control.ControlCollection controls, Amin8BubbleBar bar)
        {
            foreach (var control in controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c))))
                if (ClsMain.GetResourceStr(control.Name) != control.Name)
                    control.Text = ClsMain.GetResourceStr(control.Name);
            foreach (DevComponents.DotNetBar.BubbleBarTab tab in bar.Tabs)
                foreach (DevComponents.DotNetBar.BubbleButton button in tab.Buttons)
                    if (ClsMain.GetResourceStr(button.Name) != button.Name)
                        button.Tooltip = ClsMain.GetResourceStr(button.Name);
        }

        // shareholders' list: the kind of screen, its grid's columns from a table's description, the columns its keys
        // name, the hashtags its search offers and the search on its grid
        /// <summary>The kind of screen this is, as the screen sets it.</summary>
        public FormTypeID CurrentForm { get; set; }

        protected DataGridViewColumn Key_Add { get; set; }
        protected DataGridViewColumn Key_Contact { get; set; }
        protected DataGridViewColumn Key_SellerName { get; set; }
        protected DataGridViewColumn Key_Description { get; set; }

        /// <summary>Adds to the grid a read-only column for each field that the table's description lists (the table of
        /// that name in the data set: FieldName, Caption); the grid's rows then carry their item (Tag) and their number.</summary>
        protected void fillTablecolumns(DataGridView grid, System.Data.DataSet baseTables, enTableName table, EnSetrr setrr)
        {
            foreach (System.Data.DataRow field in baseTables.Tables[table.ToString()].Rows)
                grid.Columns.Add(new DataGridViewTextBoxColumn { Name = (string)field["FieldName"], DataPropertyName = (string)field["FieldName"], HeaderText = (string)field["Caption"], ReadOnly = true });
            grid.RowTemplate = new NewDataGridViewRow();
            grid.DataBindingComplete += (s, e) =>
            {
                foreach (DataGridViewRow row in grid.Rows)
                {
                    row.Tag = row.DataBoundItem;
                    if (grid.Columns.Contains(FieldNameGrid.RowNumber))
                        row.Cells[FieldNameGrid.RowNumber].Value = row.Index + 1;
                }
            };
        }

        /// <summary>The columns the screen's search offers, in order.</summary>
        protected List<HashTag> Hashtags { get; } = new List<HashTag>();

        /// <summary>The hashtag chosen to search by (the first one until another is chosen).</summary>
        protected HashTagComboBox btnHashTagSearch { get; } = new HashTagComboBox();

        /// <summary>Offers the given columns to search by, from the search button: text columns by a part of their
        /// text, the others by their value.</summary>
        protected void SetComboHashTags(DevComponents.DotNetBar.ButtonItem searchButton, List<DataGridViewColumn> columns, List<System.Data.SqlDbType> types)
        {
            Hashtags.Clear();
            for (int i = 0; i < columns.Count; i++)
                if (columns[i] != null)
                    Hashtags.Add(new HashTag(columns[i].DataPropertyName, columns[i].HeaderText,
                        types[i] == System.Data.SqlDbType.NVarChar || types[i] == System.Data.SqlDbType.VarChar ? FilterOperand.Contains : FilterOperand.Equal));
            btnHashTagSearch.Items.Clear();
            btnHashTagSearch.Items.AddRange(Hashtags.ToArray());
            if (Hashtags.Count > 0)
                btnHashTagSearch.SelectedItem = Hashtags[0];
            if (searchButton != null)
                searchButton.Tooltip = string.Join(" ", Hashtags);
        }

        /// <summary>Shows only the grid's rows whose item the filter keeps (all of them where there is none), and
        /// tells on the label what was searched for.</summary>
        protected void SearchGridBase<T>(string text, string columnName, DataGridView grid, FilterOperand operand, IEnumerable<string> columns,
            System.Linq.Expressions.Expression<Func<T, bool>> filter, Control label)
        {
            var keep = filter == null ? null : filter.Compile();
            grid.CurrentCell = null;
            foreach (DataGridViewRow row in grid.Rows)
                row.Visible = keep == null || (row.DataBoundItem is T && keep((T)row.DataBoundItem));
            label.Text = string.Format(Amin8Common.PublicResources[(int)PublicResourceName.FilterBasedText], text);
        }

        /// <summary>Selects that many rows of the grid from its current row on.</summary>
        protected void SelectRow(DataGridView grid, int count)
        {
            if (grid.CurrentRow == null)
                return;
            grid.ClearSelection();
            for (int i = grid.CurrentRow.Index; i < grid.Rows.Count && i < grid.CurrentRow.Index + count; i++)
                grid.Rows[i].Selected = true;
        }

        // fishery/slaughter loss report: the screen's keys, each with the title its key help shows (el.Add(key, action, title))
        public ScreenKeyList el => screenKeyList ?? (screenKeyList = new ScreenKeyList(this));
        private ScreenKeyList screenKeyList;

        /// <summary>The screen's shortcut keys: each key runs its action, under its title.</summary>
        public class ScreenKeyList
        {
            private readonly Amin8Form form;

            public ScreenKeyList(Amin8Form form) { this.form = form; }

            public void Add(Keys key, Action action, string title) { form.AddHotkeyParams(title, key, action); }
        }

        /// <summary>The table an export of the screen's grids to Excel fills, named after the screen.</summary>
        public System.Data.DataTable dataTableToExcel() { return new System.Data.DataTable(Name); }

        // stone serial stock: the user, the screen's number and name under the names that list gives them, and its printout
        public user UsersPropertyCurrent { get => CurrentUser; set => CurrentUser = value; }
        public int id { get => FormCode; set => FormCode = value; }
        public string name => Name;

        /// <summary>Whether the screen's combo columns offer adding a value (a list offers none).</summary>
        public bool IsComboForInsert { get; set; }

        /// <summary>Loads the screen's rows as it does when it opens, without showing it, and hands its list to the printout.</summary>
        public void printExType(AppFormUtilities printout)
        {
            OnLoad(EventArgs.Empty);
            OnShown(EventArgs.Empty);
            printout.Take(ScreenGrids(this).FirstOrDefault());
        }

        // tax invoices list (govtax): the browse screens' access, settings, row filter, printing and questions
        /// <summary>Whether the current user may do that on the screen of that name (Utilities.AllowToAccess).</summary>
        protected bool AllowToAccess(string formName, EnSetrr right)
        {
            return CurrentUsers != null && Utilities.AllowToAccess.Allow(CurrentUsers.UsName, formName, formName, right, CurrentUsers.AccessTools);
        }

        /// <summary>Lays the screen's grid out as its column settings say (its ClsColumnProperties fields).</summary>
        public void LoadConfigurables()
        {
            if (GridHandle != null)
                SetCols(GridHandle);
        }

        /// <summary>Shows only the rows of the screen's grid list that meet the row filter ("ID=5", "name='x' or ...").</summary>
        protected void BrowsListBinding(string filter)
        {
            object list = GridHandle == null ? null : GridHandle.DataSource;
            var rowFilter = list == null ? null : list.GetType().GetMethod("RowFilter", new[] { typeof(string) });
            if (rowFilter != null)
                rowFilter.Invoke(list, new object[] { filter });
        }

        /// <summary>The print of the screen's list, titled as the screen.</summary>
        protected UserControls.PrintDataSearchCti GetPrint()
        {
            return new UserControls.PrintDataSearchCti(Text);
        }

        /// <summary>Gives the printed columns the widths they have on the screen's grid.</summary>
        protected void GetReportPageItemsWidth(object sender, UserControls.PrintDataSearchCti.ItemsWidthEventArgs e)
        {
            if (GridHandle != null)
                foreach (DataGridViewColumn column in GridHandle.Columns)
                    if (e.Widths.ContainsKey(column.HeaderText))
                        e.Widths[column.HeaderText] = column.Visible ? column.Width : 0;
        }

        /// <summary>Asks the question with the text given after it.</summary>
        protected DialogResult ShowMessage(Elsanex.Menu__Cost.enMessage message, string text)
        {
            return UserControls.UCMessageBox.Show(text, message.GetDescription(), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
    }

    /// <summary>Keys held back to be sent to the active control before a dialog opens.</summary>
    public class SendKeys_Class
    {
        public SendKeys_Class(string keys) { Keys = keys; }

        public string Keys { get; }

        public void SendKey_Table()
        {
            if (!string.IsNullOrEmpty(Keys)) SendKeys.SendWait(Keys);
        }
    }

    /// <summary>A list's print settings: the copies printed, the folder the reports are mailed from, and its screen.</summary>
    public class ScreenPrintSetting
    {
        public ScreenPrintSetting(Amin8Form screen)
        {
            Screen = screen;
        }

        public Amin8Form Screen { get; private set; }

        public int TedadChapBargeha { get; set; } = 1;

        public static string TemplateFolder
        {
            get { return System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Elsanex", "Templates"); }
        }

        public string GetDirectoryMailRoot()
        {
            string folder = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Elsanex", "Mail");
            System.IO.Directory.CreateDirectory(folder);
            return folder;
        }
    }

    /// <summary>The search panel at the top of a list: the search and its sum, and the button that clears them.</summary>
    public class TopCalculator : Panel
    {
        public TopCalculator()
        {
            Height = 26;
            ClearButton = new Button { Text = "پاک کردن", Dock = DockStyle.Left, Width = 80 };
            Controls.Add(ClearButton);
        }

        public Button ClearButton { get; private set; }
    }

    /// <summary>Lays a screen out for the program's language: right to left for Persian and Arabic.</summary>
    public class LangControl
    {
        private readonly Form screen;

        public LangControl(Form screen)
        {
            this.screen = screen;
        }

        public void ChangeCtlFont(EnSetrr pESetrr)
        {
            bool rtl = Utilities.Language.CurrentLanguage != "انگلیسی";
            screen.RightToLeft = rtl ? RightToLeft.Yes : RightToLeft.No;
        }
    }

    /// <summary>A printer invoices are printed on: its network address.</summary>
    public class PrinterSetting
    {
        public string IPAddressPrt1 { get; set; }
        public int PortPrinter1 { get; set; }
    }

    public enum EnCustomeVersion { Default }

    /// <summary>The column a list's search looks in.</summary>
    public class ColumnSearchState
    {
        public string ColumnToSearch { get; set; }
    }

    /// <summary>What the user did, written to the program's trace.</summary>
    public class ActionLog
    {
        public void AddLog(string text, EnLogCategory category)
        {
            System.Diagnostics.Trace.WriteLine(DateTime.Now.ToString("s") + " " + category + ": " + text);
        }
    }

    /// <summary>A screen's texts by key: the program's string of that key.</summary>
    public class ScreenTexts
    {
        public string this[string key]
        {
            get { return ClsMain.GetResourceStr(key); }
        }
    }

    /// <summary>Actions bound to a key of a screen: each one added runs on that key.</summary>
    public class KeyActions
    {
        private readonly Amin8Form screen;
        private readonly Keys key;

        public KeyActions(Amin8Form screen, Keys key)
        {
            this.screen = screen;
            this.key = key;
        }

        public void Add(Action action)
        {
            screen.AddHotkeyParams(key.ToString(), key, action);
        }
    }

    /// <summary>How the grid's columns take their widths.</summary>
    public enum Grid_columns_Width
    {
        Auto,
        Fixed
    }

    /// <summary>The columns a screen gives its grid, and the grid laid out from them over the rows' properties.</summary>
    public class GridNavigator
    {
        public List<ClsColumnProperties> GridColumns { get; } = new List<ClsColumnProperties>();

        private Grid_columns_Width widths = Grid_columns_Width.Fixed;

        public void SetColumnWidth(Grid_columns_Width width)
        {
            widths = width;
        }

        /// <summary>Gives the grid the screen's columns, in order (only those, none made from the rows' properties).</summary>
        public void GetGridWithNavigation(DataGridView grid, List<System.Reflection.PropertyInfo> properties, bool editable, bool addRows,
            string allRowsText, object search, object sort, object filter)
        {
            grid.AutoGenerateColumns = false;
            grid.Columns.Clear();
            grid.ReadOnly = !editable;
            grid.AllowUserToAddRows = addRows;
            foreach (ClsColumnProperties column in GridColumns)
            {
                DataGridViewColumn gridColumn = column.Column;
                if (widths == Grid_columns_Width.Auto)
                    gridColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                grid.Columns.Add(gridColumn);
            }
        }

        // goods movement without warehouse
        private DataGridView grid;

        /// <summary>Gives the grid the screen's columns over the rows' properties (the colours and the list code are the
        /// original grid's looks, not kept).</summary>
        public void CreateGrid(DataGridView grid, List<System.Reflection.PropertyInfo> properties, bool editable, bool addRows, string allRowsText,
            List<int> colorColumns, List<System.Drawing.Color> backColors, List<System.Drawing.Color> foreColors, object listCode)
        {
            this.grid = grid;
            GetGridWithNavigation(grid, properties, editable, addRows, allRowsText, null, null, null);
        }

        /// <summary>Shows the grid made last with its rows.</summary>
        public void EditGridShow()
        {
            if (grid != null)
                grid.Refresh();
        }

        /// <summary>The search the navigator keeps for the grid of that name (it keeps none: null).</summary>
        public SearchedByState NewGetData(string propertyName, string text, FilterOperand operand, string key, string gridName, string title, object access)
        {
            return null;
        }
    }

    /// <summary>Prints a screen's grid on the express route: its rows under the document's title in the report window.</summary>
    public class Amin8Printer
    {
        private readonly Amin8Form screen;

        public Amin8Printer(Amin8Form screen)
        {
            this.screen = screen;
        }

        public void PrintExpress(string title)
        {
            var report = new Stubs.Reports.PlainReport { Title = title };
            DataGridView grid = screen.GridHandle;
            if (grid != null && grid.DataSource != null)
                report.AddData(screen.Name, grid.DataSource);
            report.CreateWindow().Show();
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

        /// <summary>The state the screen is in (Add, Edit, View, ...).</summary>
        public FormState FormState
        {
            get { return pFormState; }
            set { pFormState = value; }
        }

        /// <summary>Shows the title bar's icon at the small (16 pixel) size.</summary>
        public bool SmallIcon
        {
            get { return smallIcon; }
            set
            {
                smallIcon = value;
                if (value && Icon != null)
                    Icon = new System.Drawing.Icon(Icon, 16, 16);
            }
        }
        private bool smallIcon;

        /// <summary>True while the screen runs inside another job, which does the registering itself.</summary>
        public bool IsRunning { get; set; }

        /// <summary>What the user may do on this screen.</summary>
        public List<ModeControl> AccessMod
        {
            get { return accessMod ?? (accessMod = Enum.GetValues(typeof(ModeControl)).Cast<ModeControl>().ToList()); }
        }
        private List<ModeControl> accessMod;

        /// <summary>The screen's database context under the name the CRM screens use.</summary>
        public LinqDataBaseDataContext TblDB
        {
            get { return db; }
            set { db = value; }
        }

        /// <summary>The screen's keys: the one that registers, the one that cancels, and the others listed.</summary>
        public FormKeys objKey
        {
            get { return formKeys; }
        }
        private readonly FormKeys formKeys = new FormKeys();

        public FormKeys K
        {
            get { return formKeys; }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            DelegateCallDel action;
            if (keyActions.TryGetValue((AmKeys)keyData, out action))
            {
                action();
                return true;
            }
            if (keyData == formKeys.Ent.Key && formKeys.Ent.Key != Keys.None && AcceptButton != null)
            {
                AcceptButton.PerformClick();
                return true;
            }
            if (IsTransferEnabled && MovesFocus(keyData))
                return true;
            if (keyData == formKeys.CancelKeyInfo.Key && formKeys.CancelKeyInfo.Key != Keys.None && CancelButton != null)
            {
                CancelButton.PerformClick();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>Shows the message for the kind of error, with the field it is about when given.</summary>
        public DialogResult ShowMessageBox(EnMessageInfo info, string field = "")
        {
            string text;
            switch (info)
            {
                case EnMessageInfo.NotEmpty: text = "مقدار نباید خالی باشد"; break;
                case EnMessageInfo.RepeatError: text = "این مورد تکراری است"; break;
                case EnMessageInfo.UnsuccessfullConnectivity: text = "ارتباط برقرار نشد"; break;
                default: text = info.ToString(); break;
            }
            return UserControls.UCMessageBox.Show(string.IsNullOrEmpty(field) ? text : field + ": " + text, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>Writes the changes of the screen's database context; false, with the error shown, when that fails.</summary>
        protected bool SaveData()
        {
            try
            {
                db.SubmitChanges();
                return true;
            }
            catch (Exception ex)
            {
                ShowError(ex);
                return false;
            }
        }

        /// <summary>The user who works with the screen.</summary>
        public user CurUser
        {
            get { return CurrentUser; }
            set { CurrentUser = value; }
        }

        /// <summary>The screen itself, as the screens name it.</summary>
        public Fennotro8Form frm
        {
            get { return this; }
        }

        /// <summary>Shows the screen's errors.</summary>
        public clsError objErrore { get; set; }

        /// <summary>Reads the program's settings.</summary>
        public clsGenerally objGenerally { get; } = new clsGenerally();

        /// <summary>Sets what the screen is opened for and who works in it.</summary>
        public void SetrrInitialize(EnSetrr pESetrr, user pCurrentUser)
        {
            this.pESetrr = pESetrr;
            CurrentUser = pCurrentUser;
        }

        private readonly Dictionary<AmKeys, DelegateCallDel> keyActions = new Dictionary<AmKeys, DelegateCallDel>();

        /// <summary>The actions the screen's keys run.</summary>
        public Dictionary<AmKeys, DelegateCallDel> KeyActions
        {
            get { return keyActions; }
        }

        /// <summary>Where the help of the screen is called from and which of its titles it shows.</summary>
        public HelpParameters HelpParams { get; } = new HelpParameters();

        public class HelpParameters
        {
            public int IntCallSource { get; set; }
            public int IntTitle { get; set; }
        }

        /// <summary>The state of the screen's list: whether its rows take edits, whether its search fields are shown.</summary>
        public ListState CBindingSource { get; } = new ListState();

        public class ListState
        {
            public bool StatuesForEdit { get; set; }
            public bool GroupSettingIsVisible { get; set; }
        }

        /// <summary>The texts the screen's bar shows for its commands.</summary>
        public MessageBar FMessageBar { get; } = new MessageBar();

        public class MessageBar
        {
            public string MessageForDoSort { get; set; } = "مرتب سازی";
            public string MessageForDoSearch { get; set; } = "جستجو";
        }

        /// <summary>The search fields: the column, the comparison and the text searched for.</summary>
        public ComboBox cmbColl { get; } = new ComboBox { Name = "cmbColl", DropDownStyle = ComboBoxStyle.DropDownList };
        public ComboBox cmbOps { get; } = new ComboBox { Name = "cmbOps", DropDownStyle = ComboBoxStyle.DropDownList };
        public TextBox txtSrc { get; } = new TextBox { Name = "txtSrc" };

        /// <summary>The caption the screen's prints carry.</summary>
        public string MyCaption
        {
            get { return Text; }
        }

        /// <summary>Whether the screen may close: a screen whose rows take no edits always may.</summary>
        public bool ThisCanExit()
        {
            return !CBindingSource.StatuesForEdit || Validate();
        }

        /// <summary>The database the screen reaches with its own SQL.</summary>
        public DataBaseAccess DBAccess { get; set; }

        /// <summary>Whether keys move the focus between the screen's fields (each key by its own switch below).</summary>
        public bool IsTransferEnabled { get; set; }

        /// <summary>Enter moves to the next field.</summary>
        public bool IsEnterEnable { get; set; }

        /// <summary>Down arrow moves to the next field (not out of a grid or a list, which use it themselves).</summary>
        public bool IsArrowDownEnable { get; set; }

        /// <summary>Up arrow moves to the previous field (not out of a grid or a list).</summary>
        public bool IsArrowUpEnable { get; set; }

        private bool MovesFocus(Keys keyData)
        {
            Control active = ActiveControl;
            while (active is ContainerControl container && container.ActiveControl != null)
                active = container.ActiveControl;
            bool ownArrows = active is DataGridView || active is ComboBox || active is ListBox
                || (active is TextBoxBase box && box.Multiline);
            bool forward;
            if (keyData == Keys.Enter && IsEnterEnable && !(active is DataGridView) && !(active is ButtonBase))
                forward = true;
            else if (keyData == Keys.Down && IsArrowDownEnable && !ownArrows)
                forward = true;
            else if (keyData == Keys.Up && IsArrowUpEnable && !ownArrows)
                forward = false;
            else
                return false;
            return SelectNextControl(active ?? this, forward, true, true, true);
        }

        /// <summary>Whether the value is given (not null or blank) and equals the expected one.</summary>
        protected static bool IsValidNZ(string value, string expected)
        {
            return !string.IsNullOrWhiteSpace(value) && value == expected;
        }

        // cost screens
        /// <summary>The sums under the screen's grid, written in mylblInfo.</summary>
        protected readonly ClsSummaryLabel mySummarylaObject = new ClsSummaryLabel();

        private Label infoLabel;

        /// <summary>The label at the foot of the screen that the sums under the grid are written in.</summary>
        protected Label mylblInfo
        {
            get
            {
                if (infoLabel == null)
                {
                    infoLabel = new Label { Name = "mylblInfo", Dock = DockStyle.Bottom, Height = 24, RightToLeft = RightToLeft.Yes };
                    Controls.Add(infoLabel);
                }
                return infoLabel;
            }
        }

        /// <summary>The pages printed without a preview.</summary>
        protected int cc;

        /// <summary>The name of the control that had the focus before the current one.</summary>
        public string PreviousControlName { get; set; }

        private clsShowMessage showMessage;

        /// <summary>The screen's messages, shown over it.</summary>
        protected clsShowMessage objShowMessage
        {
            get { return showMessage ?? (showMessage = new clsShowMessage(this)); }
        }

        /// <summary>The screen's record navigator, when it has one of its own.</summary>
        protected UserControls.UCBindingNavigator navigator1;

        private readonly Dictionary<UserControls.ADataChangingEvents, List<Control>> enabledChanges = new Dictionary<UserControls.ADataChangingEvents, List<Control>>();

        /// <summary>Registers a control that is disabled while the event's change is under way (the data being changed).</summary>
        protected void AddEnabledChanges(UserControls.ADataChangingEvents changing, Control control)
        {
            if (control == null)
                return;
            if (!enabledChanges.ContainsKey(changing))
                enabledChanges[changing] = new List<Control>();
            enabledChanges[changing].Add(control);
        }
    
        /// <summary>The state the screen is in, under the name the SMS screens use.</summary>
        protected FormState formstate
        {
            get { return pFormState; }
            set { pFormState = value; }
        }

        /// <summary>Runs when the screen enters a state (a screen that needs more overrides it).</summary>
        protected virtual void AfterEnter()
        {
        }

        /// <summary>Runs when the screen has left a state.</summary>
        protected virtual void AfterExit()
        {
        }

        /// <summary>Sets the screen's boxes for its state: read-only while it only shows a record.</summary>
        protected void LoadControl()
        {
            foreach (var box in AllControls(this).OfType<TextBoxBase>())
                box.ReadOnly = formstate == FormState.Show;
        }

        /// <summary>Empties the screen's boxes for the next entry.</summary>
        protected void ClearControl()
        {
            ClearControl(Controls);
        }

        /// <summary>Tells the user the database refused the change.</summary>
        protected void OnError(Exception ex)
        {
            ShowError(ex);
        }

        /// <summary>Logs a record added (newRecord) or removed (oldRecord) by the screen's user.</summary>
        protected void InserLog(string newRecord, string oldRecord, LinqDataBaseDataContext pdb)
        {
            System.Diagnostics.Trace.WriteLine(DateTime.Now.ToString("s") + " " + Name + " "
                + (newRecord != null ? "insert " + newRecord : "delete " + oldRecord));
        }

        /// <summary>Shows a message, naming the fields it is about after it.</summary>
        protected DialogResult AmsgBox(string text, MessageBoxIcon icon, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton, params string[] fields)
        {
            if (fields.Length > 0)
                text += ": " + string.Join("، ", fields);
            return MessageBox.Show(this, text, Text, buttons, icon, defaultButton);
        }

        /// <summary>The default buttons of AmsgBox.</summary>
        protected static class DefaultButtons
        {
            public const MessageBoxDefaultButton Button1 = MessageBoxDefaultButton.Button1;
            public const MessageBoxDefaultButton Button2 = MessageBoxDefaultButton.Button2;
        }

        /// <summary>The name of the button that Enter presses on the screens opened from now on ("" for none).</summary>
        public static string AcceptButtonDefault { get; private set; } = "";

        public static void AcceptButtonDefaultChanged(string buttonName)
        {
            AcceptButtonDefault = buttonName ?? "";
        }

        /// <summary>Brings the screen to the front, with the focus.</summary>
        protected void GoToGUI()
        {
            BringToFront();
            Activate();
        }

        /// <summary>Whether the search of the list runs; the screen turns it on with its keys.</summary>
        protected bool Line1 { get; set; }

        /// <summary>Sorts a grid's column by the texts of its cells, in the order of the user's language.</summary>
        protected System.Collections.IComparer StrCompGrid { get; } = StringComparer.CurrentCulture;

        // ---- the key table, the held-key guard and the open-form count of the cost coding screen ----
        protected KeyDown xKeyDown;

        public readonly TimerKeyDownHandler Handle_Timer_KeyDown = new TimerKeyDownHandler();

        /// <summary>The number of the program's open windows, the main window included.</summary>
        protected int Count_OpenForm
        {
            get { return Application.OpenForms.Count; }
        }

        // cost: sales by city: the time a report took to load, and the report the screen shows
        /// <summary>Times the screen's loading of its report.</summary>
        protected readonly System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();

        /// <summary>How long the screen's report took to load (the stopwatch's time when SetTime was last called).</summary>
        public TimeSpan LoadTime { get; private set; }

        protected void SetTime()
        {
            LoadTime = sw.Elapsed;
        }

        /// <summary>
        /// A maximized window in the main window already fills it, so it is docked no more (docking it as well sends
        /// Mono's layout round without end).
        /// </summary>
        public override DockStyle Dock
        {
            get { return base.Dock; }
            set
            {
                if (IsMdiChild && WindowState == FormWindowState.Maximized)
                    return;
                base.Dock = value;
            }
        }

        /// <summary>A window docked before the main window maximized it is docked no more either.</summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            if (IsMdiChild && WindowState == FormWindowState.Maximized && base.Dock != DockStyle.None)
                base.Dock = DockStyle.None;
            base.OnSizeChanged(e);
        }

        /// <summary>The report the screen shows, as its print takes it.</summary>
        protected readonly ShownReport bindingBg = new ShownReport();

        public class ShownReport
        {
            public EnSetrr Kind { get; private set; }
            public string Title { get; private set; }
            public string Filter { get; private set; }
            public string Detail { get; private set; }

            /// <summary>Takes the report's kind, its title, the filter its rows are shown by and a detail line.</summary>
            public void DisplayReport(EnSetrr kind, string title, string filter, string detail)
            {
                Kind = kind;
                Title = title;
                Filter = filter;
                Detail = detail;
            }
        }

        /// <summary>Whether the screen's user is the senior user (the administrator), who may add, edit and delete here.</summary>
        protected bool ArshadKade
        {
            get { return objCurrentUsers != null && objCurrentUsers.IsAdmin; }
        }

        /// <summary>Gives the screen's grids the program's look.</summary>
        protected void SetStyle()
        {
            var controls = new Stack<Control>(Controls.Cast<Control>());
            while (controls.Count > 0)
            {
                Control c = controls.Pop();
                if (c is DataGridView)
                    Elsanex.clsCommon.SetStyleDataGridView((DataGridView)c);
                foreach (Control child in c.Controls)
                    controls.Push(child);
            }
        }

        /// <summary>Whether the screen binds its action keys also when it is opened only to look (the second and third view modes).</summary>
        public bool View2DefineActionKey { get; set; }
        public bool View3DefineActionKey { get; set; }

        /// <summary>The line of detail the screen gives under its figures (a note on what they leave out).</summary>
        public string Text_Detailes { get; set; }
    }

    /// <summary>The icons DoMessage shows.</summary>
    public enum MesgBoxIcon
    {
        Warning = MessageBoxIcon.Warning,
        Error = MessageBoxIcon.Error,
        Information = MessageBoxIcon.Information,
    }

    /// <summary>A screen's grid settings: the one it reads now.</summary>
    public class FormGrids
    {
        public Settings_Grid Setting { get; set; }

        /// <summary>The screen whose grids these are.</summary>
        public Form Owner { get; set; }

        private DataGridView Grid
        {
            get
            {
                var controls = new Stack<Control>(Owner == null ? new Control[0] : Owner.Controls.Cast<Control>().ToArray());
                while (controls.Count > 0)
                {
                    Control c = controls.Pop();
                    if (c is DataGridView)
                        return (DataGridView)c;
                    foreach (Control child in c.Controls)
                        controls.Push(child);
                }
                return null;
            }
        }

        /// <summary>Makes the row whose cell of the column holds the code the current row.</summary>
        public void SelectCurrentRowByCode(string column, object code)
        {
            DataGridView grid = Grid;
            if (grid == null || !grid.Columns.Contains(column))
                return;
            foreach (DataGridViewRow row in grid.Rows)
                if (Convert.ToString(row.Cells[column].Value) == Convert.ToString(code))
                {
                    grid.CurrentCell = row.Cells[column].Visible ? row.Cells[column] : row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                    row.Selected = true;
                    return;
                }
        }

        /// <summary>Makes the last row the current row.</summary>
        public void SelectEnd()
        {
            Select(g => g.Rows.Count - 1);
        }

        /// <summary>Makes the first row the current row.</summary>
        public void SelectHome()
        {
            Select(g => 0);
        }

        private void Select(Func<DataGridView, int> row)
        {
            DataGridView grid = Grid;
            if (grid == null || grid.Rows.Count == 0)
                return;
            int column = grid.CurrentCell != null ? grid.CurrentCell.ColumnIndex : grid.Columns.GetFirstColumn(DataGridViewElementStates.Visible).Index;
            grid.CurrentCell = grid.Rows[row(grid)].Cells[column];
        }
    }

    public enum enLanguage
    {
        fa,
        en,
    }

    /// <summary>A screen's user and opening mode, and the keys of its bar's buttons.</summary>
    public class ScreenSetting : PublicVariablesMethods.Settings
    {
        public user curUser { get; set; }

        public EnSetrr ESetrr { get; private set; }

        public void SetSetting(EnSetrr pESetrr)
        {
            ESetrr = pESetrr;
        }

        public Keys KEnd = Keys.End, KHome = Keys.Home, KSort = Keys.F6, KFind = Keys.F3, KExit = Keys.Escape;
        public Keys AltEnd = Keys.Control, AltHome = Keys.Control, AltSort = Keys.None, AltFind = Keys.None, AltExit = Keys.None;

        public Keys KPrint = Keys.P, KPrintWithOutPreview = Keys.O, KSelect = Keys.Space, KSelectAll = Keys.A, KUnSelectAll = Keys.U;
        public Keys AltPrint = Keys.Control, AltPrintWithOutPreview = Keys.Control, AltSelect = Keys.None, AltSelectAll = Keys.Control, AltUnSelectAll = Keys.Control;
    }

    /// <summary>What an add/edit screen's operation keys do.</summary>
    public class IDBtnOperation
    {
        public Action PropBtnExit { get; set; }
        public Action PropBtnSave { get; set; }
        public Action PropBtnCancel { get; set; }
        public EventHandler PropBtnEdit { get; set; }
        public EventHandler PropBtnDelete { get; set; }
    }

    /// <summary>The kind of a message to the user: a notice, a warning or an error.</summary>
    public enum InformationPrompt { Information, Yellow, Error }

    /// <summary>The program's settings the screens share.</summary>
    public class PublicVariablesMethods
    {
        public class Settings
        {
            /// <summary>Whether the print button shows the preview first (the other print button then prints straight).</summary>
            public bool AltPrnPrev { get; set; } = true;
        }
    }

    /// <summary>The date (Shamsi, of the site) and currency a screen's prices are for.</summary>
    public class BaseConfig
    {
        public string DateSite { get; set; } = PersianDate.TodayString;
        public string Curr { get; set; } = "ریال";
    }
}
