/*
 * Shows a grid of rows with balances for the level IDs given to the constructor, where each of the
 * three ID lists may be null. setGrid arranges the columns and builds the titles, counting how
 * many level lists were given. fetch runs after the form is shown and fills the bound list, and
 * every list change recomputes a nonzero-balance total restricted to the first ID of each given
 * level. Printing produces a report when level 3 is given and otherwise sends a level tree view to
 * PrintRaw. Search, navigation and selection actions are bound to keys and bubble-bar buttons.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using DataBaseControlers;
using DevComponents.DotNetBar;
using UserControls;
using Utilities;
using DataRelationship = Utilities.DataRelationship;
using Exception = System.Exception;
using Font = System.Drawing.Font;
using Image = System.Drawing.Image;
using Keys = System.Windows.Forms.Keys;
using Point = System.Drawing.Point;
using Timer = System.Windows.Forms.Timer;

#endregion

namespace Elsanex
{
    public partial class Browse_ListMoshtareyanBazaryab : Amin8Form
    {
        /// <summary>
        /// Rows in the grid. fetch fills it, DoSearch and the Clear button filter it, and its
        /// changes drive the total in the panel title.
        /// </summary>
        private Amin8BindingList<clsViewListMoshtareyanBazaryab> lstbndListMoshtareyanBazaryab;
        /// <summary>
        /// Caption for the balance column. setGrid appends the level description and rank to it in
        /// place, so each call to setGrid extends it again.
        /// </summary>
        private string titleExpLevelAfloat;
        /// <summary>
        /// Passed to the view as TozihatMandeh in fetch.
        /// </summary>
        private string expLevelAfloat;
        /// <summary>
        /// Selected IDs per level, where null means the level was not given. setGrid counts the
        /// non-null lists, the list-changed handler uses the first ID of each, and DoPrint chooses
        /// its branch by which lists are null.
        /// </summary>
        private List<long> ListIDLevel1;
        private List<long> ListIDLevel2;
        private List<long> ListIDLevel3;

        /// <summary>
        /// Column handles looked up by name in setGrid.
        /// </summary>
        private ClsColumnProperties ColRadif,
            ColCodeVisitor,
            ColNameVisitor,
            ColCodeStreet, ColNameStreet,
            ColCodeHesab, ColOnvanHesab,
            ColTel, ColMobile, ColAddress,
            ColMandeh;

        /// <summary>
        /// View rebuilt on each fetch.
        /// </summary>
        private clsViewListMoshtareyanBazaryab VListMoshtareyanBazaryab;
        /// <summary>
        /// Full title built once in setGrid and reused as the prefix of the panel text on each list
        /// change.
        /// </summary>
        private string title;

        private IContainer components;
        private NewAmin8DataGridView dgvListMoshtareyanBazaryab;
        private UCLabel lab_search;
        private UCLabel la1;
        private Amin8BubbleBar amin8BubbleBar1;
        private BubbleBarTab bubbleBarTab1;
        private NewUCGroupPanel newAmin8GroupPanel1;
        private BindingSource bndListMoshtareyanBazaryab;
        private UCLabel lab1;
        private UCTableLayoutPanel amin8TableLayoutPanel1;

        #region Initial

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Browse_ListMoshtareyanBazaryab(EnSetrr pESetrr, user pCurrentUsers, string titleExpLevelAfloat, string expLevelAfloat,
            List<long> ListIDLevel1, List<long> ListIDLevel2, List<long> ListIDLevel3)
            : base(pESetrr, pCurrentUsers)
        {
            // Must run before setGrid, which reads the tab caption and the grid's columns.
            InitializeComponent();

            this.titleExpLevelAfloat = titleExpLevelAfloat;
            this.expLevelAfloat = expLevelAfloat;

            this.ListIDLevel1 = ListIDLevel1;
            this.ListIDLevel2 = ListIDLevel2;
            this.ListIDLevel3 = ListIDLevel3;

            lstbndListMoshtareyanBazaryab = new Amin8BindingList<clsViewListMoshtareyanBazaryab>();

            // Attached before any fetch, so the first fill already sets the total.
            dgvListMoshtareyanBazaryab.OnListChanged += dgvListMoshtareyanBazaryab_OnListChanged;

            setGrid();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Browse_ListMoshtareyanBazaryab_Load(object sender, EventArgs e)
        {
            // The list is bound only at Load. The grid already uses this binding source from
            // InitializeComponent.
            bndListMoshtareyanBazaryab.DataSource = lstbndListMoshtareyanBazaryab;
            DefineKey();
            // Clear resets the three search fields and drops the list filter, matching an empty
            // search in DoSearch.
            TopCalculatorControl.ClearButton.Click += delegate
            {
                lab_search.searchstring = "";
                lab_search.searchsumorcount = null;
                lab_search.searchexpression = null;
                lstbndListMoshtareyanBazaryab.RemoveFilter();
                dgvListMoshtareyanBazaryab.Refresh();
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Browse_ListMoshtareyanBazaryab_Shown(object sender, EventArgs e)
        {
            // Rows are loaded only after the form is shown.
            dgvListMoshtareyanBazaryab.AlarmForm();
            fetch();
        }

        #endregion

        #region Method
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setGrid()
        {
            dgvListMoshtareyanBazaryab.AutoGenerateColumns = false;
            // Columns come from the form's definitions, not from automatic generation.
            dgvListMoshtareyanBazaryab.GetColumnsByControl(this);
            ColRadif = dgvListMoshtareyanBazaryab.Cols["col_Radif"];
            ColCodeVisitor = dgvListMoshtareyanBazaryab.Cols["col_CodeVisitor"];
            ColNameVisitor = dgvListMoshtareyanBazaryab.Cols["col_NameVisitor"];
            ColCodeStreet = dgvListMoshtareyanBazaryab.Cols["ColCodeStreet"];
            ColNameStreet = dgvListMoshtareyanBazaryab.Cols["ColNameStreet"];
            ColCodeHesab = dgvListMoshtareyanBazaryab.Cols["ColCodeHesab"];
            ColOnvanHesab = dgvListMoshtareyanBazaryab.Cols["ColOnvanHesab"];
            ColTel = dgvListMoshtareyanBazaryab.Cols["ColTel"];
            ColMobile = dgvListMoshtareyanBazaryab.Cols["ColMobile"];
            ColAddress = dgvListMoshtareyanBazaryab.Cols["ColAddress"];
            ColMandeh = dgvListMoshtareyanBazaryab.Cols["col_Mandeh"];
            // Eight detail columns are forced visible, and the next statement gives them a width
            // of 110.
            ColCodeVisitor.Visible =
                ColNameVisitor.Visible =
                    ColNameStreet.Visible =
                        ColCodeStreet.Visible = ColOnvanHesab.Visible = ColTel.Visible = ColMobile.Visible = ColAddress.Visible = true;
            ColCodeVisitor.Width =
                ColNameVisitor.Width = ColCodeStreet.Width = ColNameStreet.Width = ColOnvanHesab.Width = ColTel.Width = ColMobile.Width = ColAddress.Width =
                    110;
            // Street code and street name both get position 4. The remaining columns continue from
            // 5 to 9.
            ColCodeVisitor.Position = 2;
            ColNameVisitor.Position = 3;
            ColCodeStreet.Position =
                ColNameStreet.Position = 4;
            ColCodeHesab.Position = 5;
            ColOnvanHesab.Position = 6;
            ColTel.Position = 7;
            ColMobile.Position = 8;
            ColAddress.Position = 9;
            // The rank counts the non-null level lists and is appended after the level description
            // from ExpLevel. For example, levels 1 and 2 given with level 3 null gives 2.
            Int32 rank = 0;
            if (ListIDLevel1 != null) rank++;
            if (ListIDLevel2 != null) rank++;
            if (ListIDLevel3 != null) rank++;
            titleExpLevelAfloat += ", در سطح " + ExpLevel.EnDescription() + " " + rank;
            ColMandeh.caption = titleExpLevelAfloat;
            // The title joins the tab caption and the extended caption, and is shown on both the
            // panel and the form.
            title = bubbleBarTab1.Text + titleExpLevelAfloat;
            newAmin8GroupPanel1.Text = title;
            Text = title;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void fetch()
        {
            VListMoshtareyanBazaryab = new clsViewListMoshtareyanBazaryab(currentUsers);
            // DateTo is the date picker's short date string, and each level list is passed through
            // NullOrNotNull before being set on the view.
            VListMoshtareyanBazaryab.Fields.DateTo = DateTimePickerDateTo.ToShortDateString();
            VListMoshtareyanBazaryab.Fields.ListIDLevel1 = ListIDLevel1.NullOrNotNull(item => item);
            VListMoshtareyanBazaryab.Fields.ListIDLevel2 = ListIDLevel2.NullOrNotNull(item => item);
            VListMoshtareyanBazaryab.Fields.ListIDLevel3 = ListIDLevel3.NullOrNotNull(item => item);
            VListMoshtareyanBazaryab.Fields.ExpLevel = (Int32)ExpLevel;
            VListMoshtareyanBazaryab.Fields.TozihatMandeh = expLevelAfloat;
            // FillList fills the bound list first, and Fill_by_Funs_sp then runs on the same view.
            VListMoshtareyanBazaryab.FillList(lstbndListMoshtareyanBazaryab);
            VListMoshtareyanBazaryab.Fill_by_Funs_sp();
        }
        #endregion

        #region Events

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dgvListMoshtareyanBazaryab_OnListChanged(EnGridSummaryCall CallAs)
        {
            decimal mandeh = 0;
            // The string filter keeps rows with nonzero mandeh and, for each given level, only the
            // first ID of that level. For example, level 1 [7], level 2 null and level 3 [12, 15]
            // give "mandeh <> 0  AND  _designerlevel1 =7 AND  _designerlevel3 =12". A given but
            // empty list adds "=0", since FirstOrDefault returns 0.
            string strFilter = "mandeh <> 0 ";
            if (ListIDLevel1 != null) strFilter += " AND  _designerlevel1 =" + ListIDLevel1.FirstOrDefault();
            if (ListIDLevel2 != null) strFilter += " AND  _designerlevel2 =" + ListIDLevel2.FirstOrDefault();
            if (ListIDLevel3 != null) strFilter += " AND  _designerlevel3 =" + ListIDLevel3.FirstOrDefault();

            var VLRial = lstbndListMoshtareyanBazaryab.Where(strFilter);

            // mandehRialVA is summed only when rows match; otherwise the balance stays 0.
            if (VLRial.Any()) mandeh = VLRial.Sum(row => row.mandehRialVA);
            newAmin8GroupPanel1.TitleStyleRightAligned = false;
            // The panel text is rebuilt from title each time, with the balance formatted by
            // EnTomanSqlToString and the row count placed after a line break.
            newAmin8GroupPanel1.Text = title + ",\n مانده :  " + mandeh.EnTomanSqlToString() + " تومان" + "   / تعداد " + dgvListMoshtareyanBazaryab.RowCount;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Expression<Func<clsViewListMoshtareyanBazaryab, Boolean>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            // Starts as a match-everything predicate, which is also what an empty search string
            // and the catch branch return.
            Expression<Func<clsViewListMoshtareyanBazaryab, Boolean>> fd = row => true;
            if (filterString.IsEmptyString()) return fd;
            try
            {

                {
                    // Each field becomes text and is tested with Contains against the search
                    // string as given, with text fields lower-cased first. mandehRialVA is cast to
                    // Int64 before conversion, dropping any fraction, so 1234.9 is matched as
                    // 1234.
                    fd = row => (Convert.ToString((Int64)row.mandehRialVA).Contains(filterString))
                                || (row.Name1.ToLower().Contains(filterString))
                                || (row.Name2.ToLower().Contains(filterString))
                                || (row.Name3.ToLower().Contains(filterString))
                                || (row._id.ToString().ToLower().Contains(filterString))
                                || (row.OnvanHesab.ToLower().Contains(filterString))
                                || (row.Tel.ToLower().Contains(filterString))
                                || (row.Mobile.ToLower().Contains(filterString))
                                || (row.Address.ToLower().Contains(filterString))
                                || (row.NameStreet.ToLower().Contains(filterString))
                                || (row.NameVisitor.ToLower().Contains(filterString))
                        ;
                    return fd;
                }
            }
            catch (Exception ex)
            {
                return fd;
            }
        }
        #endregion

        #region Print



        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DoPrint(Boolean Preview)
        {

            // The branch depends on the deepest level given. If level 3 is given, the report is
            // printed; otherwise a tree view is passed to PrintRaw.
            if (ListIDLevel3 != null)
            {
                // The template layout is loaded first. When TedadChapBargeha is below 2, preview
                // is forced regardless of the argument.
                dgvListMoshtareyanBazaryab.GetColumnsByFilePath(this.GetDgvTemplatePath("{0}_07-01"));
                Boolean isPreview = esetrrMain.TedadChapBargeha < 2 ? true : Preview;
                var dtMailRoot = esetrrMain.GetDirectoryMailRoot();
                String HeaderExtraTable = InfoBazaryab_rpt.GetHeaderExtraTable();
                var trprt = new InfoBazaryab_rpt(HeaderExtraTable);
                trprt.lblTitleReport.Text = title;
                // More than one level-3 ID prints the whole list. One ID, or none (where
                // FirstOrDefault gives 0), adds a mandehid condition and sets plavePreview.
                if (ListIDLevel3.Count > 1)
                {
                    ReportPrinter.Browse_ListMoshtareyanBazaryab(esetrrMain, "", null, true, dtMailRoot, trprt, title, "", isPreview, HeaderExtraTable, null, psma_Address: DataGridViewTextBoxText);
                }
                else
                {
                    ReportPrinter.Browse_ListMoshtareyanBazaryab(esetrrMain, "", null, true, dtMailRoot, trprt, title, "", isPreview, HeaderExtraTable, null, pconditions: "mandehid = " + ListIDLevel3.FirstOrDefault(), plavePreview: true, psma_Address: DataGridViewTextBoxText);
                }
            }
            else
            {
                if (ListIDLevel2 != null)
                {
                    // With level 2 given, the level-3 tree is disabled, loaded from the "{0}_03"
                    // template, and shown through PrintRaw as an MDI child. Otherwise the level-2
                    // tree is used with "{0}_02".
                    TreeViewLevel3.Enabled = false;
                    TreeViewLevel3.GetColumnsByFilePath(this.GetTvTemplatePath("{0}_03"));
                    var frm_PrintRaw = new PrintRaw(TreeViewLevel3, null, false, title)
                    {
                        MdiParent = MDI_Parent,
                        ShowDgv = true,
                        ShowTv = false,
                        Setrr = esetrrMain
                    };
                    frm_PrintRaw.Show();
                }
                else
                {
                    TreeViewLevel2.Enabled = false;
                    TreeViewLevel2.GetColumnsByFilePath(this.GetTvTemplatePath("{0}_02"));
                    var frm_PrintRaw = new PrintRaw(TreeViewLevel2, null, false, title)
                    {
                        MdiParent = MDI_Parent,
                        ShowDgv = true,
                        ShowTv = false,
                        Setrr = esetrrMain
                    };
                    frm_PrintRaw.Show();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoPrintWithPreview()
        {
            DoPrint(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoPrintWithOutPreview()
        {
            DoPrint(false);
        }
        #endregion

        #region Action

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoExit()
        {
            // The parent form is activated before closing so that focus returns to it.
            BaseParent.Activate();
            Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoHome()
        {
            dgvListMoshtareyanBazaryab.SetFocus();
            dgvListMoshtareyanBazaryab.MoveFirst();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoEnd()
        {
            dgvListMoshtareyanBazaryab.SetFocus();
            dgvListMoshtareyanBazaryab.MoveLast();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoSort()
        {
            dgvListMoshtareyanBazaryab.EditColumns();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoSearch()
        {
            // Runs first because the branches below read searchstring and searchexpression.
            lab_search.analysisexpression();
            // Empty text clears the filter. A non-blank expression is tried as a row filter and
            // falls back to filterMethod if it throws, and a blank expression goes straight to
            // filterMethod. Non-empty text with a null expression changes nothing.
            if (lab_search.searchstring == @"")
            {
                lstbndListMoshtareyanBazaryab.RemoveFilter();
                dgvListMoshtareyanBazaryab.Refresh();
            }
            else if (lab_search.searchexpression != null)
                if (lab_search.searchexpression.Trim() != @"")
                {
                    try
                    {
                        lstbndListMoshtareyanBazaryab.RowFilter(lab_search.searchexpression);
                    }
                    catch
                    {
                        lstbndListMoshtareyanBazaryab.Filter(filterMethod(null, lab_search.searchstring, FilterOperand.Contains));
                    }
                    dgvListMoshtareyanBazaryab.Refresh();
                }
                else
                {
                    lstbndListMoshtareyanBazaryab.Filter(filterMethod(null, lab_search.searchstring, FilterOperand.Contains));
                    dgvListMoshtareyanBazaryab.Refresh();
                }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoSelectRow()
        {
            dgvListMoshtareyanBazaryab.SetFocus();
            // Toggles the check state of the first column.
            dgvListMoshtareyanBazaryab.Cols[0].Checked = !dgvListMoshtareyanBazaryab.Cols[0].Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoSelectAll()
        {
            dgvListMoshtareyanBazaryab.SetFocus();
            // Checks the first column across as many rows as the list currently holds.
            dgvListMoshtareyanBazaryab.Cols[0].CheckAll(lstbndListMoshtareyanBazaryab.Count);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoReverseSelect()
        {
            dgvListMoshtareyanBazaryab.SetFocus();
            dgvListMoshtareyanBazaryab.Cols[0].ReverseCheckAll(lstbndListMoshtareyanBazaryab.Count);
        }
        #endregion

        #region Keys

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DefineKey()
        {
            // Each key maps to one action. Ctrl+F5 calls SetGridTemplate_FromFileTxt.
            DefineKey(Keys.F7, () => DoSearch());
            DefineKey(Keys.F9, () => DoPrintWithPreview());
            DefineKey(Keys.F10, () => DoPrintWithOutPreview());
            DefineKey(Keys.Escape, () => DoExit());
            DefineKey(Keys.F3, () => DoHome());
            DefineKey(Keys.F4, () => DoEnd());
            DefineKey(Keys.F5, () => DoSort());
            DefineKey(Keys.F6, () => DoSelectRow());
            DefineKey(Keys.ControlKey, Keys.A, () => DoSelectAll());
            DefineKey(Keys.ControlKey, Keys.S, () => DoReverseSelect());
            DefineKey(Keys.ControlKey, Keys.F5, () => SetGridTemplate_FromFileTxt());
        }

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void amin8BubbleBar1_ButtonClick(Object sender, ClickEventArgs e)
        {
            // The button's Tag is converted to an integer and looked up with GetActionByInt. A tag
            // with no action does nothing.
            Action action = GetActionByInt(e.Button.Tag.EnToInt32(), null);
            if (action != null) action();
        }

        #region Designer

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only when disposing, and then the base class cleans
            // up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The fill panel is added first and the bubble bar last. WinForms docks later-added
        /// controls first, so the bubble bar is topmost, the table of three labels sits under it,
        /// and the grid panel fills the rest.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            components = new Container();
            amin8BubbleBar1 = new Amin8BubbleBar();
            bubbleBarTab1 = new BubbleBarTab(components);
            amin8TableLayoutPanel1 = new UCTableLayoutPanel();
            lab1 = new UCLabel();
            la1 = new UCLabel();
            lab_search = new UCLabel();
            newAmin8GroupPanel1 = new NewUCGroupPanel();
            dgvListMoshtareyanBazaryab = new NewAmin8DataGridView();
            bndListMoshtareyanBazaryab = new BindingSource(components);
            amin8TableLayoutPanel1.SuspendLayout();
            newAmin8GroupPanel1.SuspendLayout();
            SuspendLayout();

            amin8BubbleBar1.Dock = DockStyle.Top;
            amin8BubbleBar1.Name = "amin8BubbleBar1";
            amin8BubbleBar1.Tabs.Add(bubbleBarTab1);
            amin8BubbleBar1.ButtonClick += amin8BubbleBar1_ButtonClick;

            bubbleBarTab1.Name = "bubbleBarTab1";
            bubbleBarTab1.Text = "لیست مشتریان بازاریاب";

            lab1.Name = "lab1";
            la1.Name = "la1";
            lab_search.Name = "lab_search";

            amin8TableLayoutPanel1.Dock = DockStyle.Top;
            amin8TableLayoutPanel1.Name = "amin8TableLayoutPanel1";
            amin8TableLayoutPanel1.Controls.Add(lab1);
            amin8TableLayoutPanel1.Controls.Add(la1);
            amin8TableLayoutPanel1.Controls.Add(lab_search);

            dgvListMoshtareyanBazaryab.Dock = DockStyle.Fill;
            dgvListMoshtareyanBazaryab.Name = "dgvListMoshtareyanBazaryab";
            dgvListMoshtareyanBazaryab.DataSource = bndListMoshtareyanBazaryab;

            newAmin8GroupPanel1.Dock = DockStyle.Fill;
            newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            newAmin8GroupPanel1.Controls.Add(dgvListMoshtareyanBazaryab);

            ClientSize = new System.Drawing.Size(900, 600);
            Controls.Add(newAmin8GroupPanel1);
            Controls.Add(amin8TableLayoutPanel1);
            Controls.Add(amin8BubbleBar1);
            Name = "Browse_ListMoshtareyanBazaryab";
            Load += Browse_ListMoshtareyanBazaryab_Load;
            Shown += Browse_ListMoshtareyanBazaryab_Shown;

            amin8TableLayoutPanel1.ResumeLayout(false);
            newAmin8GroupPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
