/*
 * Lists the rows that clsUTSSandogh.ReportFactorModatDar returns for a filter (mode, account code,
 * two date ranges and a list of title ids) passed to the constructor, in one grid sorted by Date,
 * with the sum of SanadCount shown in the footer. The Shown handler runs SetGrid and then
 * DefineKey, so the keys start working only after the data is loaded. SetGrid leaves the sorted
 * DataView in dv, which DoPrint reads, and SetGridSize rebuilds the columns on each resize. Enter
 * opens the current row by its ID through FillSarResidTarkibi.PasResid, F2 and F5 print, and the
 * cancel key closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Printing;
using Janus.Windows.GridEX;
using System.ComponentModel.Design;
using DevComponents.DotNetBar;
using UserControls;
using Utilities;
using Janus.Windows.GridEX.EditControls;
using System.Data.SqlClient;
using DataBaseControlers;
using System.Data.OleDb;
using System.Data.Common;
using ServiceControlers;
using PosInterface;
using KarinWirelessAPI;
using System.Security.Cryptography;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System.Collections.Concurrent;
 

namespace Elsanex
{
    public class Browse_ListFactorModatDar : Amin8Form
    {
        private IContainer components=null;
        private UCLabel lblSearch;
        private UCTableLayoutPanel tableLayoutPanel1;
        private UCLabel labJamTedadFactor;
        private UCLabel laJamTedadFactor;
        private UCLabel laTedadFactor;
        private UCLabel labTedadFactor;
        private Amin8DataGridView dataGridView1;
        private NewUCGroupPanel gp;
        private Amin8BubbleBar amin8BubbleBar1;
        private BubbleBarTab bubbleBarTab1;
        
        /// <summary>
        /// Table returned by the report query; SetGrid replaces it on each call.
        /// </summary>
        private DataTable dtListFactorModatDar=null;        
        /// <summary>
        /// Date-sorted view of dtListFactorModatDar; DoPrint reads it, so printing needs SetGrid to
        /// have run first.
        /// </summary>
        private DataView dv = null;

        /// <summary>
        /// Filter values kept from the constructor and passed unchanged to ReportFactorModatDar,
        /// with mode as its first argument.
        /// </summary>
        long CodeHesab = 0;
        string MinDate = "";
        string MaxDate = "";
        List<int> SelectedTitles= new List<int>(){};
        string MinDateSarResid="";
        string MaxDateSarResid="";
        int mode = 0;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        /// <summary>
        /// The grid, the title label and the footer table sit in the group panel; SizeChanged is
        /// wired here, and it rebuilds the columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gp = new NewUCGroupPanel();
            this.dataGridView1 = new Amin8DataGridView();
            this.lblSearch = new UCLabel();
            this.tableLayoutPanel1 = new UCTableLayoutPanel();
            this.laTedadFactor = new UCLabel();
            this.labTedadFactor = new UCLabel();
            this.laJamTedadFactor = new UCLabel();
            this.labJamTedadFactor = new UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new BubbleBarTab(this.components);
            this.SuspendLayout();
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Dock = DockStyle.Top;
            this.labJamTedadFactor.Name = "labJamTedadFactor";
            this.labJamTedadFactor.Text = "جمع تعداد:";
            this.laJamTedadFactor.Name = "laJamTedadFactor";
            this.labTedadFactor.Name = "labTedadFactor";
            this.laTedadFactor.Name = "laTedadFactor";
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Dock = DockStyle.Bottom;
            this.tableLayoutPanel1.Height = 28;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.Controls.Add(this.labJamTedadFactor, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.laJamTedadFactor, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labTedadFactor, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.laTedadFactor, 3, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.DataSourceChanged += new EventHandler(this.dataGridView1_DataSourceChanged);
            this.dataGridView1.SizeChanged += new EventHandler(this.dataGridView1_SizeChanged);
            this.gp.Name = "gp";
            this.gp.Dock = DockStyle.Fill;
            this.gp.Controls.Add(this.dataGridView1);
            this.gp.Controls.Add(this.lblSearch);
            this.gp.Controls.Add(this.tableLayoutPanel1);
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = DockStyle.Bottom;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.RightToLeft = RightToLeft.Yes;
            this.Text = "فاکتورهای مدت دار";
            this.Controls.Add(this.gp);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "Browse_ListFactorModatDar";
            this.Load += new EventHandler(this.Browse_ListFactorModatDar_Load);
            this.Shown += new EventHandler(this.Browse_ListFactorModatDar_Shown);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// mode is set before InitializeComponent; the saved grid setting is applied under the key
        /// FactorSarResidSetting, and the title is shown in lblSearch. Loading waits for the Shown
        /// event.
        /// </summary>
        public Browse_ListFactorModatDar(string pTitle,int pmode, long pCodeHesab, string pMinDate, string pMaxDate, List<int> pSelectedTitles, string pMinDateSarResid, string pMaxDateSarResid, user pCurrentUser,Utilities.EnSetrr pESetrr)
        {
            mode = pmode;
            InitializeComponent();
            clsUTSetting.SetSetting(dataGridView1, this, "FactorSarResidSetting");

            CodeHesab = pCodeHesab;
            MinDate = pMinDate;
            MaxDate = pMaxDate;
            SelectedTitles = pSelectedTitles;
            MinDateSarResid = pMinDateSarResid;
            MaxDateSarResid = pMaxDateSarResid;
            currUser = pCurrentUser;
            ESetrr = pESetrr;

            lblSearch.Text = pTitle;
        }

        /// <summary>
        /// Enter opens the current row, F5 previews and F2 prints the list, Ctrl+F and Alt+S call
        /// empty handlers, and the cancel key closes.
        /// </summary>
        private void DefineKey()
        {
            KeyDefiner objKey = new KeyDefiner();

            objKey.parent = this;

            objKey.Executefunction = DoEnter;
            objKey.CancelExecutefunction = DoExit;
            objKey.EndKeyfunction = DoEnd;
            objKey.Homefunction = DoHome;
            objKey.Functionkey5 = DoPrintPreviesF2;
            objKey.F2 = DoPrintF2;
            objKey.CtrlF = DoSearch;
            objKey.AltS = DoSort;

            objKey.Attach();
        }
        private void DoPrintPreviesF2()
        {
            DoPrint(true);
        }
        private void DoPrintF2()
        {
            DoPrint(false);
        }
        /// <summary>
        /// Only Printer_Size_Type 1 prints; any other value does nothing. The sorted view is copied
        /// into a new table inside a new DataSet that becomes the report's data source.
        /// </summary>
        private void DoPrint(bool Preview)
        {
            switch (currApplicationSetting.Printer_Size_Type)
            {
                case 1:
                    Reports.ListFactorAHM objListAHM = new Reports.ListFactorAHM(currApplicationSetting);

                    DataTable dt;
                    dt = dv.ToTable();

                    DataSet DSPrint = new DataSet();
                    DSPrint.Tables.Add(dt);

                    objListAHM.DataSource = DSPrint;

                    objListAHM.CreateReport();
                    if (Preview == true)
                        objListAHM.PrintPreview(5);
                    else
                        objListAHM.PrintReport();

                    break;
            }
        }


        /// <summary>
        /// Rebuilds the columns, unbinds the grid, runs the report inside a transaction it commits
        /// right away, sorts the result by Date and binds a copy made in that order.
        /// </summary>
        private void SetGrid()
        {
            SetGridSize();
            dataGridView1.DataSource = null;
            clsUTSSandogh objUTSSandogh = new clsUTSSandogh();
            objUTSSandogh.pCon = currApplicationSetting.Sqlcon;
            var Tr = DBcontrols.BeginTrans();
            dtListFactorModatDar = objUTSSandogh.ReportFactorModatDar(mode,Tr,CodeHesab, MinDate, MaxDate, SelectedTitles, MinDateSarResid, MaxDateSarResid);
            object sumObject;
            DBcontrols.CommitTrans(Tr);
            dv = dtListFactorModatDar.DefaultView;
            dv.Sort = "Date";

            DataTable dt;

            // ToTable copies the rows in dv's sort order, so the grid shows them by Date.
            dt = dv.ToTable();
            dataGridView1.DataSource = dt;
            if (dt != null)
            {
                {
                    // Sums SanadCount over every row (empty filter); "{0:#,0}" groups thousands,
                    // so 12345 shows as 12,345, and a table with no rows gives DBNull, which shows
                    // as an empty label.
                    sumObject = dt.Compute("Sum(SanadCount)", "");
                    laJamTedadFactor.Text = string.Format("{0:#,0}", sumObject);
                }
            }
        }

        /// <summary>
        /// Clears and re-adds the five columns, sizing four of them as percentages of the width
        /// less 47, with integer division. A grid 800 wide gives dgvwidth 753: Date, FactorID and
        /// SanadCount get 112 each, factorDescription 263, and count keeps a fixed 50 while hidden.
        /// </summary>
        private void SetGridSize()
        {
            dataGridView1.Columns.Clear();

            int dgvwidth = dataGridView1.Width - 32 - 15;
            dataGridView1.Columns.Add("count", "رديف");
            dataGridView1.Columns.Add("Date", "تاريخ");
            dataGridView1.Columns.Add("FactorID", "شماره سند");
            dataGridView1.Columns.Add("factorDescription", "شرح سند");
            dataGridView1.Columns.Add("SanadCount", "تعداد");

            dataGridView1.Columns["Date"].Width = (dgvwidth * 15) / 100;
            dataGridView1.Columns["count"].Width = 50;
            dataGridView1.Columns["FactorID"].Width = (dgvwidth * 15) / 100;
            dataGridView1.Columns["factorDescription"].Width = dgvwidth * 35 / 100;
            dataGridView1.Columns["SanadCount"].Width = dgvwidth * 15 / 100;

            dataGridView1.Columns["Date"].Visible = true;
            dataGridView1.Columns["count"].Visible = false;
            dataGridView1.Columns["FactorID"].Visible = true;
            dataGridView1.Columns["factorDescription"].Visible = true;
            dataGridView1.Columns["SanadCount"].Visible = true;

            dataGridView1.Columns["Date"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.Columns["count"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.Columns["FactorID"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.Columns["factorDescription"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.Columns["SanadCount"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dataGridView1.Columns["Date"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.Columns["count"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.Columns["FactorID"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridView1.Columns["factorDescription"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridView1.Columns["SanadCount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        }
        private void Calculate()
        {
        }

        private void fetch()
        {
            Calculate();
        }

        private void DoDelete()
        {
        }

        /// <summary>
        /// Versions 1 and 2 do the same thing; any other Version does nothing. The current row's ID
        /// must hold a long, since (long) unboxes it, and a null row is skipped.
        /// </summary>
        private void DoShowFactor()
        {
            switch (currApplicationSetting.Version)
            {
                case "1":
                    {

                        DataRow dr=dataGridView1.GetCurrentDataRow();
                        if (dr != null)
                        {                          
                            int pTranType = (new FillSarResidTarkibi(this, currApplicationSetting.GeneralSetting, ExecuteEnum.Uppdate, ObjectEnum.sarresidtarkibi, VirDB_Behavoir.normalMode) { countIsOO4 = true, currUser = currUser, pESetrr = Utilities.EnSetrr.SarResidTarkibiPasResid}).PasResid((long)dr["ID"]);
                            fetch();
                        }
                    }
                    break;
                case "2":
                    {
                        DataRow dr=dataGridView1.GetCurrentDataRow();
                        if (dr != null)
                        {                          
                            int pTranType = (new FillSarResidTarkibi(this, currApplicationSetting.GeneralSetting, ExecuteEnum.Uppdate, ObjectEnum.sarresidtarkibi, VirDB_Behavoir.normalMode) { countIsOO4 = true, currUser = currUser, pESetrr = Utilities.EnSetrr.SarResidTarkibiPasResid}).PasResid((long)dr["ID"]);
                            fetch();
                        }
                    }
                    break;    
                                
            }
        }

        private void Browse_ListFactorModatDar_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// SetGrid runs before DefineKey, so dv is set before any print key can be pressed.
        /// </summary>
        private void Browse_ListFactorModatDar_Shown(object sender, EventArgs e)
        {
            SetGrid();
            DefineKey();
            lblSearch.Focus();
        }
        private void DoSort()
        {
        }
        private void DoSearch()
        {
        }
        private void DoEnter()
        {
            DoShowFactor();
        }

        private void dataGridView1_DataSourceChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Rebuilds the columns on every resize, but only when the grid's Template is not null.
        /// </summary>
        private void dataGridView1_SizeChanged(object sender, EventArgs e)
        {
            if (dataGridView1.Template != null)
            {
                SetGridSize();
            }
        }

        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
        }
        /// <summary>
        /// Clears the grid's custom filters, then closes the form.
        /// </summary>
        private void DoExit()
        {
            this.dataGridView1.ClearCustomFilters();
            this.Close();
        }
        private void DoEnd()
        {
        }
        private void DoHome()
        {
        }




    }
}
