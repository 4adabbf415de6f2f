using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.Properties;
using DevComponents.DotNetBar;
using Microsoft.Office.Interop;
using Utilities;

namespace Elsanex
{
    /// <summary>
    /// Carrier lookup dialog. Rows come from the controller filtered by N_factor and are shown
    /// through a DataView, so search text becomes a RowFilter. Picked rows go back to the caller in
    /// SelectedItem with DialogResult OK.
    /// </summary>
    public class Browse_Barbari : Amin8Form
    {
        #region Controls
        private System.ComponentModel.IContainer components;
        public UserControls.UCLabel lblSearch;
        private Amin8DataGridView dataGridView1;
        private UserControls.NewUCGroupPanel gp;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        #endregion Controls

        #region Property
        string searchExpr = default(string);
        string[] searchFields = default(string[]);
        string finalFilter = default(string);
        public DataView dv;

        DataTable dtSharh;

        /// <summary>
        /// Passed in by the caller. It selects which carriers are loaded and prefixes both the
        /// window title and the name column used for sorting.
        /// </summary>
        string N_factor = "";

        string
          ColumnRadifName = "",
          ColumnNameName = "";

        ViewBarbari VB;
        List<ViewBarbari> lst;

        public List<DataBaseControlers.ViewBarbari> SelectedItem;

        #endregion Property

        #region Constructor

        /// <summary>
        /// سازنده پیش فر
        /// </summary>
        /// <param name="pCurrentUser"></param>
        /// <param name="pESetrr"></param>
        /// <param name="FState"></param>
        /// <param name="pN_factor"></param>
        public Browse_Barbari(DataBaseControlers.user pCurrentUser,
                                                                               Utilities.EnSetrr pESetrr,
                                                                               Utilities.FormState FState, string pN_factor = "")
        {
            InitializeComponent();
            this.FormState = FState;
            this.ESetrr = pESetrr;
            this.CurrentUser = pCurrentUser;

            N_factor = pN_factor;
        }
        #endregion Constructor

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblSearch = new UserControls.UCLabel();
            this.dataGridView1 = new Amin8DataGridView();
            this.gp = new UserControls.NewUCGroupPanel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.SuspendLayout();

            this.amin8BubbleBar1.Dock = DockStyle.Top;
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += this.amin8BubbleBar1_ButtonClick;

            this.lblSearch.Dock = DockStyle.Top;
            this.lblSearch.Name = "lblSearch";

            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.DataSourceChanged += this.dataGridView1_DataSourceChanged;
            this.dataGridView1.SizeChanged += this.dataGridView1_SizeChanged;
            this.dataGridView1.CellDoubleClick += this.dataGridView1_CellDoubleClick;

            this.gp.Dock = DockStyle.Fill;
            this.gp.Name = "gp";
            this.gp.Controls.Add(this.dataGridView1);

            this.Controls.Add(this.gp);
            this.Controls.Add(this.lblSearch);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "Browse_Barbari";
            this.Load += this.Browse_Barbari_Load;
            this.Shown += this.Browse_Barbari_Shown;
            this.ResumeLayout(false);
        }
        #endregion Designer

        #region Initial
        /// <summary>
        /// نشان دادن فرم انتخاب
        /// </summary>
        private void Browse_Barbari_Load(object sender, EventArgs e)
        {
            SetDefaultEditAndAddState(false, !this.IsFromReport, false, false, false, true);
            this.Text = string.Format("{0} باربری ها", N_factor);
            ColumnRadifName = string.Format("Radif", N_factor);
            // Column sorted on in fetch. For example, N_factor "Barbari" gives "BarbariName". The
            // name must match a column of the table built in fetch, or setting the DataView sort
            // throws.
            ColumnNameName = string.Format("{0}Name", N_factor);
            //تنظیمات گردید
            SetGrid();
            DefineKey();
        }

        /// <summary>
        /// نمایش ردیف های موجود در گرید
        /// </summary>
        private void Browse_Barbari_Shown(object sender, EventArgs e)
        {
            //عبور دادن رکورد های برتر به گرید
            fetch();
        }



        #endregion Initial

        #region Event
        /// <summary>
        /// زمانی که منبع داده عوض بشود
        /// </summary>
        private void dataGridView1_DataSourceChanged(object sender, EventArgs e)
        {
            // Counts grid rows at the moment the source is swapped, so fetch assigns the source
            // only after the filter and sort are set.
            gp.Header = string.Format("{0} ردیف نتیجه", dataGridView1.Rows.Count);
        }

        /// <summary>
        /// زمانی که سایز گرید تغییر یافت
        /// </summary>
        private void dataGridView1_SizeChanged(object sender, EventArgs e)
        {
            SetGridSize();
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        #endregion Event

        #region Button Click
        /// <summary>
        /// زمانی که کلیک روی یکی از گزینه های باربار صورت می گیرد
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            switch (e.Button.Name)
            {
                case "btnSelectRow":
                    if (amin8BubbleBar1.SelectOnClick)
                    {
                        SelectedItem = new List<ViewBarbari>();
                        // Returns only the first selected row and needs at least one; with no
                        // selection SelectedRows[0] throws.
                        DataRow selectedRow = ((DataRowView)dataGridView1.SelectedRows[0].DataBoundItem).Row;
                        SelectedItem.Add(lst[selectedRow.Table.Rows.IndexOf(selectedRow)]);
                        DialogResult = System.Windows.Forms.DialogResult.OK;
                        Close();
                    }
                    break;
                case "mbtnEnter":
                    DoSearch();
                    break;
                case "btnExit":
                    if (amin8BubbleBar1.ShowCloseButton)
                    {
                        // With the close button shown, exit doubles as confirm: any selected rows
                        // are returned with OK. With none, the form just closes and a modal caller
                        // sees Cancel.
                        if (dataGridView1.SelectedRows.Count == 0)
                        {
                            Close();
                        }
                        else
                        {
                            SelectedItem = new List<ViewBarbari>();
                            foreach (DataGridViewRow item in dataGridView1.SelectedRows)
                            {
                                DataRow selectedRow = ((DataRowView)item.DataBoundItem).Row;
                                SelectedItem.Add(lst[selectedRow.Table.Rows.IndexOf(selectedRow)]);
                            }
                            DialogResult = System.Windows.Forms.DialogResult.OK;
                            Close();
                        }

                    }
                    else
                        DoExit();
                    break;
                case "btnEnd":
                    DoEnd();
                    break;
                case "btnHome":
                    DoHome();
                    break;
            }
        }
        #endregion Button Click

        #region Methods
        /// <summary>
        /// تعریف کلید های میانبر
        /// </summary>
        private void DefineKey()
        {
            amin8BubbleBar1.SetShortKeys(this, dataGridView1);
            // letters typed on the grid go into lblSearch, and each change of it searches
            new DataGridViewKeyDefinition(dataGridView1, "dataGridView1").AddKeyDefinition(dataGridView1, "lblSearch");
            lblSearch.TextChanged += (s, e) => DoSearch();
        }
        /// <summary>
        /// تنظیمات گرید
        /// </summary>
        private void SetGrid()
        {
            // The Persian captions here and the column names below pair up by index, so both
            // arrays must keep the same length and order. The widths in SetGridSize follow the
            // same order.
            string[] HeadersGrid = new string[] {
                "ردیف",
                "نام باربری",
                "تلفن",
                "تلفن همراه",
                "مدیر باربری",
                "محل فعالیت",
            };

            string[] HeadersGridEng = new string[] {
                "Radif",
                "BarbariName",
                "Tel",
                "Mobile",
                "MasoleBarbari",
                "City",
            };

            dataGridView1.Headers = HeadersGrid;
            dataGridView1.HeadersEng = HeadersGridEng;
        }

        /// <summary>
        /// اندازه گرید
        /// </summary>
        private void SetGridSize()
        {
            // Reapplied on every grid resize. There is one width per column, in the order set by
            // SetGrid.
            int[] cellwidths = new int[] {
                80,
                200,
                150,
                150,
                200,
                200
            };

            dataGridView1.Widths = cellwidths;
        }

        /// <summary>
        /// عبور دادن باربری ها به گرید
        /// </summary>
        private void fetch()
        {
            Controller_T_Barbari<ViewBarbari> Ccust = new Controller_T_Barbari<ViewBarbari>();
            // lst keeps the loaded rows so DoSort can reorder them without going back to the
            // database.
            lst = Ccust.GetAllItemByN_Factor(N_factor).ToList();
            searchFields = new string[] { ColumnNameName, "Tel", "Mobile", "MasoleBarbari", "City" };

            dtSharh = lst.AsEnumerable().ToDataTable();
            dv = new DataView(dtSharh);
            // Reapplies the current search; a null or empty filter shows every row.
            dv.RowFilter = finalFilter;
            dv.Sort = ColumnNameName + " ASC";
            SetGrid();
            // Bound last, after filter and sort, so the row count in the header reflects both.
            dataGridView1.DataSource = dv;

        }

        /// <summary>
        /// جستجو
        /// </summary>
        private void DoSearch()
        {
            // An empty search box resets the form, so every row shows again.
            if (lblSearch.Text == "")
            {
                searchExpr = "";
                DoReset();
                finalFilter = DataProvider.CreateFilter(searchFields, searchExpr);

                if (finalFilter.Length != 0)
                {
                    dv.RowFilter = finalFilter;
                }
            }
            else
            {
                // Non-empty text replaces the filter outright. dv must already exist, which fetch
                // ensures once the form has been shown.
                searchExpr = lblSearch.Text;

                finalFilter = DataProvider.CreateFilter(searchFields, searchExpr);

                dv.RowFilter = finalFilter;
                SetGridSize();
            }
        }

        /// <summary>
        /// Sort روی گرید
        /// </summary>
        private void DoSort()
        {
            // Guarded because CurrentCell is read below; an empty grid leaves the order unchanged.
            if (0 != dataGridView1.Rows.Count)
            {
                // Column 0 sorts by BarbariRadif; every other column sorts by BarbariName.
                if (dataGridView1.CurrentCell.ColumnIndex == 0)
                {
                    // Each call flips the order. A grid showing Ascending is rebuilt descending,
                    // while Descending or None is rebuilt ascending.
                    switch (dataGridView1.SortOrder.ToString())
                    {
                        case "Ascending":
                            dataGridView1.DataSource = null;
                            // Keys are compared as text, so Radif 10 sorts before Radif 9.
                            lst = lst.OrderByDescending(p => p.BarbariRadif.ToString()).ToList();
                            break;
                        case "Descending":
                        case "None":
                            dataGridView1.DataSource = null;
                            lst = lst.OrderBy(p => p.BarbariRadif.ToString()).ToList();
                            break;
                    }
                    // The table and view are rebuilt from the reordered list with the kept filter.
                    // DoSearch then reapplies the search text on top.
                    dtSharh = new DataTable();
                    dtSharh = lst.AsEnumerable().ToDataTable();
                    dv = new DataView(dtSharh);
                    dv.RowFilter = finalFilter;
                    dataGridView1.DataSource = dv;
                    SetGridSize();
                    DoSearch();
                }
                else//اگر رو سایر ستون ها جستجو شود
                {
                    switch (dataGridView1.SortOrder.ToString())
                    {
                        case "Ascending":
                            dataGridView1.DataSource = null;
                            lst = lst.OrderByDescending(p => p.BarbariName.ToString()).ToList();
                            break;

                        case "Descending":
                        case "None":
                            dataGridView1.DataSource = null;
                            lst = lst.OrderBy(p => p.BarbariName.ToString()).ToList();
                            break;

                    }

                    dtSharh = new DataTable();
                    dtSharh = lst.AsEnumerable().ToDataTable();
                    dv = new DataView(dtSharh);
                    dv.RowFilter = finalFilter;
                    dataGridView1.DataSource = dv;
                    SetGridSize();
                    DoSearch();
                }
            }
        }

        /// <summary>
        /// بستن فرم جاری
        /// </summary>
        private void DoExit()
        {
            // Cancel tells the caller that nothing was picked.
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// وارد شدن ردیف جاری
        /// </summary>
        private void DoEnter()
        {
        }

        /// <summary>
        /// انتهای سطر جاری و یا گرید
        /// </summary>
        private void DoEnd()
        {
            // Steps down one row, or goes to the last row when already there. For 5 rows, index 4
            // gives 4 + 1 >= 5 and calls MoveLast. A current row is required.
            if (dataGridView1.CurrentRow == null)
                return;
            if (dataGridView1.CurrentRow.Index + 1 >= dataGridView1.Rows.Count)
            {
                dataGridView1.MoveLast();
            }
            else
            {
                dataGridView1.MoveNext();
            }
        }

        /// <summary>
        /// ابتدای سطر جاری و یا گرید
        /// </summary>
        private void DoHome()
        {
            dataGridView1.MoveFirst();
        }

        #endregion Methods
    }
}
