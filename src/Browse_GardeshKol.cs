/*
 * Shows one row per account for the date range az to ta, as returned by
 * current.tmpDB.GetGardeshKols, with five total labels under the grid and a bubble bar of
 * commands. Load runs the setup in a fixed order: panel styling, grid columns, colours and
 * ActiveList registration, then fetch. Fetch binds dtGardeshKol, sets hasData and fills the
 * totals. dtGardeshKol and hasData are the shared state that setDefault, the totals and the
 * refresh button read. Printing takes the table SelectedRowsToDataTable returns, appends a summed
 * row, copies it into a report table and opens a modal report menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using UserControls;
using Utilities;
using DataBaseControlers;
using System.Linq.Expressions;
using DevComponents.DotNetBar;
using Microsoft.Reporting.WinForms;
using ServiceControlers;
using Neodynamic.SDK.Barcode;
using Neodynamic.SDK.Printing;


namespace Elsanex
{
    public partial class Browse_GardeshKol : Amin8Form
    {
        private System.ComponentModel.IContainer components;
        public UCLabel lblSearch;
        private UCTableLayoutPanel tableLayoutPanel1;
        private UCLabel labJamBes;
        private UCLabel labJamBed;
        private UCLabel labJamMBed;
        private UCLabel labJamMBes;
        private UCLabel laJam;
        private NewAmin8DataGridView dataGridView1;
        private NewUCGroupPanel newAmin8GroupPanel1;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;

        #region Constuctors ...
        /// <summary>
        /// The caller's values are stored between InitializeComponent and InitializeParts, so they
        /// are already set when InitializeParts and later the Load handler run. az and ta are the
        /// range bounds used both for the query and for the date label.
        /// </summary>
        public Browse_GardeshKol(EnSetrr pESetrr, user pCurrentUsers, string az, string ta, int codeKol, string nameKol)
            : base(pCurrentUsers, pESetrr)
        {
            InitializeComponent();
            this.az = az;
            this.ta = ta;
            this.codeKol = codeKol;
            this.nameKol = nameKol;
            InitializeParts();
        }
        #endregion

        

        private DataBaseControlers.Amin8BindingList<viewGardeshHesabKol> ListViewGardeshHesabKol;
        /// <summary>
        /// az and ta are kept as the caller's strings; fetch passes them unchanged to
        /// GetGardeshKols, while setDefault and DoPrint format them with PersianDateShString for
        /// display.
        /// </summary>
        private string az;
        private string ta;
        private int codeKol;
        private string nameKol;

        /// <summary>
        /// The order matters: SetGrid must add the columns before fetch binds the table, because
        /// automatic column generation is off and unbound fields would not appear. defineKey
        /// colours the date label before setDefault writes its text.
        /// </summary>
        private void Browse_GardeshKol_Load(object sender, EventArgs e)
        {
            FillUCPanelProperties(newAmin8GroupPanel1);
            SetGrid();
            defineKey();
            fetch();
            
            setDefault();
            dataGridView1.CurrentFindField = "Name_K";
            // hasData is read before DoSearch so that, when fetch found no rows, the grid's
            // selection is cleared after the search toggle has moved focus.
            bool Coun = hasData;
            DoSearch();
            if (!Coun) dataGridView1.ClearSelection();
        }

        private void Browse_GardeshKol_Shown(object sender, EventArgs e)
        {
            this.dataGridView1.BackgroundColor = current.RefreshView(this.dataGridView1.BackgroundColor, PrefrenceState.GridBackColor);
            newAmin8GroupPanel1.GroupPanelColor = current.RefreshView(newAmin8GroupPanel1.GroupPanelColor, VarType.RetString);
        }

        /// <summary>
        /// Dispatches on the button's position in the bar: 0 closes, 1 and 2 jump to the last and
        /// first row, 3 prints without preview, 5 sorts, 6 re-reads the data, 7 toggles search.
        /// Index 4 has no case and falls to default, doing nothing.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            switch (e.Item.ItemIndex)
            {
                case 0:
                    DoExit();
                    break;

                case 1:
                    DoEnd();
                    break;

                case 2:
                    DoHome();
                    break;

                case 3:
                    DoPrint(false);
                    break;
                
                case 5:
                    DoSort();
                    break;

                case 6:
                    fetch();
                    break;

                case 7:
                    DoSearch();
                    break;

                default:
                    break;
            }
        }

        private void dataGridView1_DataSourceChanged(object sender, EventArgs e)
        {
            
        }
       
     

        private void defineKey()
        {
            // Both colours come from one generator seeded with white and the current scheme's
            // button-gradient start colour, blended at 0.3 for the date label text and 0.05 for
            // the panel's border shadow, so they follow the scheme chosen at load.
            DevComponents.DotNetBar.MetroColorGeneratorParameters lblB = new DevComponents.DotNetBar.MetroColorGeneratorParameters(Color.White, AmianDataSet.ColorScheme[currentState.CurrentColorScheme][DataBaseControlers.ButtonGradientColor.Start].MyColor);
            System.Drawing.Color c1 = DevComponents.DotNetBar.MetroColorGenerator.Blend(lblB, 0.3f);
            System.Drawing.Color c2 = DevComponents.DotNetBar.MetroColorGenerator.Blend(lblB, 0.05f);

            newAmin8GroupPanel1.BordershadowColor = c2;
            labAzTa.ForeColor = c1;


            labJamBes.ForeColor = Color.Gray;
            labJamBed.ForeColor = Color.Gray;
            labJamMBed.ForeColor = Color.Gray;
            labJamMBes.ForeColor = Color.Gray;
            laJam.ForeColor = Color.Gray;
            
            current.ActiveList.Add(lblTitle);
            current.ActiveList.Add(labAzTa);
            current.ActiveList.Add(laJam);
            current.ActiveList.Add(labJamBed);
            current.ActiveList.Add(labJamBes);
            current.ActiveList.Add(labJamMBed);
            current.ActiveList.Add(labJamMBes);
            current.ActiveList.Add(newAmin8GroupPanel1);
            current.ActiveList.Add(lblSearch);
            
        }
        private void setDefault()
        {
            // Runs both on Load and at the end of every fetch. Focus goes to the grid when rows
            // exist, otherwise to the search button. The label then reads the formatted from-date,
            // LangResource.To and the formatted to-date, separated by spaces.
            if ((hasData))
                dataGridView1.Focus();
            else
                tsbSearch.Focus();
            SetMenu();
            labAzTa.Text = AmianDataSet.PersianDateShString(az) + " " + LangResource.To + " " + AmianDataSet.PersianDateShString(ta);
          
          
        }

        public Expression<Func<viewGardeshHesabKol, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            return null;
        }

        /// <summary>
        /// Each refresh re-runs the whole query for az to ta and rebinds a fresh table, so grid
        /// state tied to the old table is replaced. The wait cursor on ws is restored only after
        /// binding, the totals and setDefault have all finished.
        /// </summary>
        private void fetch()
        {
            ws.Cursor = Cursors.WaitCursor;
            ListViewGardeshHesabKol = new DataBaseControlers.Amin8BindingList<DataBaseControlers.viewGardeshHesabKol>();

            dtGardeshKol = current.tmpDB.GetGardeshKols(az, ta);
            dv = new DataView(dtGardeshKol);
            
            // hasData is the only record of whether the query returned rows; setDefault and Load
            // read it to choose focus and selection.
            hasData = dtGardeshKol.Rows.Count > 0;
          
            dataGridView1.DataSource = dtGardeshKol;
            // Called directly with GrfuncionCalled because that is the only case in the handler
            // that writes the totals; without this call the labels would keep the previous fetch's
            // sums.
            dataGridView1_OnListChanged(EnGridSummaryCall.GrfuncionCalled);
            setDefault();
            ws.Cursor = Cursors.Default;
        }

        
        private void SetGrid()
        {
            lblSearch.Text = LangResource.AmlakList;
            dataGridView1.AutoGenerateColumns = false;
            // Each pair is { field name, header text }; the first string becomes both the column
            // Name and its DataPropertyName, so a column shows data only if the fetched table has
            // a field with exactly that name. The seven columns are code, name, debit, credit, the
            // two remaining balances and the total.
            foreach (string[] column in new[] { new[] { "Code_K", "کد حساب کل" }, new[] { "Name_K", "نام حساب کل" }, new[] { "Bedhkr", "بدهکار" }, new[] { "BesTankar", "بستانکار" },
                new[] { "MantghiBedhkr", "مانده بدهکار" }, new[] { "MantghiBestankar", "مانده بستانکار" }, new[] { "Jam", "جمع گردش" } })
                dataGridView1.Columns.Add(new DataGridViewTextBoxColumn { Name = column[0], DataPropertyName = column[0], HeaderText = column[1] });
        }
        private DataTable dtGardeshKol;
        private DataView dv;
        /// <summary>
        /// Totals are recomputed on GrfuncionCalled, which fetch passes after binding. Compute with an empty
        /// filter sums every row of dtGardeshKol, not only the rows left by the grid's filter. On
        /// an empty table Compute returns DBNull, and that is what MoneyToString receives.
        /// </summary>
        private void dataGridView1_OnListChanged(EnGridSummaryCall CallAs)
        {
            // The two grid-driven cases leave the labels unchanged, so sorting or filtering in the
            // grid never changes the totals; only an explicit GrfuncionCalled call recomputes
            // them.
            switch (CallAs)
            {
                case EnGridSummaryCall.GridColChangeOrHandleCreate:
                    break;
                case EnGridSummaryCall.BindingListListChanged:
                    break;
                case EnGridSummaryCall.GrfuncionCalled:
                    // Example: two rows with Jam 1200 and 800 give Compute a value of 2000, which
                    // MoneyToString formats for the label.
                    laJam.Text = AmianDataSet.MoneyToString(dtGardeshKol.Compute("Sum(Jam)", ""));
                    labJamBes.Text = AmianDataSet.MoneyToString(dtGardeshKol.Compute("Sum(BesTankar)", ""));
                    labJamBed.Text = AmianDataSet.MoneyToString(dtGardeshKol.Compute("Sum(Bedhkr)", ""));
                    labJamMBed.Text = AmianDataSet.MoneyToString(dtGardeshKol.Compute("Sum(MantghiBedhkr)", ""));
                    labJamMBes.Text = AmianDataSet.MoneyToString(dtGardeshKol.Compute("Sum(MantghiBestankar)", ""));

                    break;
            }
        }

        private void DoPrintPreviesF2()
        {
            DoPrint(true);
        }
        private void DoPrintF2()
        {
            DoPrint(false);
        }


        private void DoPrint(bool Preview)
        {
            // dtReport begins with the rows SelectedRowsToDataTable returns; the summed row built
            // next is added after them, so it is always the table's last row.
            DataTable dtReport = dataGridView1.SelectedRowsToDataTable();
            DataRow dRow = dtReport.NewRow();
            // Each cell is cast to string, its commas are stripped and the rest is parsed as int
            // before summing. For example, "1,250" and "750" give 1250 + 750 = 2000. A cell that
            // is not a string, such as DBNull, makes the cast throw, and text that is not an
            // integer makes int.Parse throw. With no rows the sum is 0.
            dRow["Dolati"] = dtReport.Select().Cast<DataRow>().Sum(z => int.Parse(((string)z["Dolati"]).Replace(",", "")));
            dRow["Ezafi"] = dtReport.Select().Cast<DataRow>().Sum(z => int.Parse(((string)z["Ezafi"]).Replace(",", "")));
            dRow["DarMah"] = dtReport.Select().Cast<DataRow>().Sum(z => int.Parse(((string)z["DarMah"]).Replace(",", "")));
            dRow["DarMasiri"] = dtReport.Select().Cast<DataRow>().Sum(z => int.Parse(((string)z["DarMasiri"]).Replace(",", "")));
            dRow["Shiroodi"] = dtReport.Select().Cast<DataRow>().Sum(z => int.Parse(((string)z["Shiroodi"]).Replace(",", "")));
            dRow["Azemoriat"] = dtReport.Select().Cast<DataRow>().Sum(z => int.Parse(((string)z["Azemoriat"]).Replace(",", "")));
            dRow["EriaEtefaghi"] = dtReport.Select().Cast<DataRow>().Sum(z => int.Parse(((string)z["EriaEtefaghi"]).Replace(",", "")));
            dRow["Nobat"] = dtReport.Select().Cast<DataRow>().Sum(z => int.Parse(((string)z["Nobat"]).Replace(",", "")));
            dRow["Tashvigh"] = dtReport.Select().Cast<DataRow>().Sum(z => int.Parse(((string)z["Tashvigh"]).Replace(",", "")));
            dRow["Mabdah"] = dtReport.Select().Cast<DataRow>().Sum(z => int.Parse(((string)z["Mabdah"]).Replace(",", "")));
            dRow["Morakhasi"] = dtReport.Select().Cast<DataRow>().Sum(z => int.Parse(((string)z["Morakhasi"]).Replace(",", "")));
            dRow["Mamooriat"] = dtReport.Select().Cast<DataRow>().Sum(z => int.Parse(((string)z["Mamooriat"]).Replace(",", "")));
            dRow["Eazam"] = dtReport.Select().Cast<DataRow>().Sum(z => int.Parse(((string)z["Eazam"]).Replace(",", "")));
            dRow["Ekratat"] = dtReport.Select().Cast<DataRow>().Sum(z => int.Parse(((string)z["Ekratat"]).Replace(",", "")));
            dRow["Mosaferat"] = dtReport.Select().Cast<DataRow>().Sum(z => int.Parse(((string)z["Mosaferat"]).Replace(",", "")));
            dRow["IsarGardeshKol"] = dtReport.Select().Cast<DataRow>().Sum(z => int.Parse(((string)z["IsarGardeshKol"]).Replace(",", "")));
            dRow["EzafeKari1tatil"] = dtReport.Select().Cast<DataRow>().Sum(z => int.Parse(((string)z["EzafeKari1tatil"]).Replace(",", "")));
            dRow["EzafeKariEnsamS"] = dtReport.Select().Cast<DataRow>().Sum(z => int.Parse(((string)z["EzafeKariEnsamS"]).Replace(",", "")));
            dRow["EzafeKariGhat"] = dtReport.Select().Cast<DataRow>().Sum(z => int.Parse(((string)z["EzafeKariGhat"]).Replace(",", "")));
            dRow["EzafeKariShped"] = dtReport.Select().Cast<DataRow>().Sum(z => int.Parse(((string)z["EzafeKariShped"]).Replace(",", "")));
            dRow["EzafeKariEnsamE"] = dtReport.Select().Cast<DataRow>().Sum(z => int.Parse(((string)z["EzafeKariEnsamE"]).Replace(",", "")));
            dRow["EzafeKariMarkazi"] = dtReport.Select().Cast<DataRow>().Sum(z => int.Parse(((string)z["EzafeKariMarkazi"]).Replace(",", "")));
            dRow["EzafeKari2tatil"] = dtReport.Select().Cast<DataRow>().Sum(z => int.Parse(((string)z["EzafeKari2tatil"]).Replace(",", "")));
            dtReport.Rows.Add(dRow);

            StiBaseReport stiReport = new StiBaseReport(LangResource.GardeshKol, null, nameKol, AmianDataSet.PersianDateShString(az), AmianDataSet.PersianDateShString(ta) );
            stiReport.ReportTable.Clear();
            
            foreach (DataRow dr in dtReport.Rows)
            {
                var r = stiReport.ReportTable.NewRow();

                // The last row is the totals row added above; its GardeshKol cell is overwritten
                // with LangResource.jam so the report labels it as the sum.
                if (dtReport.Rows.IndexOf(dr) == dtReport.Rows.Count - 1)
                    dr["GardeshKol"] = LangResource.jam;
                r["Dolati"] = dr["Dolati"];
                r["Ezafi"] = dr["Ezafi"];
                r["DarMah"] = dr["DarMah"];
                r["DarMasiri"] = dr["DarMasiri"];
                r["Shiroodi"] = dr["Shiroodi"];
                r["Azemoriat"] = dr["Azemoriat"];
                r["EriaEtefaghi"] = dr["EriaEtefaghi"];
                r["Nobat"] = dr["Nobat"];
                r["Tashvigh"] = dr["Tashvigh"];
                r["Mabdah"] = dr["Mabdah"];
                r["Morakhasi"] = dr["Morakhasi"];
                r["Mamooriat"] = dr["Mamooriat"];
                r["Eazam"] = dr["Eazam"];
                r["Ekratat"] = dr["Ekratat"];
                r["Mosaferat"] = dr["Mosaferat"];
                // This column alone goes through ToString and int.Parse after its commas are
                // removed, so the report receives an int here, while the other columns are copied
                // as they are.
                r["IsarGardeshKol"] =int.Parse(( dr["IsarGardeshKol"]).ToString().Replace(",", ""));
                r["EzafeKari1tatil"] = dr["EzafeKari1tatil"];
                r["EzafeKariEnsamS"] = dr["EzafeKariEnsamS"];
                r["EzafeKariGhat"] = dr["EzafeKariGhat"];
                r["EzafeKariShped"] = dr["EzafeKariShped"];
                r["EzafeKariEnsamE"] = dr["EzafeKariEnsamE"];
                r["EzafeKariMarkazi"] = dr["EzafeKariMarkazi"];
                r["EzafeKari2tatil"] = dr["EzafeKari2tatil"];

                r["GardeshKol"] = dr["GardeshKol"];
                stiReport.ReportTable.Rows.Add(r);
            }
            // The filled table is passed as the single report input named "GardeshKollRPT", the
            // same name given as reportname. DrawButtons prepares the menu before ShowDialog
            // blocks until it closes.
            StiQuickMenuTool stiQuickMenu = new StiQuickMenuTool(LangResource.GardeshKol, "1", "Report_KarkardAmalKard", 2048, 100, true, true, false, false,
                true, false, false, true)
            {
                ReportInputs = new ReportInput[]
                        {
                             new ReportInput("GardeshKollRPT", stiReport.ReportTable)
                        },
                reportname = "GardeshKollRPT",
            };
            ControlerPublicMethod.DrawButtons(stiQuickMenu);
            stiQuickMenu.ShowDialog();
        }

        private void DoExit()
        {
            this.Close();
        }

        private void DoEnd()
        {
            dataGridView1.Last();
        }

        private void DoHome()
        {
            dataGridView1.First();
        }

        private void DoSort()
        {
            dataGridView1.Sort(dataGridView1.Columns["Column1"], System.ComponentModel.ListSortDirection.Ascending);
        }

        /// <summary>
        /// Each call flips the search label. Showing it turns the grid's auto filter to Serviced.
        /// Hiding it also clears its text, turns the filter off and returns focus to the grid. Load
        /// calls it once, so the first state after loading is the opposite of what the resources
        /// set.
        /// </summary>
        private void DoSearch()
        {
            if (lblSearch.Visible == false)
            {
                lblSearch.Visible = true;
                lblSearch.Focus();
                this.dataGridView1.AutoFilterMode = DataGridViewAutoFilterMode.Serviced;
            }
            else
            {
                lblSearch.Visible = false;
                lblSearch.Text = "";
                this.dataGridView1.AutoFilterMode = DataGridViewAutoFilterMode.Off;
                this.dataGridView1.Focus();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides building the controls, this hooks the grid's OnListChanged to the totals handler
        /// and the bar's ButtonClick to the command dispatcher. Load and Shown are attached last,
        /// after every control exists.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Browse_GardeshKol));
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.lblSearch = new UserControls.UCLabel();
            this.dataGridView1 = new NewAmin8DataGridView();
            this.tableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.laJam = new UserControls.UCLabel();
            this.labJamBed = new UserControls.UCLabel();
            this.labJamBes = new UserControls.UCLabel();
            this.labJamMBed = new UserControls.UCLabel();
            this.labJamMBes = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.newAmin8GroupPanel1.ContentPanel.SuspendLayout();
            this.newAmin8GroupPanel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.amin8BubbleBar1.SuspendLayout();
            this.SuspendLayout();
            // 
            // newAmin8GroupPanel1
            // 
            resources.ApplyResources(this.newAmin8GroupPanel1, "newAmin8GroupPanel1");
            // 
            // newAmin8GroupPanel1.ContentPanel
            // 
            resources.ApplyResources(this.newAmin8GroupPanel1.ContentPanel, "newAmin8GroupPanel1.ContentPanel");
            this.newAmin8GroupPanel1.ContentPanel.Controls.Add(this.dataGridView1);
            this.newAmin8GroupPanel1.ContentPanel.Controls.Add(this.lblSearch);
            this.newAmin8GroupPanel1.ContentPanel.Controls.Add(this.tableLayoutPanel1);
            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            this.newAmin8GroupPanel1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // lblSearch
            // 
            resources.ApplyResources(this.lblSearch, "lblSearch");
            this.lblSearch.IsPersian = true;
            this.lblSearch.Name = "lblSearch";
            // 
            // dataGridView1
            // 
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.DataSourceChanged += new System.EventHandler(this.dataGridView1_DataSourceChanged);
            this.dataGridView1.OnListChanged += this.dataGridView1_OnListChanged;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.laJam, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labJamBed, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.labJamBes, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.labJamMBed, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.labJamMBes, 4, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // laJam
            // 
            resources.ApplyResources(this.laJam, "laJam");
            this.laJam.IsPersian = true;
            this.laJam.Name = "laJam";
            // 
            // labJamBed
            // 
            resources.ApplyResources(this.labJamBed, "labJamBed");
            this.labJamBed.IsPersian = true;
            this.labJamBed.Name = "labJamBed";
            // 
            // labJamBes
            // 
            resources.ApplyResources(this.labJamBes, "labJamBes");
            this.labJamBes.IsPersian = true;
            this.labJamBes.Name = "labJamBes";
            // 
            // labJamMBed
            // 
            resources.ApplyResources(this.labJamMBed, "labJamMBed");
            this.labJamMBed.IsPersian = true;
            this.labJamMBed.Name = "labJamMBed";
            // 
            // labJamMBes
            // 
            resources.ApplyResources(this.labJamMBes, "labJamMBes");
            this.labJamMBes.IsPersian = true;
            this.labJamMBes.Name = "labJamMBes";
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.AntiAlias = true;
            resources.ApplyResources(this.amin8BubbleBar1, "amin8BubbleBar1");
            this.amin8BubbleBar1.Cursor = System.Windows.Forms.Cursors.Default;
            this.amin8BubbleBar1.ExTab = this.newAmin8GroupPanel1.ContentPanel;
            this.amin8BubbleBar1.IsIndependent = false;
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.ShowToolTips = false;
            this.amin8BubbleBar1.Tabs.AddRange(new DevComponents.DotNetBar.BubbleBarTab[] {
            this.bubbleBarTab1});
            this.amin8BubbleBar1.Text = "amin8BubbleBar1";
            this.amin8BubbleBar1.TitleVisible = false;
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.ButtonSize = new System.Drawing.Size(76, 65);
            this.bubbleBarTab1.Footer.Visible = false;
            resources.ApplyResources(this.bubbleBarTab1, "bubbleBarTab1");
            // 
            // Browse_GardeshKol
            // 
            // the layout its resources don't hold: the bar on top, the totals' row at the foot, the grid filling the window between
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.newAmin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSearch.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.AutoSize = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "Browse_GardeshKol";
            this.Load += new System.EventHandler(this.Browse_GardeshKol_Load);
            this.Shown += new System.EventHandler(this.Browse_GardeshKol_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.newAmin8GroupPanel1.ContentPanel.ResumeLayout(false);
            this.newAmin8GroupPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.amin8BubbleBar1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
