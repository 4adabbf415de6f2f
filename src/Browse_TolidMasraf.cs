/*
 * Lists production records from the clsViewTolidMasraf table of the current LINQ data context,
 * each beside the consumption it used. The list is narrowed by goods, warehouse, three lists of
 * level IDs and a date range. The constructor stores the filters, turns null ID lists into empty
 * ones and builds a title, then runs setGrid, DefineKey and fetch in that order. fetch numbers the
 * rows, binds them to dgvTolidMasraf through the base form's helper and fills the summary labels
 * under the grid; the grid's OnListChanged event, wired in InitializeComponent, reruns the same
 * summary. The goods-name column is the only one a filter can target.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace Elsanex
{
    public class Browse_TolidMasraf : Amin8Form
    {
        /// <summary>
        /// Starts empty rather than null. fetch replaces it with a new list, and the summary
        /// handler reads whichever list is current.
        /// </summary>
        DataBaseControlers.Amin8BindingList<DataBaseControlers.clsViewTolidMasraf> lstbndTolidMasraf =
            new DataBaseControlers.Amin8BindingList<DataBaseControlers.clsViewTolidMasraf>();
        private string azTarikh;
        private string taTarikh;
        private DataTable dtSelected;
        int codeKala;
        string nameKala;
        int codeAnbar;
        string nameAnbar;
        string titleExpLevelAfloat;
        string expLevelAfloat;
        /// <summary>
        /// An empty list puts no limit on that level. The constructor swaps null for an empty list
        /// so fetch can read Count without a null check.
        /// </summary>
        List<long> ListIDLevel1;
        List<long> ListIDLevel2;
        List<long> ListIDLevel3;
        private bool showLevel1;
        internal string OnvanLevel1;
        private bool showLevel2;
        internal string OnvanLevel2;
        private bool showLevel3;
        internal string OnvanLevel3;

        private System.ComponentModel.IContainer components;
        private NewAmin8DataGridView dgvTolidMasraf;
        private UserControls.UCLabel lab_search;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private BindingSource bndTolidMasraf;
        private UserControls.UCTableLayoutPanel amin8TableLayoutPanel1;
        private UserControls.UCLabel la1;
        private UserControls.UCLabel la2;
        private UserControls.UCLabel la3;
        private UserControls.UCLabel la4;
        private UserControls.UCLabel la5;
        private UserControls.UCLabel lab1;
        private UserControls.UCLabel lab2;
        private UserControls.UCLabel lab3;
        private UserControls.UCLabel lab4;
        private UserControls.UCLabel lab5;

        /// <summary>
        /// These getters always return true, and the constructor copies them into showLevel1 to
        /// showLevel3, so setGrid shows all six level ID and name columns.
        /// </summary>
        public bool ShowLevel1
        {
            get { return true; }
        }

        public bool ShowLevel2
        {
            get { return true; }
        }

        public bool ShowLevel3
        {
            get { return true; }
        }

        public Browse_TolidMasraf
        (
          Utilities.EnSetrr pESetrr
          , DataBaseControlers.user pCurrentUsers
          , string azTarikh
          , string taTarikh
          , DataTable dtSelected
          , int codeKala
          , string nameKala
          , int codeAnbar
          , string nameAnbar
          , string titleExpLevelAfloat
          , string expLevelAfloat
          , List<long> ListIDLevel1
          , List<long> ListIDLevel2
          , List<long> ListIDLevel3
        )
            : base(pCurrentUsers, pESetrr)
        {
            // Must run first, because setGrid writes newAmin8GroupPanel1.Text and fetch binds
            // dgvTolidMasraf, and both are created here.
            InitializeComponent();

            this.azTarikh = azTarikh;
            this.taTarikh = taTarikh;
            this.dtSelected = dtSelected;
            this.codeKala = codeKala;
            this.nameKala = nameKala;
            this.codeAnbar = codeAnbar;
            this.nameAnbar = nameAnbar;
            this.titleExpLevelAfloat = titleExpLevelAfloat;
            this.expLevelAfloat = expLevelAfloat;
            this.ListIDLevel1 = ListIDLevel1 ?? new List<long>();
            this.ListIDLevel2 = ListIDLevel2 ?? new List<long>();
            this.ListIDLevel3 = ListIDLevel3 ?? new List<long>();
            // Reads the properties above, not constructor arguments, so every level is visible
            // whatever the caller filtered on.
            showLevel1 = ShowLevel1;
            showLevel2 = ShowLevel2;
            showLevel3 = ShowLevel3;
            // Joins the two date strings as given; with both empty, the title still carries both
            // captions with nothing after them.
            title = "تولید و مصرف از تاریخ " + azTarikh + " تا تاریخ " + taTarikh;

            setGrid();
            DefineKey();
            fetch();
        }

        private void setGrid()
        {
            // The title built in the constructor becomes the group panel's caption.
            newAmin8GroupPanel1.Text = title;
            ColRadif.HeaderText = "ردیف";
            ColID_Level1.HeaderText = "کد سطح 1";
            ColID_Level2.HeaderText = "کد سطح 2";
            ColID_Level3.HeaderText = "کد سطح 3";
            ColNameLevel1.HeaderText = "سطح 1";
            ColNameLevel2.HeaderText = "سطح 2";
            ColNameLevel3.HeaderText = "سطح 3";
            ColFactor_Tolid.HeaderText = "شماره تولید";
            ColKh_for_Tolid.HeaderText = "کد حساب تولید";
            ColKh_for_Name_Tolid.HeaderText = "نام حساب تولید";
            ColDate_Tolid.HeaderText = "تاریخ تولید";
            ColCodeKala_Tolid.HeaderText = "کد کالا";
            ColNameKala_Tolid.HeaderText = "نام کالا";
            ColTedadKala_Tolid.HeaderText = "تعداد تولید";
            ColMozd.HeaderText = "مزد";
            ColSarbar.HeaderText = "سربار";
            ColPriceVahed_Tolid.HeaderText = "فی تولید";
            ColPriceKol_Tolid.HeaderText = "مبلغ تولید";
            ColFactor_Masraf.HeaderText = "شماره مصرف";
            ColKh_for_Masraf.HeaderText = "کد حساب مصرف";
            ColKh_for_Name_Masraf.HeaderText = "نام حساب مصرف";
            ColDate_Masraf.HeaderText = "تاریخ مصرف";
            ColPriceKol_Masraf.HeaderText = "مبلغ مصرف";
            // The chained assignment gives each level's ID column and name column the same
            // visibility.
            ColID_Level1.Visible = ColNameLevel1.Visible = showLevel1;
            ColID_Level2.Visible = ColNameLevel2.Visible = showLevel2;
            ColID_Level3.Visible = ColNameLevel3.Visible = showLevel3;
            foreach (var col in new[] { ColRadif, ColID_Level1, ColNameLevel1, ColID_Level2, ColNameLevel2, ColID_Level3, ColNameLevel3,
                ColFactor_Tolid, ColKh_for_Tolid, ColKh_for_Name_Tolid, ColDate_Tolid, ColCodeKala_Tolid, ColNameKala_Tolid, ColTedadKala_Tolid,
                ColMozd, ColSarbar, ColPriceVahed_Tolid, ColPriceKol_Tolid, ColFactor_Masraf, ColKh_for_Masraf, ColKh_for_Name_Masraf,
                ColDate_Masraf, ColPriceKol_Masraf })
                dgvTolidMasraf.CadColumn = col;
        }

        #region fetch
        /// <summary>
        /// The productions of the dates (an empty date does not narrow), of the goods, warehouse and
        /// floating levels (0 or an empty list: all), each beside the consumption it used, in date order.
        /// </summary>
        private void fetch()
        {
            // The goods, warehouse and level tests are composed before ToList, so LINQ to SQL
            // sends them to the database, with Contains becoming an IN list; a 0 code or an empty
            // list drops that test. The date tests run in memory afterwards with ordinal string
            // comparison, so bounds only work when every date string has the same zero-padded,
            // fixed-width layout. An empty bound leaves that side open. Sorting by date, then
            // production number, then ID gives rows with equal dates and numbers a stable order.
            var rows = DataBaseControlers.LinqDataBaseDataContext.CurrentContext.GetTable<DataBaseControlers.clsViewTolidMasraf>()
                .Where(v => (codeKala == 0 || v.CodeKala_Tolid == codeKala) && (codeAnbar == 0 || v.CodeAnbar == codeAnbar)
                    && (ListIDLevel1.Count == 0 || ListIDLevel1.Contains(v.ID_Level1))
                    && (ListIDLevel2.Count == 0 || ListIDLevel2.Contains(v.ID_Level2))
                    && (ListIDLevel3.Count == 0 || ListIDLevel3.Contains(v.ID_Level3))).ToList()
                .Where(v => (string.IsNullOrEmpty(azTarikh) || string.CompareOrdinal(v.Date_Tolid, azTarikh) >= 0)
                    && (string.IsNullOrEmpty(taTarikh) || string.CompareOrdinal(v.Date_Tolid, taTarikh) <= 0))
                .OrderBy(v => v.Date_Tolid).ThenBy(v => v.Factor_Tolid).ThenBy(v => v.ID).ToList();
            // Numbering after the sort makes Radif follow the displayed order, with the earliest
            // production as 1. The numbers are written onto the loaded objects themselves.
            for (int i = 0; i < rows.Count; i++)
                rows[i].Radif = i + 1;
            lstbndTolidMasraf = new DataBaseControlers.Amin8BindingList<DataBaseControlers.clsViewTolidMasraf>(rows);
            lstbndTolidMasraf.FilterMethod = filterMethod;
            ParentBindingSource_SetBindingSource(lstbndTolidMasraf, dgvTolidMasraf);
            // The search label shows only when no row passes the filters.
            lab_search.Visible = lstbndTolidMasraf.Count == 0;
            // Refreshes the totals under the grid for the freshly bound rows.
            dgvTolidMasraf_OnListChanged(Utilities.EnGridSummaryCall.AfterGridFetch);
        }
        #endregion fetch

        /// <summary>
        /// Only the header text "نام کالا", the same string setGrid gives ColNameKala_Tolid, maps
        /// to a predicate on NameKala_Tolid; other headers get null. Renaming that header without
        /// changing this case stops goods-name filtering.
        /// </summary>
        public System.Linq.Expressions.Expression<Func<DataBaseControlers.clsViewTolidMasraf, bool>> filterMethod(string propertyName, string filterString, Utilities.FilterOperand filterOperand)
        {
            switch (propertyName)
            {
                case "نام کالا":
                    return filter<DataBaseControlers.clsViewTolidMasraf>(c => c.NameKala_Tolid, filterString, filterOperand);
                default:
                    return null;
            }
        }
        #region DoPrint

        #region Definitions
        #region ColWidths
        /// <summary>
        /// Each entry names the clsViewTolidMasraf property a column shows, with its width and
        /// alignment. setGrid gives each one a header and adds them to the grid in the order listed
        /// there.
        /// </summary>
        Utilities.ClsColumnProperties ColRadif =
          new Utilities.ClsColumnProperties("Radif", 35, "Centered");
        Utilities.ClsColumnProperties ColID_Level1 =
          new Utilities.ClsColumnProperties("ID_Level1", 80, "Left");
        Utilities.ClsColumnProperties ColID_Level2 =
          new Utilities.ClsColumnProperties("ID_Level2", 80, "Left");
        Utilities.ClsColumnProperties ColID_Level3 =
          new Utilities.ClsColumnProperties("ID_Level3", 80, "Left");
        Utilities.ClsColumnProperties ColNameLevel1 =
          new Utilities.ClsColumnProperties("NameLevel1", 150, "Left");
        Utilities.ClsColumnProperties ColNameLevel2 =
          new Utilities.ClsColumnProperties("NameLevel2", 150, "Left");
        Utilities.ClsColumnProperties ColNameLevel3 =
          new Utilities.ClsColumnProperties("NameLevel3", 150, "Left");
        Utilities.ClsColumnProperties ColFactor_Tolid =
          new Utilities.ClsColumnProperties("Factor_Tolid", 90, "Left");
        Utilities.ClsColumnProperties ColKh_for_Tolid =
          new Utilities.ClsColumnProperties("Kh_for_Tolid", 90, "Left");
        Utilities.ClsColumnProperties ColKh_for_Name_Tolid =
          new Utilities.ClsColumnProperties("Kh_for_Name_Tolid", 100, "Left");
        Utilities.ClsColumnProperties ColDate_Tolid =
          new Utilities.ClsColumnProperties("Date_Tolid", 90, "Centered");
        Utilities.ClsColumnProperties ColCodeKala_Tolid =
          new Utilities.ClsColumnProperties("CodeKala_Tolid", 80, "Left");
        Utilities.ClsColumnProperties ColNameKala_Tolid =
          new Utilities.ClsColumnProperties("NameKala_Tolid", 120, "Left");
        Utilities.ClsColumnProperties ColTedadKala_Tolid =
          new Utilities.ClsColumnProperties("TedadKala_Tolid", 140, "Left");
        Utilities.ClsColumnProperties ColMozd =
          new Utilities.ClsColumnProperties("Mozd", 100, "Left");
        Utilities.ClsColumnProperties ColSarbar =
          new Utilities.ClsColumnProperties("Sarbar", 100, "Left");
        Utilities.ClsColumnProperties ColPriceVahed_Tolid =
          new Utilities.ClsColumnProperties("PriceVahed_Tolid", 100, "Left");
        Utilities.ClsColumnProperties ColPriceKol_Tolid =
          new Utilities.ClsColumnProperties("PriceKol_Tolid", 100, "Left");
        Utilities.ClsColumnProperties ColFactor_Masraf =
          new Utilities.ClsColumnProperties("Factor_Masraf", 90, "Left");
        Utilities.ClsColumnProperties ColKh_for_Masraf =
          new Utilities.ClsColumnProperties("Kh_for_Masraf", 90, "Left");
        Utilities.ClsColumnProperties ColKh_for_Name_Masraf =
          new Utilities.ClsColumnProperties("Kh_for_Name_Masraf", 100, "Left");
        Utilities.ClsColumnProperties ColDate_Masraf =
          new Utilities.ClsColumnProperties("Date_Masraf", 90, "Centered");
        Utilities.ClsColumnProperties ColPriceKol_Masraf =
          new Utilities.ClsColumnProperties("PriceKol_Masraf", 90, "Left");
        #endregion ColWidths
        #endregion Definitions

        private void DoPrint(bool Preview)
        {
        }

        private void DoPrintWithPreview()
        {
        }

        private void DoPrintWithOutPreview()
        {
        }

        #endregion DoPrint

        private void DoExit()
        {
            Close();
        }

        /// <summary>
        /// Home goes to row 0 in the first column scrolled into view; End goes to the last row in
        /// the current column. Both focus the grid first and stop there when it has no rows.
        /// </summary>
        private void DoHome()
        {
            dgvTolidMasraf.Focus();
            if (dgvTolidMasraf.Rows.Count == 0)
                return;
            dgvTolidMasraf.CurrentCell = dgvTolidMasraf.Rows[0].Cells[dgvTolidMasraf.FirstDisplayedCell.ColumnIndex];
        }

        private void DoEnd()
        {
            dgvTolidMasraf.Focus();
            if (dgvTolidMasraf.Rows.Count == 0)
                return;
            dgvTolidMasraf.CurrentCell = dgvTolidMasraf.Rows[dgvTolidMasraf.Rows.Count - 1].Cells[dgvTolidMasraf.CurrentCell.ColumnIndex];
        }

        private void DoSort()
        {
        }

        private void DoSearch()
        {
        }

        private void DoSelectRow()
        {
        }

        private void DoSelectAll()
        {
        }

        private void DoReverseSelect()
        {
        }

        /// <summary>
        /// Escape closes the form, and Home and End jump to the first and last rows.
        /// </summary>
        private void DefineKey()
        {
            DefineKeyDown(Keys.Escape, () => { DoExit(); });
            DefineKeyDown(Keys.Home, () => { DoHome(); });
            DefineKeyDown(Keys.End, () => { DoEnd(); });
        }

        private void Browse_TolidMasraf_Load(object sender, EventArgs e)
        {
        }

        DataBaseControlers.clsViewTolidMasraf VTolidMasraf = new DataBaseControlers.clsViewTolidMasraf();
        /// <summary>
        /// Built once in the constructor from the two dates and used only as the group panel
        /// caption.
        /// </summary>
        private string title;

        /// <summary>The totals under the grid: rows, quantity produced, production and consumption amounts and their difference.</summary>
        private void dgvTolidMasraf_OnListChanged(Utilities.EnGridSummaryCall CallAs)
        {
            // A null list leaves the labels as they were.
            if (lstbndTolidMasraf == null)
                return;
            lab1.Text = lstbndTolidMasraf.Count.ToString();
            lab2.Text = lstbndTolidMasraf.Sum(v => v.TedadKala_Tolid).ToString("#,0.###");
            lab3.Text = lstbndTolidMasraf.Sum(v => v.PriceKol_Tolid).ToString("#,0");
            lab4.Text = lstbndTolidMasraf.Sum(v => v.PriceKol_Masraf).ToString("#,0");
            // The difference is summed row by row; for example, production 1000 and consumption
            // 1200 on one row add -200. Because each label rounds its own sum, this label can
            // differ by one from lab3 minus lab4: sums of 0.6 and 0.4 show as 1 and 0, but their
            // difference of 0.2 shows as 0.
            lab5.Text = lstbndTolidMasraf.Sum(v => v.PriceKol_Tolid - v.PriceKol_Masraf).ToString("#,0");
        }

        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
        }

        /// <summary>
        /// Disposes the components container, which owns bubbleBarTab1 and bndTolidMasraf, before
        /// the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires the grid's OnListChanged to the summary handler and lays out a one-row, ten-cell
        /// summary strip, each caption label followed by its value label in cells 0 to 9. The strip
        /// and the bubble bar both dock at the bottom, and the group panel fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.lab_search = new UserControls.UCLabel();
            this.dgvTolidMasraf = new NewAmin8DataGridView();
            this.amin8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.la1 = new UserControls.UCLabel();
            this.la2 = new UserControls.UCLabel();
            this.la3 = new UserControls.UCLabel();
            this.la4 = new UserControls.UCLabel();
            this.la5 = new UserControls.UCLabel();
            this.lab1 = new UserControls.UCLabel();
            this.lab2 = new UserControls.UCLabel();
            this.lab3 = new UserControls.UCLabel();
            this.lab4 = new UserControls.UCLabel();
            this.lab5 = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.bndTolidMasraf = new BindingSource(this.components);
            this.newAmin8GroupPanel1.SuspendLayout();
            this.amin8TableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();

            this.lab_search.Name = "lab_search";
            this.lab_search.Visible = false;

            this.dgvTolidMasraf.Name = "dgvTolidMasraf";
            this.dgvTolidMasraf.Dock = DockStyle.Fill;
            this.dgvTolidMasraf.ReadOnly = true;
            this.dgvTolidMasraf.DataSource = this.bndTolidMasraf;
            this.dgvTolidMasraf.OnListChanged += new ListChanged(this.dgvTolidMasraf_OnListChanged);

            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            this.newAmin8GroupPanel1.Dock = DockStyle.Fill;
            this.newAmin8GroupPanel1.Controls.Add(this.lab_search);
            this.newAmin8GroupPanel1.Controls.Add(this.dgvTolidMasraf);

            this.la1.Text = "تعداد ردیف:";
            this.la2.Text = "جمع تعداد تولید:";
            this.la3.Text = "جمع مبلغ تولید:";
            this.la4.Text = "جمع مبلغ مصرف:";
            this.la5.Text = "تفاوت:";
            this.amin8TableLayoutPanel1.Name = "amin8TableLayoutPanel1";
            this.amin8TableLayoutPanel1.Dock = DockStyle.Bottom;
            this.amin8TableLayoutPanel1.ColumnCount = 10;
            this.amin8TableLayoutPanel1.RowCount = 1;
            this.amin8TableLayoutPanel1.Height = 30;
            var labels = new[] { la1, lab1, la2, lab2, la3, lab3, la4, lab4, la5, lab5 };
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i].AutoSize = true;
                this.amin8TableLayoutPanel1.Controls.Add(labels[i], i, 0);
            }
            this.lab1.Name = "lab1";
            this.lab2.Name = "lab2";
            this.lab3.Name = "lab3";
            this.lab4.Name = "lab4";
            this.lab5.Name = "lab5";

            this.bubbleBarTab1.Name = "bubbleBarTab1";

            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = DockStyle.Bottom;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);

            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.amin8TableLayoutPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "Browse_TolidMasraf";
            this.Text = "تولید مصرف";
            this.newAmin8GroupPanel1.ResumeLayout(false);
            this.amin8TableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
