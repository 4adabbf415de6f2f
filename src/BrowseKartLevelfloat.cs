/*
 * A read-only grid form that lists the entries of the chosen accounts and levels in date, voucher
 * and row order, each with a running balance. The constructor stores the filters and the form's
 * Load event sets up the keys, the grid columns and then the data. Of the filters, only the
 * voucher range (AzSanad, TaSanad) is not a constructor parameter, so a caller must set it after
 * construction and before the form loads. The bubble-bar buttons are dispatched by name to Do*
 * methods, which move through, sort, filter or drill into the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    public partial class BrowseKartLevelfloat : Amin8Form
    {
        /// <summary>
        /// Holds the bubble-bar tab so that Dispose can release it together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel amin8GroupPanel1;

        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private Amin8DataGridView grdKartLevelfloat;
        private UserControls.UCLabel lblSearch;
        private Panel panel1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Each button's Name is the key that amin8BubbleBar1_ButtonClick switches on, so a renamed
        /// pair here must be renamed there too. WinForms docks the control added last first: the
        /// bubble bar takes the top, panel1 the bottom, and the group panel fills what is left.
        /// Inside the group panel, lblSearch docks above the grid for the same reason.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.amin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.grdKartLevelfloat = new Amin8DataGridView();
            this.lblSearch = new UserControls.UCLabel();
            this.panel1 = new Panel();
            this.SuspendLayout();
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            foreach (string[] b in new[] { new[] { "btnExit", "خروج" }, new[] { "btnEnd", "آخر" }, new[] { "btnHome", "اول" }, new[] { "btnSort", "مرتب سازی" },
                new[] { "btnSearch", "جستجو" }, new[] { "btnPrint_0", "چاپ" }, new[] { "btnPrint_1", "پیش نمایش" }, new[] { "btnShowSanad", "نمایش سند" } })
                this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = b[0], Text = b[1], TooltipText = b[1] });
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = DockStyle.Top;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += this.amin8BubbleBar1_ButtonClick;
            this.grdKartLevelfloat.Name = "grdKartLevelfloat";
            this.grdKartLevelfloat.Dock = DockStyle.Fill;
            this.grdKartLevelfloat.AllowUserToAddRows = false;
            this.grdKartLevelfloat.ReadOnly = true;
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Dock = DockStyle.Top;
            this.amin8GroupPanel1.Name = "amin8GroupPanel1";
            this.amin8GroupPanel1.Dock = DockStyle.Fill;
            this.amin8GroupPanel1.Controls.Add(this.grdKartLevelfloat);
            this.amin8GroupPanel1.Controls.Add(this.lblSearch);
            this.panel1.Name = "panel1";
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Height = 30;
            this.ClientSize = new System.Drawing.Size(1000, 560);
            this.Controls.Add(this.amin8GroupPanel1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.KeyPreview = true;
            this.Name = "BrowseKartLevelfloat";
            this.Load += this.BrowseKartLevelfloat_Load;
            this.ResumeLayout(false);
        }

        // Property
        #region Public Properties

        List<viewKartLevelfloat> m_dtKartLevelfloat;
        /// <summary>
        /// Set by fetch to the same list the grid shows, including the computed mandeh and R_number
        /// values.
        /// </summary>
        public List<viewKartLevelfloat> ListKartLevelfloat
        { get; set; }
        List<decimal> _ListCodeHesab;
        /// <summary>
        /// Null or empty means no account filter: every code passes in fetch.
        /// </summary>
        public List<decimal> ListCodeHesab
        { get; set; }
        List<long> _ListIDLevel1;
        /// <summary>
        /// Null or empty means no filter on IDLevel1; the same rule holds for levels 2 and 3.
        /// </summary>
        public List<long> ListIDLevel1
        {
            get { return _ListIDLevel1; }
            set { _ListIDLevel1 = value; }
        }
        List<long> _ListIDLevel2;
        public List<long> ListIDLevel2
        {
            get { return _ListIDLevel2; }
            set { _ListIDLevel2 = value; }
        }
        List<long> _ListIDLevel3;
        public List<long> ListIDLevel3
        {
            get { return _ListIDLevel3; }
            set { _ListIDLevel3 = value; }
        }
        string m_Title;
        /// <summary>
        /// Compared to each row's Date with an ordinal string comparison, so both bounds need the
        /// same format and width as the stored dates for string order to match date order. Null
        /// means no lower bound.
        /// </summary>
        public string AzTarikh
        {
            get;set;
        }
        /// <summary>
        /// Null means no upper bound, and it also switches fetch to the voucher-range test.
        /// </summary>
        public string TaTarikh
        {
            get;set;
        }
        public string Title
        {
            get { return m_Title; }
            set { m_Title = value; }
        }

        #endregion

        // metods
        public BrowseKartLevelfloat(EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers, string pTitle, List<decimal> pListViewHesab, string AzTarikh, string TaTarikh, List<long> ListIDLevel1, List<long> ListIDLevel2, List<long> ListIDLevel3)
        {
            // Must run first, because the assignments below set Text on the form it builds. The
            // filters are only stored here; nothing is queried until Load.
            InitializeComponent();
            this.ESetrr = pESetrr;
            this.CurrentUser = pCurrentUsers;
            this.Title = pTitle;
            this.Text = pTitle;
            this.ListCodeHesab = pListViewHesab;
            this.AzTarikh = AzTarikh;
            this.TaTarikh = TaTarikh;
            this.ListIDLevel1 = ListIDLevel1;
            this.ListIDLevel2 = ListIDLevel2;
            this.ListIDLevel3 = ListIDLevel3;
        }
        private void DefineKey()
        {
            // Adds Q, Home, End, S, F and P, under the Control modifier, to the base form's
            // ActiveKeyDefines list.
            ActiveKeyDefines.Add(new KeyValuePair<ActiveKey, List<Keys>>(ActiveKey.Control, new List<Keys>() { Keys.Q, Keys.Home, Keys.End, Keys.S, Keys.F, Keys.P }));
        }
        // The rows of the chosen accounts and level entries, in the date range (or, with no end date, the voucher
        // range), in date, voucher and row order, each with the running balance (debit less credit).
        private void fetch()
        {
            // The whole view is loaded into memory by ToList before any filter, so the filtering
            // below runs in LINQ to Objects after the context has been disposed.
            List<viewKartLevelfloat> rows;
            using (LinqDataBaseDataContext db = new LinqDataBaseDataContext())
                rows = db.GetTable<viewKartLevelfloat>().ToList();
            // The voucher range applies only when TaTarikh is null and TaSanad is nonzero, and it
            // is inclusive. With AzSanad 10 and TaSanad 20, san_no 15 passes and 21 is dropped.
            // Once TaTarikh is set, AzSanad and TaSanad are ignored.
            rows = rows.Where(r => (ListCodeHesab == null || ListCodeHesab.Count == 0 || ListCodeHesab.Contains(r.code))
                && (AzTarikh == null || string.CompareOrdinal(r.Date, AzTarikh) >= 0)
                && (TaTarikh == null || string.CompareOrdinal(r.Date, TaTarikh) <= 0)
                && (TaTarikh != null || TaSanad == 0 || (r.san_no >= AzSanad && r.san_no <= TaSanad))
                && (ListIDLevel1 == null || ListIDLevel1.Count == 0 || ListIDLevel1.Contains(r.IDLevel1))
                && (ListIDLevel2 == null || ListIDLevel2.Count == 0 || ListIDLevel2.Contains(r.IDLevel2))
                && (ListIDLevel3 == null || ListIDLevel3.Count == 0 || ListIDLevel3.Contains(r.IDLevel3)))
                .OrderBy(r => r.Date).ThenBy(r => r.san_no).ThenBy(r => r.radif).ToList();
            // Sorting must come before this loop, since the balance depends on the row order. With
            // bedeh 100 and bestan 0, then bedeh 0 and bestan 30, mandeh becomes 100 and then 70.
            // A later grid sort reorders the rows without recomputing it.
            decimal mandeh = 0;
            int rindex = 1;
            foreach (viewKartLevelfloat r in rows)
            {
                mandeh += r.bedeh - r.bestan;
                r.mandeh = mandeh;
                // Numbers the rows from 1 in their sorted order.
                r.R_number = rindex++;
            }
            m_dtKartLevelfloat = rows;
            ListKartLevelfloat = rows;
            grdKartLevelfloat.DataSource = new Amin8BindingList<viewKartLevelfloat>(rows);
        }
        private void SetGrid()
        {
            // The index arguments run 0 to 10 in column order. The fields assigned inline keep the
            // san_no, radif, faktor and kh_for settings, so DoEnd and DoHome can later find the
            // san_no column's index. R_number gets width 0.
            this._ColumnsPropertis = new List<ClsColumnProperties>()
            {
                new ClsColumnProperties("Col_Date", 80, "Date", "تاریخ", DataGridViewContentAlignment.MiddleCenter, 0),
                (ColumnProperties__san_no = new ClsColumnProperties("Col_san_no", 60, "san_no", "سند", DataGridViewContentAlignment.MiddleRight, 1)),
                (ColumnProperties__radif = new ClsColumnProperties("Col_radif", 40, "radif", "ردیف", DataGridViewContentAlignment.MiddleRight, 2)),
                new ClsColumnProperties("Col_code", 80, "code", "کد حساب", DataGridViewContentAlignment.MiddleRight, 3),
                new ClsColumnProperties("Col_sharh", 300, "sharh", "شرح", DataGridViewContentAlignment.MiddleLeft, 4),
                (ColumnProperties__faktor = new ClsColumnProperties("Col_faktor", 60, "faktor", "فاکتور", DataGridViewContentAlignment.MiddleRight, 5)),
                (ColumnProperties__kh_for = new ClsColumnProperties("Col_kh_for", 50, "kh_for", "نوع", DataGridViewContentAlignment.MiddleRight, 6)),
                new ClsColumnProperties("Col_bedeh", 100, "bedeh", "بدهکار", DataGridViewContentAlignment.MiddleLeft, 7){DefaultCellStyle_Format = "#,0"},
                new ClsColumnProperties("Col_bestan", 100, "bestan", "بستانکار", DataGridViewContentAlignment.MiddleLeft, 8){DefaultCellStyle_Format = "#,0"},
                new ClsColumnProperties("Col_mandeh", 100, "mandeh", "مانده", DataGridViewContentAlignment.MiddleLeft, 9){DefaultCellStyle_Format = "#,0"},
                new ClsColumnProperties("Col_R_number", 0, "R_number", "پنهان-ردیف", DataGridViewContentAlignment.MiddleRight, 10),
            };
            // Must be set before base.SetGridColumnsPropertis, which applies the column list to
            // this grid.
            _dataGridView = grdKartLevelfloat;
            // Summary indexes 7 and 8 are the bedeh and bestan columns in the list above.
            ListSummaryIndex = new List<long>() { 7, 8 };
            base.SetGridColumnsPropertis();
        }
        private void DoPrint(bool Preview)
        {
        }
        private void DoPrintWithPreview()
        {
        }
        private void DoPrintWithOutPreview()
        {
        }
        private void DoExit()
        {
            // Saves the column widths and order before the form closes.
            SaveGirdColumnsWidth(EnSaveGrid.GirdColumnsWidth, EnSaveGrid.GirdColumnsOrders);
            this.Close();
        }
        private void DoEnd()
        {
            // The RowCount guard avoids indexing an empty grid. The current cell lands in the
            // san_no column, which needs SetGrid to have run so that ColumnProperties__san_no is
            // set.
            if (grdKartLevelfloat.RowCount > 0) grdKartLevelfloat.CurrentCell = grdKartLevelfloat.Rows[grdKartLevelfloat.RowCount - 1].Cells[ColumnProperties__san_no.index];
        }
        private void DoHome()
        {
            // Same as DoEnd, but for the first row.
            if (grdKartLevelfloat.RowCount > 0) grdKartLevelfloat.CurrentCell = grdKartLevelfloat.Rows[0].Cells[ColumnProperties__san_no.index];
        }
        private void DoSort()
        {
            grdKartLevelfloat.SetSort();
        }
        private void DoSearch()
        {
            grdKartLevelfloat.SetFilter();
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
        private void DoShowFactor()
        {
           
        }
        private void DoShowSanad()
        {
            // the voucher of the current row, at the row
            viewKartLevelfloat row = grdKartLevelfloat.CurrentRow == null ? null : grdKartLevelfloat.CurrentRow.DataBoundItem as viewKartLevelfloat;
            // No current row, or a row bound to a different type, opens nothing.
            if (row == null)
                return;
            // Passes the voucher number, cast to int, and the row number. The using block disposes
            // the modal form once ShowDialog returns.
            using (frmSanad frm = new frmSanad(CurrentUser, (int)row.san_no, row.radif))
                frm.ShowDialog();
        }

        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            // A button name not listed here is ignored.
            switch (e.Button.Name)
            {
                case "btnExit": DoExit(); break;
                case "btnEnd": DoEnd(); break;
                case "btnHome": DoHome(); break;
                case "btnSort": DoSort(); break;
                case "btnSearch": DoSearch(); break;
                case "btnPrint_0": DoPrintWithOutPreview(); break;
                case "btnPrint_1": DoPrintWithPreview(); break;
                case "btnShowSanad": DoShowSanad(); break;
            }
        }
        private void BrowseKartLevelfloat_Load(object sender, EventArgs e)
        {
            // Skips the database work when the form is opened in the designer.
            if (this.DesignMode) { return; }
            // SetGrid must run before fetch, because the column settings and the san_no index have
            // to exist before the rows are bound.
            DefineKey();
            SetGrid();
            fetch();
        }

        DataView dv;
        ClsColumnProperties ColumnProperties__san_no;
        ClsColumnProperties ColumnProperties__radif;
        ClsColumnProperties ColumnProperties__faktor;
        ClsColumnProperties ColumnProperties__kh_for;
        private string textValue1;
        private string textValue2;

        // floating-level balance report: the voucher range of the voucher-range path
        public int AzSanad { get; set; }
        /// <summary>
        /// 0 turns off the voucher-range test in fetch, whatever AzSanad holds.
        /// </summary>
        public int TaSanad { get; set; }
    }
}
