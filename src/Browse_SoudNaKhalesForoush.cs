/*
 * Shows a gross-profit-on-sales grid for the filters passed to the constructor, and lets the user
 * print it or open one item's detail. The constructor only stores the filters. Load registers the
 * Enter key and fetches one table into the shared DataView dv, then runs
 * CalculatTotal.CalcultorRowfoot on it. It then treats the last table row as the totals row,
 * recomputes that row's percent and copies its values into the footer labels. The print, preview
 * and chart buttons all copy rows from dv, so they print what Load produced. Enter opens
 * Browse_SoudNKFBRiz for the selected row with the same filters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using Elsanex.Classes;

using System.Windows.Forms;
using DataBaseControlers;
using UserControls;
using Utilities;
using Elsanex.Properties;

namespace Elsanex
{
    public partial class Browse_SoudNaKhalesForoush : Amin8Form
    {     
        #region داده ها
        /// <summary>
        /// The view the grid shows and both print paths copy from; it is set only in fetch, so the
        /// print methods rely on Load having run first.
        /// </summary>
        public System.Data.DataView dv;
        
        /// <summary>
        /// Filter values kept from the constructor. fetch passes some of them to the data query and
        /// DoEnter forwards them to the detail form, so a change to these fields must be kept in
        /// step with both calls.
        /// </summary>
        int typeBase;
        private int codeGorouhKala, codeAnbar, azFactor, taFactor;
        private string nameGorouhKala, nameAnabr, azTarikh, taTarikh, serial;
        private bool notPresentNotForoush, calcuateNoPrice;
        private bool withKala2, withLevelVorodFilter;
        private DataBaseControlers.ViewLevelAfloat vLevelAfloat1, vLevelAfloat2, vLevelAfloat3;
        private int Code_Cala2;
        private string Name_Cala2;
        long codeHesab;
        string nameHesab;
        #endregion
      
        /// <summary>
        /// Stores arguments only; nothing is fetched until Load. A store code of -1 is kept as 0.
        /// eSetrr and currentUser are set here and read later by fetch, the permission checks and
        /// the report choice.
        /// </summary>
        public Browse_SoudNaKhalesForoush(int typeBase, int codeGorouhKala, string nameGorouhKala, int pCode_Cala2, string pName_Cala2, string pSerial, int codeAnbar, string nameAnbar, long codeHesab, string nameHesab, int azFactor, int taFactor, string azTarikh, string taTarikh, bool notPresentNotForoush, bool pCalcuateNoPrice, bool pWithKala2, bool pWithLevelVorodFilter, DataBaseControlers.ViewLevelAfloat pvLevelAfloat1, DataBaseControlers.ViewLevelAfloat pvLevelAfloat2, DataBaseControlers.ViewLevelAfloat pvLevelAfloat3, DataBaseControlers.user pCurrentUser, Utilities.EnSetrr pESetrr)
        {
            InitializeComponent();

            this.typeBase = typeBase;
            this.codeGorouhKala = codeGorouhKala;
            this.nameGorouhKala = nameGorouhKala;
            this.Code_Cala2 = pCode_Cala2;
            this.Name_Cala2 = pName_Cala2;
            this.codeAnbar = (codeAnbar == -1) ? 0 : codeAnbar;
            this.nameAnabr = nameAnbar;
            this.codeHesab = codeHesab;
            this.nameHesab = nameHesab;
            this.azFactor = azFactor;
            this.taFactor = taFactor;
            this.azTarikh = azTarikh;
            this.taTarikh = taTarikh;
            this.notPresentNotForoush = notPresentNotForoush;
            this.calcuateNoPrice = pCalcuateNoPrice;
            this.withKala2 = pWithKala2;
            this.withLevelVorodFilter = pWithLevelVorodFilter;
            this.vLevelAfloat1 = pvLevelAfloat1;
            this.vLevelAfloat2 = pvLevelAfloat2;
            this.vLevelAfloat3 = pvLevelAfloat3;
            this.serial = pSerial;

            this.eSetrr  = pESetrr;
            this.currentUser = pCurrentUser;
        }

        #region متد ها
        
        
        void fetch()
        { 
            int kalaa = (Code_Cala2 == 0) ? 0 : Code_Cala2;

            // Applies the constructor's -1 to 0 mapping again on the field itself, so the value
            // sent to the query matches the one DoEnter later forwards.
            if (codeAnbar == -1)
                codeAnbar = 0;   

            DataSet ds;
            // The query receives the user id, group, item, serial, base type, store, date range,
            // eSetrr, owner id and account; only the first table of the returned set is shown.
            dgControler.FetchDataSodNakhalesForoush(out ds, currentUser.id, codeGorouhKala, kalaa, serial, typeBase, codeAnbar, azTarikh, taTarikh, eSetrr, Middle.UserUnion.ownerId, codeHesab);
            
            dv = new DataView(ds.Tables[0]);

            dataGridView1.DataSource = dv;
        }

        /// <summary>
        /// Load calls this and then calls DefineKey again, so Enter is passed to AddKey twice.
        /// </summary>
        void SetGrid()
        {
            GF_DBDelLasDate = "";

            DefineKey();
            SetGridSize();            
        }
        
        void SetGridSize()
        {

        }
        #region متدهم
        /// <summary>
        /// Enter is the only key bound here; it opens the detail form through DoEnter.
        /// </summary>
        void DefineKey()
        {
            AddKey(Keys.Enter, DoEnter);
        }
        #endregion
        void DoPrintPreviesF2()
        {
            DoPrint(true);
        }

        void DoPrintF2()
        {
            DoPrint(false);
        }

        void DoPrintPreviesF3()
        {
            PrintChart(true);
        }

        void DoPrintF3()
        {
            PrintChart(false);
        }

        /// <summary>
        /// Shows the no-access message and stops when the user lacks this report's permission. On
        /// the Abbas, Shams and ShamimKish interfaces it returns silently, so the chart button does
        /// nothing there.
        /// </summary>
        void PrintChart(bool Preview)
        {
            if (!ManagementUser.ReportPermission(currentUser, ManagementUser.Reports.SodNaKhalesForoush))
            {
                ManagementUser.NotAccessWork();
                return;
            }

            if (ManagementUser.HelperInterFace.IsInterFaceAbbas
            || ManagementUser.HelperInterFace.IsInterFaceShams
            || ManagementUser.HelperInterFace.IsInterFaceShamimKish)
                return;

            DoPrintChart(Preview);
        }

        /// <summary>
        /// Reached only through PrintChart, which has already checked permission. It prints a copy
        /// made by dv.ToTable, which keeps the view's current filter and sort order. On Hekmat the
        /// Stimulsoft preview opens whatever Preview is. Otherwise eSetrr picks one of the three
        /// rprs report-name fields, and ".rpt" is appended to that name.
        /// </summary>
        void DoPrintChart(bool Preview)
        {
            DataSet myDataSetss = new DataSet();
            myDataSetss.Tables.Add(dv.ToTable().Copy());

            if (ManagementUser.HelperInterFace.IsInterFaceHekmat)
            {
                StimulsoftReports.Printer.StimulsoftPrinter.Preview(Settings.Default.BrowseSod, "", Utilities.clsReport.ref_SetExpression(true), myDataSetss);
                return;
            }

            DataBaseControlers.clsEshterak _EshterakInfo = new DataBaseControlers.clsEshterak();
            _EshterakInfo.LoadRecord(Middle.UserUnion.ownerId);

            string nameReport = "";
            switch ((int)eSetrr.intValue)
            {
                case (int)Utilities.TypeFactor.NoSelect:
                    nameReport = rprsZarariAnbar.Value;
                    break;
                case (int)Utilities.TypeFactor.Buy:
                    nameReport = rprsZarariSharid.Value;
                    break;
                case (int)Utilities.TypeFactor.Sale:
                    nameReport = rprsZarariForoshande.Value;
                    break;
            }
            if (Preview)
            {
                Classes.clsReport.PreviewReport(myDataSetss, nameReport + ".rpt", Utilities.clsReport.ref_SetExpression(true));
            }
            else
            {
                Classes.clsReport.PrintReport(myDataSetss, nameReport + ".rpt", Utilities.clsReport.ref_SetExpression(true));
            }
        }

        void DoUnSelectAll()
        {
        }

        void DoSelectAll()
        {
        }       

        void DoInsert()
        {
        }

        /// <summary>
        /// Uses the same permission check as PrintChart but excludes no interface. Unlike
        /// DoPrintChart, it builds a full path under StartupPath\Reports from fixed file names:
        /// NoSelect gives rprsZarariAnbar.rpt, Buy gives rprsZarariSharid.rpt and Sale gives
        /// rprsZarariForoshande.rpt.
        /// </summary>
        void DoPrint(bool Preview)
        {
            if (!ManagementUser.ReportPermission(currentUser, ManagementUser.Reports.SodNaKhalesForoush))
            {
                ManagementUser.NotAccessWork();
                return;
            }
            
			System.Data.DataTable dt = this.dv.ToTable().Copy();

            DataBaseControlers.clsEshterak _EshterakInfo = new DataBaseControlers.clsEshterak();
            _EshterakInfo.LoadRecord(Middle.UserUnion.ownerId);

            string pathReport = "";
            // On the Hekmat interface the Stimulsoft report opens in preview even when a plain
            // print was requested.
            if (ManagementUser.HelperInterFace.IsInterFaceHekmat)
            {
                pathReport = Application.StartupPath + @"\Reports\" + Settings.Default.BrowseSod;

                DataSet dsReport = new DataSet();
                dsReport.Tables.Add(dt);
                StimulsoftReports.Printer.StimulsoftPrinter.Preview(Settings.Default.BrowseSod, "", Utilities.clsReport.ref_SetExpression(true), dsReport);
                return;
            }
            else
            {
                switch ((int)eSetrr.intValue)
                {
                    case (int)Utilities.TypeFactor.NoSelect:
                        pathReport = Application.StartupPath + @"\Reports\" + "rprsZarariAnbar.rpt";
                        break;
                    case (int)Utilities.TypeFactor.Buy:
                        pathReport = Application.StartupPath + @"\Reports\" + "rprsZarariSharid.rpt";
                        break;
                    case (int)Utilities.TypeFactor.Sale:
                        pathReport = Application.StartupPath + @"\Reports\" + "rprsZarariForoshande.rpt";
                        break;
                }
            }

            if (Preview)
              Classes.clsReport.PreviewReport(pathReport, dt, Utilities.clsReport.ref_SetExpression(true));
            else
                Classes.clsReport.PrintReport(pathReport, dt, Utilities.clsReport.ref_SetExpression(true));
        }

        #region کلید های  تابع
        /// <summary>
        /// Returns without action when no row is current or the row's CodeKala is DBNull. Otherwise
        /// CodeKala is unboxed as int, and the detail form is shown under this form's MDI parent.
        /// </summary>
        void DoEnter()
        {
            DataRowView row = dataGridView1.CurrentRow == null ? null : dataGridView1.CurrentRow.DataBoundItem as DataRowView;
            if (row == null || row["CodeKala"] == DBNull.Value)
                return;
            new Browse_SoudNKFBRiz(typeBase, (int)row["CodeKala"], row["NameKala"].ToString(), Code_Cala2, Name_Cala2, serial, codeHesab, nameHesab, azFactor, taFactor, azTarikh, taTarikh, codeAnbar, calcuateNoPrice, vLevelAfloat1, vLevelAfloat2, vLevelAfloat3, currentUser, ESetrr) { MdiParent = MdiParent }.Show();
        }

        void DoEnd()
        {
        }

        void DoHome()
        {
        }

        void DoExit()
        {
            this.Close();
        }
        #endregion
        #endregion

        #region ایونت ها
        /// <summary>
        /// The order matters: fetch creates dv and binds it, and the totals and labels below read
        /// from that view.
        /// </summary>
        private void Browse_SoudNaKhalesForoush_Load(object sender, EventArgs e)
        {
            SetGrid();
            DefineKey();
            fetch();
            CalculatTotal.CalcultorRowfoot((DataView)dataGridView1.DataSource);
            if (dv.Count > 0)
            {
                // the totals row's percent is its profit over its sales (not the rows' percents added); the labels show its quantity, percent and profit
                DataRow total = dv.Table.Rows[dv.Table.Rows.Count - 1];
                // Example: Sud 250 and MablaghForoush 1000 give 250 × 100 / 1000 = 25.00. When
                // sales are zero the percent is set to 0 rather than dividing. The casts expect
                // both columns to hold decimals.
                total["DarsadSud"] = (decimal)total["MablaghForoush"] == 0 ? 0M : decimal.Round((decimal)total["Sud"] * 100M / (decimal)total["MablaghForoush"], 2);
                labSumkhales.Text = total["Tedad"].ToString(); labSumDars.Text = total["DarsadSud"].ToString(); labSumSud.Text = total["Sud"].ToString();
            }
            dataGridView1.DataSource = dv;
        }

        private void Browse_SoudNaKhalesForoush_Shown(object sender, EventArgs e)
        {
            // With no rows the button bar is hidden, so print, preview, chart and exit are not
            // reachable from it.
            if (dataGridView1.Rows.Count == 0)
            {
                amin8BubbleBar1.Visible = false;

                checkGhoseOrder checkGhoseOrder = new checkGhoseOrder();
                checkGhoseOrder.BringToFront();
                checkGhoseOrder.Size = new System.Drawing.Size(this.Width, 30);
                checkGhoseOrder.Location = new System.Drawing.Point(0, 0);
            }
        }

        private void Browse_SoudNaKhalesForoush_SizeChanged(object sender, EventArgs e)
        {
        }

        private void dataGridView1_DataSourceChanged(object sender, EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Print and preview go through DoPrint and its permission check. The chart button calls
        /// PrintChart with a direct print.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            if (e.Button == amin8BubbleBar1.btnprint)
            {
                DoPrintF2();
            }
            else if (e.Button == amin8BubbleBar1.btnPrivew)
            {
                DoPrintPreviesF2();
            }
            else if (e.Button == mbtnPrintChart)
            {
                DoPrintF3();
            }
            else if (e.Button == amin8BubbleBar1.btnExit)
            {
                DoExit();
            }
        }

        #region Dispose
        /// <summary>
        /// Disposes the designer's component container before the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region کد طراحی شده توسط فرم طراح
        private System.ComponentModel.IContainer components;
        private UserControls.UCLabel lblSearch;
        private UserControls.UCTableLayoutPanel tableLayoutPanel1;
        private UserControls.UCLabel labSumDars;
        private UserControls.UCLabel laSumkhales;
        private UserControls.UCLabel labSumkhales;
        private UserControls.UCLabel laSumDars;
        private UserControls.UCLabel labSumSud;
        private UserControls.UCLabel laSumSud;
        private Amin8DataGridView dataGridView1;
        private UserControls.NewUCGroupPanel gp;

        /// <summary>
        /// The footer panel gp is docked at the bottom and holds a six-column table of equal
        /// widths. Captions sit in columns 0, 2 and 4, with their values beside them in 1, 3 and 5:
        /// profit, quantity and percent. The grid fills the remaining space and uses gp as its
        /// column-chooser panel. KeyPreview is on, so the form receives key events before the
        /// focused control does.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Browse_SoudNaKhalesForoush));
            this.labSumkhales = new UserControls.UCLabel();
            this.laSumkhales = new UserControls.UCLabel();
            this.labSumDars = new UserControls.UCLabel();
            this.laSumDars = new UserControls.UCLabel();
            this.labSumSud = new UserControls.UCLabel();
            this.laSumSud = new UserControls.UCLabel();
            this.tableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.gp = new UserControls.NewUCGroupPanel();
            this.amin8BubbleBar1 = new Elsanex.Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.mbtnPrintChart = new DevComponents.DotNetBar.BubbleButton();
            this.dataGridView1 = new Elsanex.Amin8DataGridView();
            this.tableLayoutPanel1.SuspendLayout();
            this.gp.SuspendLayout();
            this.amin8BubbleBar1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // labSumkhales
            // 
            this.labSumkhales.Cursor = System.Windows.Forms.Cursors.Default;
            this.labSumkhales.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labSumkhales.Font = new System.Drawing.Font("xb kings", 12F, System.Drawing.FontStyle.Bold);
            this.labSumkhales.Location = new System.Drawing.Point(421, 0);
            this.labSumkhales.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labSumkhales.Name = "labSumkhales";
            this.labSumkhales.Size = new System.Drawing.Size(166, 37);
            this.labSumkhales.TabIndex = 139;
            this.labSumkhales.Text = "0";
            this.labSumkhales.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // laSumkhales
            // 
            this.laSumkhales.Cursor = System.Windows.Forms.Cursors.Default;
            this.laSumkhales.Dock = System.Windows.Forms.DockStyle.Fill;
            this.laSumkhales.Font = new System.Drawing.Font("xb kings", 12F, System.Drawing.FontStyle.Bold);
            this.laSumkhales.Location = new System.Drawing.Point(593, 0);
            this.laSumkhales.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.laSumkhales.Name = "laSumkhales";
            this.laSumkhales.Size = new System.Drawing.Size(226, 37);
            this.laSumkhales.TabIndex = 140;
            this.laSumkhales.Text = "جمع تعداد خالص";
            this.laSumkhales.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labSumDars
            // 
            this.labSumDars.Cursor = System.Windows.Forms.Cursors.Default;
            this.labSumDars.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labSumDars.Font = new System.Drawing.Font("xb kings", 12F, System.Drawing.FontStyle.Bold);
            this.labSumDars.Location = new System.Drawing.Point(174, 0);
            this.labSumDars.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labSumDars.Name = "labSumDars";
            this.labSumDars.Size = new System.Drawing.Size(191, 37);
            this.labSumDars.TabIndex = 141;
            this.labSumDars.Text = "0";
            this.labSumDars.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // laSumDars
            // 
            this.laSumDars.Cursor = System.Windows.Forms.Cursors.Default;
            this.laSumDars.Dock = System.Windows.Forms.DockStyle.Fill;
            this.laSumDars.Font = new System.Drawing.Font("xb kings", 12F, System.Drawing.FontStyle.Bold);
            this.laSumDars.Location = new System.Drawing.Point(374, 0);
            this.laSumDars.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.laSumDars.Name = "laSumDars";
            this.laSumDars.Size = new System.Drawing.Size(236, 37);
            this.laSumDars.TabIndex = 142;
            this.laSumDars.Text = "جمع تعداد درصد";
            this.laSumDars.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labSumSud
            // 
            this.labSumSud.Cursor = System.Windows.Forms.Cursors.Default;
            this.labSumSud.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labSumSud.Font = new System.Drawing.Font("xb kings", 12F, System.Drawing.FontStyle.Bold);
            this.labSumSud.Location = new System.Drawing.Point(3, 0);
            this.labSumSud.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.labSumSud.Name = "labSumSud";
            this.labSumSud.Size = new System.Drawing.Size(165, 37);
            this.labSumSud.TabIndex = 143;
            this.labSumSud.Text = "0";
            this.labSumSud.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // laSumSud
            // 
            this.laSumSud.Cursor = System.Windows.Forms.Cursors.Default;
            this.laSumSud.Dock = System.Windows.Forms.DockStyle.Fill;
            this.laSumSud.Font = new System.Drawing.Font("xb kings", 12F, System.Drawing.FontStyle.Bold);
            this.laSumSud.Location = new System.Drawing.Point(795, 0);
            this.laSumSud.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.laSumSud.Name = "laSumSud";
            this.laSumSud.Size = new System.Drawing.Size(188, 37);
            this.laSumSud.TabIndex = 144;
            this.laSumSud.Text = "جمع سود";
            this.laSumSud.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66755F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66755F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66755F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66755F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66755F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66755F));
            this.tableLayoutPanel1.Controls.Add(this.laSumkhales, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.laSumSud, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labSumSud, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labSumkhales, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.labSumDars, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.laSumDars, 4, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 18);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(986, 37);
            this.tableLayoutPanel1.TabIndex = 7627076;
            // 
            // gp
            // 
            this.gp.Border = "1px solid #007cb2";
            this.gp.Controls.Add(this.tableLayoutPanel1);
            this.gp.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gp.Font_Panel = new System.Drawing.Font("Tahoma", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))));
            this.gp.Location = new System.Drawing.Point(0, 419);
            this.gp.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.gp.Name = "gp";
            this.gp.Padding = new System.Windows.Forms.Padding(3, 18, 3, 7);
            this.gp.Panel_Color = System.Drawing.Color.WhiteSmoke;
            this.gp.Size = new System.Drawing.Size(992, 62);
            this.gp.TabIndex = 360723793;
            this.gp.titlepnl = UserControls.NewUCGroupPanel.TitlePnl.Left;
            this.gp.Title_align = System.Drawing.ContentAlignment.TopCenter;
            this.gp.tlsp = UserControls.NewUCGroupPanel.TitleLeftOrRight.Top;
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.AntiAlias = true;
            this.amin8BubbleBar1.BackColor = System.Drawing.Color.Transparent;
            this.amin8BubbleBar1.CommandButton = true;
            this.amin8BubbleBar1.ContainerControlProcessDialogKey = true;
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.amin8BubbleBar1.Location = new System.Drawing.Point(890, 0);
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Orientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.amin8BubbleBar1.Size = new System.Drawing.Size(102, 419);
            this.amin8BubbleBar1.TabIndex = 361257422;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.Text = "...";
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Buttons.Add(this.mbtnPrintChart);
            this.bubbleBarTab1.Checked = true;
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.bubbleBarTab1.Text = "bubbleBarTab1";
            // 
            // mbtnPrintChart
            // 
            this.mbtnPrintChart.Image = global::Elsanex.Properties.Resources.VerticalBarChart;
            this.mbtnPrintChart.Name = "mbtnPrintChart";
            this.mbtnPrintChart.Text = "فرم تعدادی";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AddLessVisible = false;
            this.dataGridView1.AutoSizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(249)))), ((int)(((byte)(255)))));
            this.dataGridView1.CellRowConditionIndex = 7;
            this.dataGridView1.CellRowConditions = ((System.Collections.Generic.List<Amin8DataGridView.RowCondition>)(resources.GetObject("dataGridView1.CellRowConditions")));
            this.dataGridView1.ColumnHeadersHeight = 55;
            this.dataGridView1.ColumnHeadersHeightAuto = true;
            this.dataGridView1.ColumnHightHeightResize = false;
            this.dataGridView1.CustomizableColumns = Elsanex.Amin8DataGridView.CustomizableColumnsToUser.DoesNotHaveIt;
            this.dataGridView1.CustomizeDecryption = false;
            this.dataGridView1.DataSource = null;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.HelpColumnChooserShow = false;
            this.dataGridView1.Location = new System.Drawing.Point(0, 62);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.PanelColumnChooser = this.gp;
            this.dataGridView1.RowTemplate.Height = 24;
            this.dataGridView1.Sushi_Transmit = true;
            this.dataGridView1.Show_ColumnChooser = false;
            this.dataGridView1.Show_ColumnChooser_PrintPreview = false;
            this.dataGridView1.Show_G_Read_write = false;
            this.dataGridView1.Show_Preview = false;
            this.dataGridView1.Show_RowNumbers = true;
            this.dataGridView1.Size = new System.Drawing.Size(890, 357);
            this.dataGridView1.TabIndex = 361257423;
            this.dataGridView1.tabMove = false;
            this.dataGridView1.DataSourceChanged += new System.EventHandler(this.dataGridView1_DataSourceChanged);
            // 
            // Browse_SoudNaKhalesForoush
            // 
            this.ClientSize = new System.Drawing.Size(992, 487);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Controls.Add(this.gp);
            this.KeyPreview = true;
            this.Name = "Browse_SoudNaKhalesForoush";
            this.ShowIcon = false;
            this.Text = "مشاهده سود ناخالص فروش";
            this.Load += new System.EventHandler(this.Browse_SoudNaKhalesForoush_Load);
            this.Shown += new System.EventHandler(this.Browse_SoudNaKhalesForoush_Shown);
            this.SizeChanged += new System.EventHandler(this.Browse_SoudNaKhalesForoush_SizeChanged);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.gp.ResumeLayout(false);
            this.amin8BubbleBar1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// mbtnPrintChart is the only button added to bubbleBarTab1 here. The print, preview and
        /// exit buttons are reached through amin8BubbleBar1's own members.
        /// </summary>
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private DevComponents.DotNetBar.BubbleButton mbtnPrintChart;
        #endregion
    }
}
