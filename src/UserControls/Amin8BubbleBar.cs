using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Elsanex
{
    /// <summary>
    /// The bar of buttons at the foot of a screen. A key runs the action bound to it by DefineKey, else
    /// the shown button bound to it: by the button's ShortcutKeys or Shortcut, or by a Tag or Name that
    /// is the key's name (such as "F6"). The screen's Amin8Form passes it the keys it does not take.
    /// </summary>
    public class Amin8BubbleBar : BubbleBar, IKeyButtons
    {
        private readonly Dictionary<Keys, Action> keys = new Dictionary<Keys, Action>();

        public Amin8BubbleBar()
        {
            RightToLeft = RightToLeft.Yes;
        }

        /// <summary>The buttons of the shown tab (a first tab is made when the bar has none).</summary>
        public ItemCollection<BubbleButton> Buttons
        {
            get
            {
                BubbleBarTab tab = SelectedTab;
                if (tab == null)
                {
                    tab = new BubbleBarTab();
                    Tabs.Add(tab);
                }
                return tab.Buttons;
            }
        }

        public ItemCollection<BubbleButton> Items
        {
            get { return Buttons; }
        }

        /// <summary>The print button of the bar, by its name.</summary>
        public BubbleButton btnPrint
        {
            get { return OwnButton("btnPrint"); }
        }

        public bool TitleVisible { get; set; }

        public bool ThemeAware { get; set; }

        public bool ContainerControlProcessDialogKey { get; set; }

        public ItemCollection<BubbleButton> ListButton
        {
            get { return Buttons; }
        }

        public void PerformClickItem(BaseItem item)
        {
            if (item != null)
                item.PerformClick();
        }

        /// <summary>Moves the focus to the button of that name.</summary>
        public void SelectItem(string name)
        {
            BubbleButton button = Buttons[name];
            if (button != null)
                button.Focus();
        }

        /// <summary>The number of buttons of the tab that are shown.</summary>
        public int CountUserVisibleButton(BubbleBarTab tab)
        {
            int count = 0;
            foreach (BubbleButton button in tab.Buttons)
                if (button.Visible)
                    count++;
            return count;
        }

        /// <summary>Whether the button is the bar's button of that name.</summary>
        public bool ContainsButton(BaseItem button, string name)
        {
            return button != null && string.Equals(button.Name, name, StringComparison.OrdinalIgnoreCase);
        }

        public void DefineKey(Keys key, Action action)
        {
            keys[key] = action;
        }

        /// <summary>Shows each button's key after its tooltip.</summary>
        public void ShowKeyShortCut()
        {
            foreach (BubbleButton button in Buttons)
            {
                Keys key = KeyOf(button);
                if (key != Keys.None && (button.Tooltip == null || !button.Tooltip.Contains("(")))
                    button.Tooltip = (button.Tooltip ?? button.Text) + " (" + key + ")";
            }
        }

        public bool PerformKey(Keys key)
        {
            Action action;
            if (keys.TryGetValue(key, out action) && action != null)
            {
                action();
                return true;
            }
            BubbleBarTab tab = SelectedTab;
            if (tab == null || !Enabled)
                return false;
            foreach (BubbleButton button in tab.Buttons)
            {
                if (button.Visible && button.Enabled && KeyOf(button) == key)
                {
                    button.PerformClick();
                    return true;
                }
            }
            return false;
        }

        /// <summary>The key bound to the button, or None.</summary>
        public static Keys KeyOf(BubbleButton button)
        {
            if (button.ShortcutKeys != Keys.None)
                return button.ShortcutKeys;
            Keys key;
            if (button.Shortcut != eShortcut.None && TryParseKey(button.Shortcut.ToString(), out key))
                return key;
            if (TryParseKey(Convert.ToString(button.Tag), out key) || TryParseKey(button.Name, out key))
                return key;
            return Keys.None;
        }

        /// <summary>Reads names such as "F6", "ShiftF8", "CtrlP" or "Esc" as keys.</summary>
        public static bool TryParseKey(string name, out Keys key)
        {
            key = Keys.None;
            if (string.IsNullOrEmpty(name))
                return false;
            Keys modifiers = Keys.None;
            foreach (var prefix in new[] { new KeyValuePair<string, Keys>("Ctrl", Keys.Control), new KeyValuePair<string, Keys>("Shift", Keys.Shift), new KeyValuePair<string, Keys>("Alt", Keys.Alt) })
            {
                if (name.StartsWith(prefix.Key, StringComparison.Ordinal) && name.Length > prefix.Key.Length)
                {
                    modifiers |= prefix.Value;
                    name = name.Substring(prefix.Key.Length);
                }
            }
            if (name == "Esc")
                name = "Escape";
            Keys k;
            if (name.Length < 2 || !Enum.TryParse(name, false, out k) || !(k >= Keys.F1 && k <= Keys.F12 || k == Keys.Escape || k == Keys.Enter || modifiers != Keys.None))
                return false;
            key = k | modifiers;
            return true;
        }

        /// <summary>Whether the select button hands the clicked row back to the caller.</summary>
        public bool SelectOnClick { get; set; }

        /// <summary>Whether the close button also hands the selected rows back.</summary>
        public bool ShowCloseButton { get; set; }

        /// <summary>Lets the form see the keys before the grid, and shows each button's key after its tooltip.</summary>
        public void SetShortKeys(Form form, DataGridView grid)
        {
            form.KeyPreview = true;
            ShowKeyShortCut();
        }
    
        public bool Animated { get; set; }
        public int AnimationSpeed { get; set; }
        public bool BubbleTabItemsCenterline { get; set; }
        public int ButtonWidth { get; set; }
        public string Caption { get; set; }
        public bool CommandButton { get; set; }
        public Size DefaultImageSize { get; set; }
        public Font DockTabFont { get; set; }
        public bool DragDropSupport { get; set; }
        public bool EnableItemHotTracking { get; set; }
        public bool ExpandFill { get; set; }
        public bool ExpandOnClick { get; set; }
        public bool FadeEffect { get; set; }
        public Color FadeOverlayColor2 { get; set; }
        public int FirstItemIndex { get; set; }
        public bool FocusCuesEnabled { get; set; }
        public bool FullRowSelect { get; set; }
        public bool HidePrintPreview { get; set; }
        public int ImageIndex { get; set; }
        public Color ImageTransparentColor { get; set; }
        public Size ImageUpdateSize { get; set; }
        public int Indent { get; set; }
        public string ItemGroup { get; set; }
        public int ItemPadding { get; set; }
        public int ItemWidth { get; set; }
        public bool ListenForNavigation { get; set; }
        public bool NeedReinit { get; set; }
        public int RecentlyUsedSize { get; set; }
        public bool ResizeButtonsOnDpiChange { get; set; }
        public bool Selectable { get; set; }
        public DevComponents.DotNetBar.eSizeMode SizeMode { get; set; }
        public bool StartButtonVisible { get; set; }
        public bool Stretch { get; set; }
        public Font TabFont { get; set; }
        public int TabSpacing { get; set; }
        public string TitleText { get; set; }
        public int TooltipDuration { get; set; }
        public string p_CommandName { get; set; }

        // marketer reports
        /// <summary>The command the bar's screen runs under, and the permission the bar's buttons are checked against.</summary>
        public string g_CommandName { get; set; }
        public object PermissionTag { get; set; }

        /// <summary>The bar whose tabs and settings the screens reach: this bar itself.</summary>
        public Amin8BubbleBar BarParent { get { return this; } }

        /// <summary>Each button without an icon shows its tooltip as its text.</summary>
        public void ShowIcone()
        {
            foreach (BubbleButton button in Buttons)
                if (button.Image == null && string.IsNullOrEmpty(button.Text))
                    button.Text = button.Tooltip;
        }

        /// <summary>The buttons that move over, edit, delete or print the grid's rows are enabled when the
        /// grid holds more than <paramref name="minimumRows"/> rows and the screen allows them.</summary>
        public void SetItemsStatusOfNavigationBar(System.Windows.Forms.DataGridView grid, int minimumRows, bool enabled)
        {
            bool on = enabled && grid != null && grid.Rows.Count > minimumRows;
            foreach (BubbleButton button in Buttons)
                if (button.Name == BubbleButton.BtnHome || button.Name == BubbleButton.BtnEnd || button.Name == BubbleButton.BtnEdit
                    || button.Name == BubbleButton.BtnDelete || button.Name == "btnPrint")
                    button.Enabled = on;
        }

        /// <summary>The bar's buttons, as the actions it offers.</summary>
        public ItemCollection<BubbleButton> BarActions
        {
            get { return Buttons; }
        }

        /// <summary>The colour schemes the bar is drawn in.</summary>
        public List<Color> Colors { get; } = new List<Color>();

        /// <summary>The button last clicked, as SelectRelatedTab records it.</summary>
        public BaseItem SelectedButton { get; private set; }

        /// <summary>Shows the tab that holds the button and records the button as the one selected.</summary>
        public void SelectRelatedTab(BaseItem button)
        {
            SelectedButton = button;
            foreach (BubbleBarTab tab in Tabs)
                if (tab.Buttons.Contains(button as BubbleButton))
                    SelectedTab = tab;
        }

        /// <summary>The name of the tab the bar shows.</summary>
        public string BarTab
        {
            get { return SelectedTab == null ? "" : SelectedTab.Name; }
            set
            {
                foreach (BubbleBarTab tab in Tabs)
                    if (tab.Name == value)
                        SelectedTab = tab;
            }
        }

        /// <summary>Readies the bar's tool tabs as the screen opens: the first tab is shown unless one is.</summary>
        public void IntialTabsBarTools()
        {
            if (SelectedTab == null && Tabs.Count > 0)
                SelectedTab = Tabs[0];
        }

        /// <summary>The images the bar's buttons take theirs from.</summary>
        public ImageList ImageList { get; set; }

        /// <summary>Enables the buttons the task allows: browsing allows them all; adding and editing leave out
        /// delete; deleting leaves out add and edit.</summary>
        public void EvaluatePermission(Amin8Form.clsEnumTask task)
        {
            foreach (BubbleButton button in Buttons)
                button.Enabled = task == Amin8Form.clsEnumTask.enBrowse
                    || (task == Amin8Form.clsEnumTask.enAdd || task == Amin8Form.clsEnumTask.enEdit ? button.Name != BubbleButton.BtnDelete
                        : button.Name != BubbleButton.BtnAdd && button.Name != BubbleButton.BtnEdit);
        }

        /// <summary>Shows the panel and focuses its control at that place.</summary>
        public void DoShowAndFocus(Control panel, int index)
        {
            panel.Visible = true;
            if (index >= 0 && index < panel.Controls.Count)
                panel.Controls[index].Focus();
        }

        /// <summary>Hides the panel and focuses the bar's button at that place.</summary>
        public void DoHideAndFocus(Control panel, int index)
        {
            panel.Visible = false;
            if (index >= 0 && index < Buttons.Count)
                Buttons[index].Focus();
        }

        /// <summary>Closes the screen of the bar.</summary>
        public void DoExit(Form form)
        {
            form.Close();
        }

        /// <summary>Lets the bar's keys work while the control has the focus.</summary>
        public void AddControlButtons(Control control)
        {
            control.KeyDown += (s, e) => e.Handled = e.Handled || PerformKey(e.KeyData);
        }

        /// <summary>The standard button that was clicked, by its name (btnOk, btnPrint, ...); None for another.</summary>
        public Amin8BubbleButtons GetButton(ClickEventArgs e)
        {
            Amin8BubbleButtons button;
            string name = e.ButtonName ?? "";
            return Enum.TryParse(name.StartsWith("btn") ? name.Substring(3) : name, true, out button) ? button : Amin8BubbleButtons.None;
        }

        /// <summary>The bar's tabs, under the name some screens use.</summary>
        public ItemCollection<BubbleBarTab> BubbleBarTabs
        {
            get { return Tabs; }
        }

        /// <summary>Whether the screen's data is loaded for printing, so a print need not fetch it again.</summary>
        public bool PrintBool { get; set; }

        /// <summary>Marks the screen's data as loaded for printing (true) or to be fetched again (false).</summary>
        public void ChangePrintButtun(bool printed)
        {
            PrintBool = printed;
        }

        /// <summary>The designer's settings of the bar: tabs sized to their buttons, focus, place at the screen's foot, the tab marked.</summary>
        public bool AutoSizeTab { get; set; }
        public bool Focusable { get; set; }
        public bool isbottom { get; set; }
        public System.Drawing.Point TabSelected { get; set; }

        /// <summary>Sets the bar's buttons for the screen's state (its view state: every button usable).</summary>
        public Amin8BubbleBar SetUpBubbleBarButtons
        {
            get { return this; }
        }

        public void PrepareGUI_FormatViewState()
        {
            foreach (BubbleBarTab tab in Tabs)
                foreach (BubbleButton button in tab.Buttons)
                    button.Enabled = true;
        }

        /// <summary>Raised after ButtonClick when a button is clicked: the bar's selected item changes to it.</summary>
        public event ClickEventHandler SelectedItemChanged;

        protected override void OnButtonClick(ClickEventArgs e)
        {
            base.OnButtonClick(e);
            lastClicked = e.Item as BubbleButton ?? lastClicked;
            SelectedItemChanged?.Invoke(e.Item, e);
        }

        /// <summary>The tabs of the description picker's lists: supervisor (third tab), period (fourth), final (fifth).</summary>
        public BubbleBarTab BubbleBarTab_Nazer { get { return Tabs.Count > 2 ? Tabs[2] : null; } }
        public BubbleBarTab BubbleBarTab_Modat { get { return Tabs.Count > 3 ? Tabs[3] : null; } }
        public BubbleBarTab BubbleBarTab_Ghat { get { return Tabs.Count > 4 ? Tabs[4] : null; } }

        /// <summary>Shows the bar for a screen opened in that mode.</summary>
        public void DoShow(Utilities.EnSetrr mode)
        {
            Visible = true;
        }

        /// <summary>Whether the buttons show their tooltips.</summary>
        public bool Tooltips { get; set; } = true;

        /// <summary>The bar's print, preview and exit buttons, by their names.</summary>
        public BubbleButton btnprint { get { return Buttons["btnprint"]; } }
        public BubbleButton btnPrivew { get { return Buttons["btnPrivew"]; } }
        public BubbleButton btnExit { get { return OwnButton("btnExit"); } }

        // the designer's looks of the payroll lists' bar: kept as set
        public Color BubbleColor { get; set; }
        public Color BubbleHoverTextColor { get; set; }
        public BubbleButton DefaultBubbleButton { get; set; }
        public BubbleBarTab DefaultTab { get; set; }
        public bool ReverseMouseWheel { get; set; }
        [ThreadStatic] private static List<ClsMethodPropertiesCollection> definedTabs;

        /// <summary>A group of actions under the main (print) tab that the screen being loaded defines.</summary>
        public static ClsMethodPropertiesCollection AddMainTab(string name, string title)
        {
            return Define(new ClsMethodPropertiesCollection(name, title));
        }

        /// <summary>A group of actions under one of the standard tabs (view, edit).</summary>
        public static ClsMethodPropertiesCollection AddRTab(DataBaseControlers.general.clsDefaultRibbonTab tab)
        {
            return Define(new ClsMethodPropertiesCollection(tab.ToString(), tab.ToString()));
        }

        private static ClsMethodPropertiesCollection Define(ClsMethodPropertiesCollection group)
        {
            (definedTabs ?? (definedTabs = new List<ClsMethodPropertiesCollection>())).Add(group);
            return group;
        }

        /// <summary>Drops the actions defined that no bar took (a screen without a bar).</summary>
        public static void ForgetDefinedTabs()
        {
            if (definedTabs != null)
                definedTabs.Clear();
        }

        /// <summary>The groups of actions shown on this bar.</summary>
        public List<ClsMethodPropertiesCollection> MethodGroups { get; } = new List<ClsMethodPropertiesCollection>();

        /// <summary>
        /// Shows the actions the screen has defined since (AddMainTab/AddRTab) as buttons of the bar's first tab,
        /// each button keeping its action in its Tag and its key in ShortcutKeys.
        /// </summary>
        public void ResetControlState()
        {
            if (definedTabs == null || definedTabs.Count == 0)
                return;
            if (Tabs.Count == 0)
                Tabs.Add(new BubbleBarTab());
            BubbleBarTab tab = Tabs[0];
            foreach (ClsMethodPropertiesCollection group in definedTabs)
            {
                MethodGroups.Add(group);
                foreach (ClsMethodProperties action in group)
                {
                    var button = new BubbleButton
                    {
                        Name = action.MethodName,
                        Text = action.Text,
                        Tooltip = action.Shortcut == Keys.None ? action.Text : action.Text + " (" + action.Shortcut + ")",
                        Image = action.Image,
                        ShortcutKeys = action.Shortcut,
                        Tag = action,
                    };
                    action.Button = button;
                    tab.Buttons.Add(button);
                }
            }
            definedTabs.Clear();
            // A bar the screen laid out without a size takes the height (or width) of its buttons.
            if (Dock == DockStyle.Top || Dock == DockStyle.Bottom)
                Height = Math.Max(Height, 64);
            else if (Dock == DockStyle.Left || Dock == DockStyle.Right)
                Width = Math.Max(Width, 96);
        }

        /// <summary>The button clicked last, which the repeat key clicks again (a button of no bar before any click).</summary>
        public BubbleButton ClickBubbleBarButton
        {
            get { return lastClicked ?? new BubbleButton(); }
        }

        private BubbleButton lastClicked;

        /// <summary>Puts the button on the bar (its first tab) where it is not yet; its place there.</summary>
        public void DefineKey(ref int index, BubbleButton button)
        {
            if (Tabs.Count == 0)
                Tabs.Add(new BubbleBarTab());
            BubbleBarTab tab = Tabs[0];
            foreach (BubbleBarTab t in Tabs)
                if (t.Buttons.Contains(button))
                    tab = t;
            if (!tab.Buttons.Contains(button))
                tab.Buttons.Add(button);
            index = tab.Buttons.IndexOf(button);
        }

        /// <summary>The menu button: lists the bar's other buttons; choosing one clicks it.</summary>
        public void useMenuClick(ClickEventArgs e)
        {
            var menu = new ContextMenuStrip { RightToLeft = RightToLeft.Yes };
            foreach (BubbleBarTab tab in Tabs)
                foreach (BubbleButton button in tab.Buttons)
                    if (button != e.Item)
                    {
                        BubbleButton target = button;
                        menu.Items.Add(target.Text, null, (s, a) => target.PerformClick());
                    }
            menu.Show(this, PointToClient(Cursor.Position));
        }

        // consumption price discrepancy report: the button shown as the one chosen
        private BaseItem selectedItem;

        /// <summary>The bar's background for the result of the last request (none: the plain background).</summary>
        public void Task_SetSecondBackGround(enResultDynamic result)
        {
            BackColor = result == enResultDynamic.Error ? Color.MistyRose : result == enResultDynamic.Success ? Color.Honeydew : SystemColors.Control;
        }

        public BaseItem SelectedItem
        {
            get { return selectedItem; }
            set
            {
                selectedItem = value;
                foreach (BubbleButton button in Buttons)
                    button.Checked = button == value;
            }
        }

        // shareholders: the bar's standard buttons as a screen's designer names them
        public DevComponents.DotNetBar.ButtonItem CButtonAdd, CButtonCart, CButtonDelete, CButtonDesc, CButtonEdit, CButtonEnd, CButtonExit, CButtonFilter1, CButtonFilter2, CButtonHome, CButtonInfo, CButtonPrevious, CButtonPrint, CButtonPrintPreview, CButtonRefresh, CButtonSave, CButtonSearch, CButtonSort, CButtonZoomIn, CButtonZoomOut;

        private static readonly Dictionary<string, string> CButtonCaptions = new Dictionary<string, string>
        {
            { "CButtonAdd", "افزودن" }, { "CButtonCart", "سبد" }, { "CButtonDelete", "حذف" }, { "CButtonDesc", "شرح" }, { "CButtonEdit", "ویرایش" },
            { "CButtonEnd", "آخرین" }, { "CButtonExit", "خروج" }, { "CButtonFilter1", "فیلتر ۱" }, { "CButtonFilter2", "فیلتر ۲" }, { "CButtonHome", "اولین" },
            { "CButtonInfo", "مشاهده" }, { "CButtonPrevious", "قبلی" }, { "CButtonPrint", "چاپ" }, { "CButtonPrintPreview", "پیش نمایش" },
            { "CButtonRefresh", "بازخوانی" }, { "CButtonSave", "ذخیره" }, { "CButtonSearch", "جستجو" }, { "CButtonSort", "مرتب سازی" },
            { "CButtonZoomIn", "بزرگنمایی" }, { "CButtonZoomOut", "کوچک نمایی" },
        };

        /// <summary>The standard buttons its screen's designer set (CButton...), shown on the bar's first tab under their
        /// names when that tab has no buttons of its own.</summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            BubbleBarTab tab = Tabs.Count > 0 ? Tabs[0] : null;
            if (tab == null || tab.Buttons.Count > 0)
                return;
            foreach (var field in typeof(Amin8BubbleBar).GetFields())
            {
                var item = CButtonCaptions.ContainsKey(field.Name) ? field.GetValue(this) as DevComponents.DotNetBar.ButtonItem : null;
                if (item != null)
                    tab.Buttons.Add(new BubbleButton { Name = item.Name, Text = CButtonCaptions[field.Name] });
            }
        }

        // ---- the bar's own buttons by their names (a designer adds them to the bar), the bound property, the operations ----
        private readonly Dictionary<string, BubbleButton> ownButtons = new Dictionary<string, BubbleButton>();

        /// <summary>The bar's button of that name: the one it shows, else its own, made once.</summary>
        private BubbleButton OwnButton(string name)
        {
            BubbleButton button = Buttons[name];
            if (button == null && !ownButtons.TryGetValue(name, out button))
                ownButtons[name] = button = new BubbleButton { Name = name };
            return button;
        }

        public BubbleButton btnHome { get { return OwnButton("btnHome"); } }
        public BubbleButton btnEnd { get { return OwnButton("btnEnd"); } }
        public BubbleButton btnNext { get { return OwnButton("btnNext"); } }
        public BubbleButton btnPrevious { get { return OwnButton("btnPrevious"); } }
        public BubbleButton btnAdd { get { return OwnButton("btnAdd"); } }
        public BubbleButton btnEdit { get { return OwnButton("btnEdit"); } }
        public BubbleButton btnDelete { get { return OwnButton("btnDelete"); } }
        public BubbleButton btnRefresh { get { return OwnButton("btnRefresh"); } }
        public BubbleButton btnSort { get { return OwnButton("btnSort"); } }
        public BubbleButton btnSearch { get { return OwnButton("btnSearch"); } }
        public BubbleButton btnImport { get { return OwnButton("btnImport"); } }
        public BubbleButton btnExport { get { return OwnButton("btnExport"); } }
        public BubbleButton btnPreview { get { return OwnButton("btnPreview"); } }
        public BubbleButton btnClose { get { return OwnButton("btnClose"); } }

        /// <summary>The name of the property the bar's screen lists.</summary>
        public string PropertyName { get; set; }

        /// <summary>Puts the buttons in the state of the operation: after an edit is cancelled (or none began) the
        /// list's buttons work and none of an edit's.</summary>
        public void ApplyOperation(BubbleBarOperations operation)
        {
            foreach (BubbleButton button in Buttons)
                button.Enabled = true;
        }

        // marketers' visiting schedules
        /// <summary>The title of the visitor screen the bar belongs to.</summary>
        public string VisitorStatusName { get; set; }

        // parameter lists: the bar's animation and the width its buttons take
        public System.Windows.Forms.AnimationFrames AnimationFrames { get; set; }

        public int ControlsWidth
        {
            get
            {
                int width = 0;
                foreach (Control control in Controls)
                    if (control.Visible)
                        width += control.Width + control.Margin.Horizontal;
                return width;
            }
        }

        /// <summary>How often the screen reloads its rows by itself; -1: it searches again at each key typed.</summary>
        public int RefreshTime { get; set; }

        // invoices between two numbers: the designer's settings of the bar, kept as set (the panel it stands by, its
        // colour's red and green parts, whether it works on its own, its items' margin, whether tooltips show)
        public Control ExTab { get; set; }
        public int Red { get; set; }
        public int Green { get; set; }
        public bool IsIndependent { get; set; }
        public Padding ItemMargin { get; set; }
        public bool ShowToolTips { get; set; }

        /// <summary>The bar's tabs, under the name the import screens use.</summary>
        public ItemCollection<BubbleBarTab> TabItems
        {
            get { return Tabs; }
        }

        /// <summary>A click on a button of the bar, under the name the import screens use.</summary>
        public event ClickEventHandler BubbleBarButtonClick
        {
            add { ButtonClick += value; }
            remove { ButtonClick -= value; }
        }

        /// <summary>The buttons of all the bar's tabs.</summary>
        public IEnumerable<BubbleButton> ButtonItems
        {
            get
            {
                var buttons = new List<BubbleButton>();
                foreach (BubbleBarTab tab in Tabs)
                    foreach (BubbleButton button in tab.Buttons)
                        buttons.Add(button);
                return buttons;
            }
        }

        /// <summary>Opens the bar's buttons as a menu at that point of the bar (Ctrl+M); choosing one clicks it.</summary>
        public void Popup(Point location)
        {
            var menu = new ContextMenuStrip { RightToLeft = RightToLeft.Yes };
            foreach (BubbleButton button in ButtonItems)
            {
                BubbleButton target = button;
                menu.Items.Add(target.Text, null, (s, a) => target.PerformClick());
            }
            menu.Show(this, location);
        }

        // whrep: parent goods finder: the screen's use and user, the tab of the screen's own buttons, and its standard
        // buttons added by kind (caption, tooltip, key, image), each with its kind in its Tag
        public Utilities.EnSetrr pSetrr { get; set; }
        public DataBaseControlers.user pCurrentUsers { get; set; }
        public BubbleBarTab BubbleBarTab { get; set; }

        /// <summary>Lays the bar out for the program's language (its captions are Persian).</summary>
        public void LocalizeString()
        {
            RightToLeft = RightToLeft.Yes;
        }

        public BubbleButton AddButtonSearch(string text, string tooltip, long key, Image image, bool visible, bool enabled) { return AddButtonOf(Utilities.Enum_ButtonType.Search, text, tooltip, key, image, visible, enabled); }
        public BubbleButton AddButtonSelect(string text, string tooltip, long key, Image image, bool visible, bool enabled) { return AddButtonOf(Utilities.Enum_ButtonType.Select, text, tooltip, key, image, visible, enabled); }
        public BubbleButton AddButtonOk(string text, string tooltip, long key, Image image, bool visible, bool enabled) { return AddButtonOf(Utilities.Enum_ButtonType.Ok, text, tooltip, key, image, visible, enabled); }
        public BubbleButton AddButtonPrint(string text, string tooltip, long key, Image image, bool visible, bool enabled) { return AddButtonOf(Utilities.Enum_ButtonType.PrintWithShow, text, tooltip, key, image, visible, enabled); }
        public BubbleButton AddButtonPrintWithOutShow(string text, string tooltip, long key, Image image, bool visible, bool enabled) { return AddButtonOf(Utilities.Enum_ButtonType.PrintWithOutShow, text, tooltip, key, image, visible, enabled); }
        public BubbleButton AddButtonHome(string text, string tooltip, long key, Image image, bool visible, bool enabled) { return AddButtonOf(Utilities.Enum_ButtonType.Home, text, tooltip, key, image, visible, enabled); }
        public BubbleButton AddButtonEnd(string text, string tooltip, long key, Image image, bool visible, bool enabled) { return AddButtonOf(Utilities.Enum_ButtonType.End, text, tooltip, key, image, visible, enabled); }
        public BubbleButton AddButtonSort(string text, string tooltip, long key, Image image, bool visible, bool enabled) { return AddButtonOf(Utilities.Enum_ButtonType.Sort, text, tooltip, key, image, visible, enabled); }
        public BubbleButton AddButtonRefresh(string text, string tooltip, long key, Image image, bool visible, bool enabled) { return AddButtonOf(Utilities.Enum_ButtonType.RefreshData, text, tooltip, key, image, visible, enabled); }
        public BubbleButton AddButtonSelectAll(string text, string tooltip, long key, Image image, bool visible, bool enabled) { return AddButtonOf(Utilities.Enum_ButtonType.SelectAll, text, tooltip, key, image, visible, enabled); }
        public BubbleButton AddButtonUnSelectAll(string text, string tooltip, long key, Image image, bool visible, bool enabled) { return AddButtonOf(Utilities.Enum_ButtonType.UnSelectAll, text, tooltip, key, image, visible, enabled); }
        public BubbleButton AddButtonExit(string text, string tooltip, long key, Image image, bool visible, bool enabled) { return AddButtonOf(Utilities.Enum_ButtonType.Exit, text, tooltip, key, image, visible, enabled); }

        private BubbleBarTab standardButtonsTab;

        /// <summary>Adds the button to the tab of the standard buttons (made, and shown, with the first one); its key clicks it.</summary>
        private BubbleButton AddButtonOf(Utilities.Enum_ButtonType type, string text, string tooltip, long key, Image image, bool visible, bool enabled)
        {
            if (standardButtonsTab == null)
            {
                standardButtonsTab = new BubbleBarTab { Name = "tabStandardButtons" };
                Tabs.Add(standardButtonsTab);
                SelectedTab = standardButtonsTab;
            }
            var button = new BubbleButton { Name = "btn" + type, Text = text, Tooltip = tooltip, Image = image, Visible = visible, Enabled = enabled, Tag = type };
            standardButtonsTab.Buttons.Add(button);
            DefineKey((Keys)key, () => button.PerformClick());
            return button;
        }

        /// <summary>Whether the click is on one of the standard buttons the screen added by kind.</summary>
        public bool IsSource(ClickEventArgs e)
        {
            return e.Item != null && e.Item.Tag is Utilities.Enum_ButtonType;
        }

        public Utilities.Enum_ButtonType GetButtonType(ClickEventArgs e)
        {
            return (Utilities.Enum_ButtonType)e.Item.Tag;
        }

        // credit standing of accounts
        /// <summary>The bar whose button opened this one as its submenu.</summary>
        public Amin8BubbleBar ParentMenuBubble { get; set; }

        // estimated vs actual by floating levels
        /// <summary>Lays the bar's tab out again after the screen moved the bar or its grid.</summary>
        public void DockTabChange()
        {
            ResetControlState();
            BringToFront();
        }

        // shareholders' purchases
        /// <summary>What the bar shows at its bottom centre (nothing by default).</summary>
        public object BottomCenter { get; set; }

        /// <summary>The print-preview button, where a screen puts one on the bar; a screen previews only when the bar holds it.</summary>
        public BubbleButton OutlookBarBubbleButtonPrintPreView { get; set; }

        // stone serial stock: a list's standard buttons, each with the command its screen's ButtonClick reads in Tag
        // (made on the bar's first tab the first time one is asked for), the select-all state and the navigator
        public BubbleButton btnHomeControl { get { return ListCommandButton("toHome", "ابتدا"); } }
        public BubbleButton btnPreviousControl { get { return ListCommandButton("toPrevious", "قبلی"); } }
        public BubbleButton btnNextControl { get { return ListCommandButton("toNext", "بعدی"); } }
        public BubbleButton btnLastControl { get { return ListCommandButton("toLast", "انتها"); } }
        public BubbleButton btnSearchAllControl { get { return ListCommandButton("btnSearchControl", "جستجو"); } }
        public BubbleButton btnSortControl { get { return ListCommandButton("btnSortControl", "مرتب سازی"); } }
        public BubbleButton btnRefreshControl { get { return ListCommandButton("btnRefreshDataControl", "بازخوانی"); } }
        public BubbleButton btnColumnCustomizerControl { get { return ListCommandButton("btnFastColumnChooser", "ستون ها"); } }
        public BubbleButton btnPrintPreviewControl { get { return ListCommandButton("btnPrintControl", "چاپ"); } }
        public BubbleButton btnExitControl { get { return ListCommandButton("btnExitControl", "خروج"); } }
        public CheckButton btnSelectAllControl { get { return (CheckButton)ListCommandButton("btnSelectAllControl", "انتخاب همه"); } }

        /// <summary>A bar that its screen lays out without a size is one row of buttons high.</summary>
        protected override Size DefaultSize => new Size(400, 64);

        /// <summary>Whether the rows were all chosen by the select-all button's last click.</summary>
        public bool status { get; set; }

        private BubbleButton ListCommandButton(string command, string text)
        {
            BubbleBarTab tab = Tabs.Count > 0 ? Tabs[0] : null;
            if (tab == null)
                Tabs.Add(tab = new BubbleBarTab());
            BubbleButton button = tab.Buttons[command];
            if (button == null)
            {
                button = command == "btnSelectAllControl" ? new CheckButton() : new BubbleButton();
                button.Name = command;
                button.Text = text;
                button.Tooltip = text;
                button.Tag = command;
                tab.Buttons.Add(button);
            }
            return button;
        }

        /// <summary>Puts the list's standard buttons on the bar.</summary>
        public void AddCommandButtons()
        {
            foreach (BubbleButton button in new[] { btnHomeControl, btnPreviousControl, btnNextControl, btnLastControl, btnSearchAllControl, btnSortControl,
                btnSelectAllControl, btnRefreshControl, btnColumnCustomizerControl, btnPrintPreviewControl, btnExitControl })
                button.Visible = true;
        }

        private int navigatorPosition, navigatorCount;

        /// <summary>Shows the row the list is on (1-based) of its count: the moves back work past the first row, the moves
        /// on before the last.</summary>
        public void refreshNavigator(int position, int count, int totalCount)
        {
            navigatorPosition = position;
            navigatorCount = count;
            refreshNavigator();
        }

        /// <summary>Sets the navigator buttons again for the row and count last shown.</summary>
        public void refreshNavigator()
        {
            btnHomeControl.Enabled = btnPreviousControl.Enabled = navigatorPosition > 1;
            btnNextControl.Enabled = btnLastControl.Enabled = navigatorPosition < navigatorCount;
        }

        /// <summary>A button that is checked and unchecked by each click.</summary>
        public class CheckButton : BubbleButton
        {
            public CheckButton()
            {
                Click += (s, e) => checkbox.Checked = !checkbox.Checked;
            }

            public CheckBox checkbox { get; } = new CheckBox();
        }
    }

    /// <summary>The bar under the name the Fennotro8 screens use.</summary>
    public class Fennotro8BubbleBar : Amin8BubbleBar
    {
        /// <summary>Runs the main action of that name (a BubbleBarButton.BubbleMainButton): its button's click, or,
        /// where the bar shows no such button, the bar's ButtonClick for it.</summary>
        public void mainButtonBuilder(string name)
        {
            BubbleButton button = Buttons[name];
            if (button != null)
                button.PerformClick();
            else
                RaiseButtonClick(new BubbleBarButton { Name = name });
        }

        /// <summary>Runs the bar's own action of that name (a BubbleBarButton.BubbleSubButton): DoExit closes the
        /// shown screen, DoMoveFirst focuses the bar's first button, DoMoveFocus the bar.</summary>
        public void subButtonBuilder(string name)
        {
            switch (name)
            {
                case BubbleBarButton.BubbleSubButton.DoExit:
                    // only a screen that shows is closed: a screen names the exit as it builds its bar, too
                    if (FindForm() != null && FindForm().Visible)
                        FindForm().Close();
                    break;
                case BubbleBarButton.BubbleSubButton.DoMoveFirst:
                    foreach (BubbleButton button in Buttons)
                        if (button.Visible && button.Enabled)
                        {
                            button.Focus();
                            return;
                        }
                    Focus();
                    break;
                case BubbleBarButton.BubbleSubButton.DoMoveFocus:
                    Focus();
                    break;
            }
        }
    
        public Color BubbleSingleLineColor { get; set; }
        public bool BubbleTotalTextVisible { get; set; }

        /// <summary>The tab whose buttons the bar shows.</summary>
        public BubbleBarTab SelectedBubbleBarTab
        {
            get { return SelectedTab; }
            set { SelectedTab = value; }
        }

        // SMS templates: the bar's search item (its search button)
        public BaseItem SearchItem
        {
            get
            {
                foreach (BubbleButton button in Buttons)
                    if (button.Name == "btnSearch")
                        return button;
                return new BubbleButton { Name = "btnSearch" };
            }
        }

        // discount codes: the bar's standard buttons, made on the shown tab the first time one is asked for
        private Dictionary<string, BubbleButton> standardButtons;

        private BubbleButton Standard(string name)
        {
            if (standardButtons == null)
            {
                standardButtons = new Dictionary<string, BubbleButton>();
                foreach (string n in new[] { BubbleButton.BtnSearch, BubbleButton.BtnSort, BubbleButton.BtnEnter, BubbleButton.BtnDelete, BubbleButton.BtnEdit,
                    BubbleButton.BtnAdd, BubbleButton.BtnExit, BubbleButton.BtnEnd, BubbleButton.BtnHome })
                {
                    var button = new BubbleButton { Name = n };
                    standardButtons[n] = button;
                    Buttons.Add(button);
                }
            }
            return standardButtons[name];
        }

        public BubbleButton butDoSearch { get { return Standard(BubbleButton.BtnSearch); } }
        public BubbleButton butDoSort { get { return Standard(BubbleButton.BtnSort); } }
        public BubbleButton butDoEnter { get { return Standard(BubbleButton.BtnEnter); } }
        public BubbleButton butDoDelete { get { return Standard(BubbleButton.BtnDelete); } }
        public BubbleButton butDoEdit { get { return Standard(BubbleButton.BtnEdit); } }
        public BubbleButton butDoAdd { get { return Standard(BubbleButton.BtnAdd); } }
        public BubbleButton butDoExit { get { return Standard(BubbleButton.BtnExit); } }
        public BubbleButton butDoEnd { get { return Standard(BubbleButton.BtnEnd); } }
        public BubbleButton butDoHome { get { return Standard(BubbleButton.BtnHome); } }
    }

    /// <summary>A bar button; the names of the bar's actions, as its clicked button's name gives them.</summary>
    public class BubbleBarButton : BubbleButton
    {
        public static class BubbleMainButton
        {
            public const string DoExit = "DoExit", DoPrint = "DoPrint", DoSort = "DoSort", DoSearch = "DoSearch",
                DoMoveFirst = "DoMoveFirst", DoMovePrevious = "DoMovePrevious", DoMoveNext = "DoMoveNext", DoMoveLast = "DoMoveLast", DoSelect = "DoSelect";
        }

        public static class BubbleSubButton
        {
            public const string DoExit = "DoExit", DoMoveFirst = "DoMoveFirst", DoMoveFocus = "DoMoveFocus";
        }

        /// <summary>The key (with its modifiers) that clicks the button.</summary>
        public ButtonHotkey Hotkey { get; } = new ButtonHotkey();

        public class ButtonHotkey
        {
            public System.Windows.Forms.Keys HotKey { get; set; }
            public System.Windows.Forms.Keys HotKeyModifiers { get; set; }
        }

        /// <summary>The font of the button's caption.</summary>
        public Font Font { get; set; } = System.Windows.Forms.Control.DefaultFont;
    }

    /// <summary>A bar button drawn as one glyph of the program's symbol font, named by its caption.</summary>
    public class Amin8BubbleBarButton : BubbleButton
    {
        public Amin8BubbleBarButton(string symbol, string caption, Font symbolFont)
        {
            Symbol = symbol;
            SymbolFont = symbolFont;
            Name = caption;
            Text = caption;
            Tooltip = caption;
        }

        public string Symbol { get; set; }

        public Font SymbolFont { get; set; }

        /// <summary>A bar button with its caption and image, tagged with the command it stands for
        /// (read back from the bar's ButtonClick); setrr is the use of the screen the command acts in.</summary>
        public Amin8BubbleBarButton(string caption, Image image, MenuKey key, Utilities.EnSetrr? setrr = null)
        {
            Name = caption;
            Text = caption;
            Tooltip = caption;
            Image = image;
            Tag = key;
            Setrr = setrr;
        }

        public Utilities.EnSetrr? Setrr { get; set; }

    }

    /// <summary>The standard buttons of a screen's bar, as GetButton names them.</summary>
    public enum Amin8BubbleButtons
    {
        None, Ok, Point, Exit, Print, PrintPreview, Home, End, Sort, Search, Select, SelectAll
    }
    /// <summary>The commands of a screen's bar, as its buttons carry them in Tag.</summary>
    public enum MenuKey
    {
        New, Edit, Delete, Sort, Search, Print, Exit
    }
    /// <summary>The operations a screen puts its bar in.</summary>
    public enum BubbleBarOperations
    {
        CancelEdit
    }

    /// <summary>The images of a bar's buttons: the set's blank placeholders (the program's own images are not here).</summary>
    public class Amin8BubbleBarImages
    {
        public Amin8BubbleBarImages(int set, int count)
        {
            ImageList = new ImageList { ImageSize = new Size(32, 32) };
            for (int i = 0; i < count; i++)
                ImageList.Images.Add(new Bitmap(32, 32));
        }

        public ImageList ImageList { get; }
    }
}

namespace System.Windows.Forms
{
    /// <summary>The frames of a bar's button animation.</summary>
    public enum AnimationFrames
    {
        Frames5
    }
}
