/*
 * Displays, in a grid, the rows a report procedure returns for one cost domain and one work
 * station, and offers navigation, sorting, searching and printing over them. The constructor
 * stores the domain ID and the work station view. On Load, setGrid builds a binding list whose
 * parameters come from those two values, binds it through the binding source and defines the
 * columns; on Shown, the grid fetches its rows under a wait cursor. Printing starts only when the
 * grid has rows, and it works from the first bound item and a renamed copy of the grid's sorted
 * and filtered table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

using Utilities;
using DataBaseControlers;
using DataBaseControlers.Class.F_Cost;

namespace Elsanex.Menu__Cost.ReportCost
{
    public partial class Browse_CostReportEfflciencyKup : Amin8Form
    {
        private System.ComponentModel.IContainer components;
        private NewAmin8DataGridView Amin8DataGridView1;
        private UserControls.UCLabel lab_search;
        private UserControls.UCLabel la1;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private System.Windows.Forms.BindingSource BindingSource1;
        private UserControls.UCLabel lab1;
        private UserControls.UCTableLayoutPanel amin8TableLayoutPanel1;
        private UserControls.UCLabel lab4;
        private UserControls.UCLabel lab3;
        private UserControls.UCLabel la4;
        private UserControls.UCLabel lab2;
        private UserControls.UCLabel la2;
        private UserControls.UCLabel la3;
        private UserControls.UCLabel la5;
        private UserControls.UCLabel la6;
        private UserControls.UCLabel lab5;
        private UserControls.UCLabel lab6;

        Amin8BindingList<clsViewEfflciencyKup> lstbndKalaForoushBazaryab;
        int CostDomain_ID;
        string nameDomain; 
        clsViewCostWorkStation ViewCostWorkStation;
        clsViewEfflciencyKup view;
        string title;


        /// <summary>
        /// Stores the values setGrid will read. ViewCostWorkStation must not be null, because
        /// setGrid reads its CostWorkStation_ID during Load.
        /// </summary>
        public Browse_CostReportEfflciencyKup(EnSetrr pESetrr, user pCurrentUsers,int CostDomain_ID,string nameDomain,clsViewCostWorkStation ViewCostWorkStation)
        {
            InitializeComponent();
            ESetrr = pESetrr;
            CurrentUsers = pCurrentUsers;
            this.CostDomain_ID = CostDomain_ID;
            this.nameDomain = nameDomain; 
            this.ViewCostWorkStation = ViewCostWorkStation;        
         
        }

        /// <summary>
        /// Disposes the designer's container only on an explicit Dispose, then defers to the base
        /// form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void Browse_CostReportEfflciencyKup_Load(object sender, EventArgs e)
        {
            setGrid();
        }

        /// <summary>
        /// Shown fires after Load, so by the time Fetch runs here setGrid has already set up the
        /// list, the procedure names and the columns. The wait cursor covers only the fetch call.
        /// </summary>
        private void Browse_CostReportEfflciencyKup_Shown(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            this.Amin8DataGridView1.Fetch();
            this.Cursor = Cursors.Default;
        }


        /// <summary>
        /// Configures the grid but does not load it: the parameterised binding list, the procedure
        /// and table names, and the column layout. Rows are loaded later by the Shown handler or
        /// through fetch.
        /// </summary>
        public void setGrid()
        {
            this.lstbndKalaForoushBazaryab = new Amin8BindingList<clsViewEfflciencyKup>(CurrentUsers);
            this.lstbndKalaForoushBazaryab.IgnoreConditions.Add("File_No");
            this.lstbndKalaForoushBazaryab.AddParameter("@CostDomain_ID", CostDomain_ID);
            this.lstbndKalaForoushBazaryab.AddParameter("@Cost_WorkStation_ID", ViewCostWorkStation.CostWorkStation_ID);
            
            this.BindingSource1.DataSource = this.lstbndKalaForoushBazaryab;

            // Rows come from the report procedure. The save procedure and table named here are the
            // same ones the editing screen for these rows uses.
            this.Amin8DataGridView1.DataSetDBScript_Fetch = "spr_Cost_CostReportEfflciencyKup";
            this.Amin8DataGridView1.DataSetDBScript_Save = "spr_Cost_CostWorkStationMasrafKup_Save";
            this.Amin8DataGridView1.DataSetDBScript_Delete = "";
            this.Amin8DataGridView1.Update_On_Table = "Cost_CostWorkStationMasrafKup";


            Amin8DataGridView1.ClearColumnProperties();

            this.Amin8DataGridView1.DataSource = this.BindingSource1;
            
            // The first seven columns are added inline without summary options; among them, only
            // FactorCode is given the Sum total type.
            Amin8DataGridView1.ColumnProperties.Columns.Add(new ClsColumnProperties("kh_forosh", "کد مشتری ", 55, Alignment.Center, EnDataType.Integer, DataGridViewContentAlignment.MiddleCenter, false, EnTotalType.NotUse, null, null));
            Amin8DataGridView1.ColumnProperties.Columns.Add(new ClsColumnProperties("nameKhForosh", "نام مشتری", 100, Alignment.Center, EnDataType.String, DataGridViewContentAlignment.MiddleCenter, false, EnTotalType.NotUse, null, null));
            Amin8DataGridView1.ColumnProperties.Columns.Add(new ClsColumnProperties("FactorCode", "شماره فاکتور", 80, Alignment.Center, EnDataType.Integer, DataGridViewContentAlignment.MiddleCenter, false, EnTotalType.Sum, null, null));
            Amin8DataGridView1.ColumnProperties.Columns.Add(new ClsColumnProperties("Tarikh", "تاریخ", 80, Alignment.Center, EnDataType.String, DataGridViewContentAlignment.MiddleCenter, false, EnTotalType.NotUse, null, null));
            Amin8DataGridView1.ColumnProperties.Columns.Add(new ClsColumnProperties("FullKala", "نام کالا", 180, Alignment.Center, EnDataType.Integer, DataGridViewContentAlignment.MiddleCenter, false, EnTotalType.NotUse, null, null));
            Amin8DataGridView1.ColumnProperties.Columns.Add(new ClsColumnProperties("FullGroup", "نام گروه", 180, Alignment.Center, EnDataType.Integer, DataGridViewContentAlignment.MiddleCenter, false, EnTotalType.NotUse, null, null));           
            Amin8DataGridView1.ColumnProperties.Columns.Add(new ClsColumnProperties("CommentName", "نام دلیل", 180, Alignment.Center, EnDataType.Integer, DataGridViewContentAlignment.MiddleCenter, false, EnTotalType.NotUse, null, null));
            
            // Each of the seven numeric columns below gets NotUse as its total type and
            // SummaryUseMathFunction set to true. All seven are added together afterwards, in the
            // order they are created.
            ClsColumnProperties ColNum = new ClsColumnProperties("AccountNum", "کارت مبنا", 80, Alignment.Left, EnDataType.Decimal, DataGridViewContentAlignment.MiddleRight, false, EnTotalType.NotUse, null, null);
            ColNum.SummaryUseMathFunction = true;

            ClsColumnProperties ColmanBar = new ClsColumnProperties("Manabar", "مانابر", 80, Alignment.Left, EnDataType.Decimal, DataGridViewContentAlignment.MiddleRight, false, EnTotalType.NotUse, null, null);
            ColmanBar.SummaryUseMathFunction = true;

            ClsColumnProperties ColTull = new ClsColumnProperties("Tull", "تعداد تولید", 80, Alignment.Left, EnDataType.Decimal, DataGridViewContentAlignment.MiddleRight, false, EnTotalType.NotUse, null, null);
            ColTull.SummaryUseMathFunction = true;

            ClsColumnProperties ColMasrafCount = new ClsColumnProperties("Count", "مصرف برای تولیدات", 80, Alignment.Left, EnDataType.Decimal, DataGridViewContentAlignment.MiddleRight, false, EnTotalType.NotUse, null, null);
            ColMasrafCount.SummaryUseMathFunction = true;

            ClsColumnProperties ColCount = new ClsColumnProperties("", "تعداد", 80, Alignment.Left, EnDataType.Decimal, DataGridViewContentAlignment.MiddleRight, false, EnTotalType.NotUse, null, null);
            ColCount.SummaryUseMathFunction = true;

            ClsColumnProperties ColPrice = new ClsColumnProperties("Price", "قیمت", 80, Alignment.Left, EnDataType.Decimal, DataGridViewContentAlignment.MiddleRight, false, EnTotalType.NotUse, null, null);
            ColPrice.SummaryUseMathFunction = true;

            ClsColumnProperties ColPriceSum = new ClsColumnProperties("PriceSum", "جمع کل", 80, Alignment.Left, EnDataType.Decimal, DataGridViewContentAlignment.MiddleRight, false, EnTotalType.NotUse, null, null);
            ColPriceSum.SummaryUseMathFunction = true;

            Amin8DataGridView1.ColumnProperties.Columns.Add(ColNum);
            Amin8DataGridView1.ColumnProperties.Columns.Add(ColmanBar);
            Amin8DataGridView1.ColumnProperties.Columns.Add(ColTull);
            Amin8DataGridView1.ColumnProperties.Columns.Add(ColMasrafCount);
            Amin8DataGridView1.ColumnProperties.Columns.Add(ColCount);
            Amin8DataGridView1.ColumnProperties.Columns.Add(ColPrice);
            Amin8DataGridView1.ColumnProperties.Columns.Add(ColPriceSum);

  

            // The columns bound to UserName, Udate and Uhour come after the numeric block, so they
            // appear at the end of the column list.
            Amin8DataGridView1.ColumnProperties.Columns.Add(new ClsColumnProperties("UserName", "نام کاربر", 140, Alignment.FarRight, EnDataType.String, DataGridViewContentAlignment.MiddleRight, false, EnTotalType.NotUse, null, null));
            Amin8DataGridView1.ColumnProperties.Columns.Add(new ClsColumnProperties("Udate", "تاریخ ثبت", 80, Alignment.Center, EnDataType.String, DataGridViewContentAlignment.MiddleCenter, false, EnTotalType.NotUse, null, null));
            Amin8DataGridView1.ColumnProperties.Columns.Add(new ClsColumnProperties("Uhour", "ساعت ثبت", 80, Alignment.Center, EnDataType.Integer, DataGridViewContentAlignment.MiddleCenter, false, EnTotalType.NotUse, null, null));


            // The summary row is switched off for this report.
            Amin8DataGridView1.IsSummaryRowVisible = false;
            // This second assignment replaces the table name set near the top of this method, so
            // this value is the one in effect once setGrid returns.
            Amin8DataGridView1.Update_On_Table = "ic_clsForosh";
            Amin8DataGridView1.IsVisibleSpecialPanel = false;

            // Applies the collected column descriptors once all of them are in place, before the
            // filter and list-changed handlers are attached.
            Amin8DataGridView1.ApplyToColumnProperties();

            Amin8DataGridView1.OnFilterMethodColumn += new Amin8DataGridView.FilterMethodEvent(filterMethod);
            Amin8DataGridView1.OnListChanged += new ListChanged(Amin8DataGridView1_OnListChanged);
        }

        


        /// <summary>
        /// Points the binding source back at the current list and refreshes the grid from it. Like
        /// the Shown handler, it needs setGrid to have run first.
        /// </summary>
        private void fetch()
        {
            this.BindingSource1.DataSource = this.lstbndKalaForoushBazaryab;
            this.Amin8DataGridView1.DataBindRefresh(this.lstbndKalaForoushBazaryab);
        }

        private void Amin8DataGridView1_OnListChanged(Utilities.EnGridSummaryCall CallAs)
        {
        }

        /// <summary>
        /// Every call returns null, so no column gets a filter expression from this form.
        /// </summary>
        public Expression<Func<clsViewEfflciencyKup, bool>> filterMethod(System.String propertyName, System.String filterString, Utilities.FilterOperand filterOperand)
        {
            return null;
        }



        /// <summary>
        /// With zero grid rows nothing is printed. The bubble bar's print button always asks for
        /// the preview path.
        /// </summary>
        public void DoPrint(bool Preview)
        {
            if (this.Amin8DataGridView1.Rows.Count > 0)
            {
                if (Preview == true)
                    DoPrintWithPreview();
                else
                    DoPrintWithOutPreview();
            }
        }

        private void DoPrintWithPreview()
        {
            // Casts the first bound item to the report view type. DoPrint checks for rows before
            // this index is read.
            DataBaseControlers.Class.F_Cost.clsViewEfflciencyKup view = (clsViewEfflciencyKup)this.BindingSource1[0];
        }

        private void DoPrintWithOutPreview()
        {
            // Works on a copy of the grid's sorted and filtered table, so renaming columns leaves
            // the grid's own table unchanged. DataTable's name indexer returns null for a missing
            // column, so the table must hold every name below or the rename throws a
            // NullReferenceException.
            DataTable kardeX = this.Amin8DataGridView1.DataTableSortFiltter;
            DataTable kardes = kardeX.Copy();
            // Each listed column is renamed to a single letter; the letters run Q, then A through
            // P, then R through U.
            kardes.Columns["CostWorkStationMasrafKup_ID"].ColumnName = "Q";
            kardes.Columns["CodeKupon"].ColumnName = "A";
            kardes.Columns["CodeKupon_pr"].ColumnName = "B";
            kardes.Columns["NameKupon_pr"].ColumnName = "C";
            kardes.Columns["CodeKala"].ColumnName = "D";
            kardes.Columns["MakoonNo"].ColumnName = "E";
            kardes.Columns["NameKala"].ColumnName = "F";
            kardes.Columns["UnitKol"].ColumnName = "G";
            kardes.Columns["TullCount"].ColumnName = "H";
            kardes.Columns["CountMasrafByTool"].ColumnName = "I";
            kardes.Columns["CountPackingByTool"].ColumnName = "J";
            kardes.Columns["CountMasrafAll"].ColumnName = "K";
            kardes.Columns["gheymat"].ColumnName = "L";
            kardes.Columns["PriceMAsrafAll"].ColumnName = "M";
            kardes.Columns["NameMashin"].ColumnName = "N";
            kardes.Columns["loss"].ColumnName = "O";
            kardes.Columns["PriceMAsrafAllWithLoss"].ColumnName = "P";
            kardes.Columns["UserName"].ColumnName = "R";
            kardes.Columns["Udate"].ColumnName = "S";
            kardes.Columns["Uhour"].ColumnName = "T";
            kardes.Columns["WorkStationName"].ColumnName = "U";
            // The first bound item is read only after the renaming, and again relies on DoPrint
            // having found rows.
            DataBaseControlers.Class.F_Cost.clsViewEfflciencyKup view = (clsViewEfflciencyKup)this.BindingSource1[0];
        }


        private void DoExit()
        {
            this.Close();
        }

        /// <summary>
        /// Jumps to the first row; DoEnd below jumps to the last.
        /// </summary>
        private void DoHome()
        {
            this.Amin8DataGridView1.DataMoveFirst();
        }

        private void DoEnd()
        {
            this.Amin8DataGridView1.DataMoveLast();
        }

        /// <summary>
        /// Sort and search each show a wait cursor around the grid call and restore the default
        /// cursor when it returns.
        /// </summary>
        private void DoSort()
        {
            this.Cursor = Cursors.WaitCursor;
            this.Amin8DataGridView1.DataSort();
            this.Cursor = Cursors.Default;
        }

        private void DoSearch()
        {
            this.Cursor = Cursors.WaitCursor;
            this.Amin8DataGridView1.DataSearch();
            this.Cursor = Cursors.Default;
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
        /// KeyPreview lets the form receive key presses before the focused grid does. Alt with H,
        /// E, X, S, R, O or T maps to first row, last row, exit, sort, search, select row and
        /// select all. Unlike the editing screen, Alt+R here searches instead of moving to the next
        /// row.
        /// </summary>
        private void DefineKey()
        {
            this.KeyPreview = true;

            this.KeyDown += (sender, e) =>
            {
                if (e.Alt && e.KeyCode == Keys.H)
                    DoHome();

                if (e.Alt && e.KeyCode == Keys.E)
                    DoEnd();

                if (e.Alt && e.KeyCode == Keys.X)
                    DoExit();

                if (e.Alt && e.KeyCode == Keys.S)
                    DoSort();

                if (e.Alt && e.KeyCode == Keys.R)
                    DoSearch();

                if (e.Alt && e.KeyCode == Keys.O)
                    DoSelectRow();

                if (e.Alt && e.KeyCode == Keys.T)
                    DoSelectAll();
            };
        }

        /// <summary>
        /// Dispatches by button Name; the default branch, and any name not listed, does nothing.
        /// EndEdit runs after each click and commits any edit still open on the binding source's
        /// current item.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            switch (e.ButtonItem.Name)
            {
                case "btnExit":
                    DoExit(); break;
                case "btnHome":
                    DoHome(); break;
                case "btnEnd":
                    DoEnd(); break;
                case "btnSort":
                    DoSort(); break;
                case "btnSearch":
                    DoSearch(); break;
                case "btnSelectRow":
                    DoSelectRow(); break;
                case "btnSelectAll":
                    DoSelectAll(); break;
                case "btnPrint":
                    DoPrint(true); break;

                default:
                    break;
            }
            this.BindingSource1.EndEdit();
        }            
    }
}
