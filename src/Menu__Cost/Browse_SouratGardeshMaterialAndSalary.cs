/*
 * Shows the cost rows for one item code and cost domain in a read-only grid, with totals of the
 * forecast, actual and deviation amounts in labels below it, and prints or previews a report of
 * the selected rows. The constructor stores the code and domain, builds the controls, registers
 * the keys and sets up the grid. The Load event then calls fetch, which binds the rows and fills
 * the totals. The binding source and lstCostSarbar are shared: DoPrint replaces both with the
 * printed subset, so after a print the grid shows only those rows until the next fetch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
#region Reports
using System.Linq;
using DataBaseControlers;
using DataBaseControlers.Class.F_Cost;
using DataBaseControlers.Controlers;
using DataBaseControlers.Extensions;
using UserControls;
using Utilities;

#endregion

namespace Elsanex.Menu__Cost
{
    public class Browse_SouratGardeshMaterialAndSalary : Amin8Form
    {
        #region Fields

        private IContainer components;
        private NewUCGroupPanel gp1;
        private NewAmin8DataGridView dgvSouratGardeshHazine;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private BindingSource bndSouratGardeshHazine;
        public UCLabel lab_Search;
        private UCTableLayoutPanel tableLayoutPanel1;
        private UCLabel lblSumEnheraf;
        private UCLabel lblSumVaghei;
        private UCLabel lblSumPeeshBini;
        private UCLabel ucLabel1;
        private Amin8BindingList<clsViewCostSarbar> lstbndCostSarbar;
        private clsShowMessage objShowMessage;
        private ClsColumnProperties ColCodeHesabControl;
        private ClsColumnProperties ColOnvanHesabControl;
        private ClsColumnProperties ColMablagPeshbini;
        private ClsColumnProperties ColSharh;
        private ClsColumnProperties ColMablagReal;
        private ClsColumnProperties ColMablagEnheraf;
        private clsViewCostSarbar VCostSarbar;
        private int CodeKala;
        private int CostDomainID;
        private string CostDominName;
        private List<clsViewCostSarbar> lstCostSarbar;

        #endregion

        #region Designer

        /// <summary>
        /// Disposing components also releases the binding source and the bubble bar tab, which were
        /// created with that container.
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
        /// AutoGenerateColumns is off, so the grid shows only these six columns, each bound by
        /// DataPropertyName to a property of the row objects. Each column's Name equals its
        /// DataPropertyName, which lets the key handlers index cells by DataPropertyName.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.gp1 = new NewUCGroupPanel();
            this.dgvSouratGardeshHazine = new NewAmin8DataGridView();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.bndSouratGardeshHazine = new BindingSource(this.components);
            this.lab_Search = new UCLabel();
            this.tableLayoutPanel1 = new UCTableLayoutPanel();
            this.lblSumEnheraf = new UCLabel();
            this.lblSumVaghei = new UCLabel();
            this.lblSumPeeshBini = new UCLabel();
            this.ucLabel1 = new UCLabel();
            this.ColCodeHesabControl = new ClsColumnProperties();
            this.ColOnvanHesabControl = new ClsColumnProperties();
            this.ColMablagPeshbini = new ClsColumnProperties();
            this.ColSharh = new ClsColumnProperties();
            this.ColMablagReal = new ClsColumnProperties();
            this.ColMablagEnheraf = new ClsColumnProperties();
            this.gp1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();

            this.ColCodeHesabControl.Name = this.ColCodeHesabControl.DataPropertyName = "CodeHesabControl"; this.ColCodeHesabControl.HeaderText = "کد حساب کنترل";
            this.ColOnvanHesabControl.Name = this.ColOnvanHesabControl.DataPropertyName = "OnvanHesabControl"; this.ColOnvanHesabControl.HeaderText = "عنوان حساب کنترل";
            this.ColMablagPeshbini.Name = this.ColMablagPeshbini.DataPropertyName = "MablaghePeseeshbini"; this.ColMablagPeshbini.HeaderText = "مبلغ پیش بینی";
            this.ColSharh.Name = this.ColSharh.DataPropertyName = "Sharh"; this.ColSharh.HeaderText = "شرح";
            this.ColMablagReal.Name = this.ColMablagReal.DataPropertyName = "MablaghVagheei"; this.ColMablagReal.HeaderText = "مبلغ واقعی";
            this.ColMablagEnheraf.Name = this.ColMablagEnheraf.DataPropertyName = "Enheraf"; this.ColMablagEnheraf.HeaderText = "انحراف";

            this.dgvSouratGardeshHazine.Name = "dgvSouratGardeshHazine";
            this.dgvSouratGardeshHazine.Dock = DockStyle.Fill;
            this.dgvSouratGardeshHazine.AutoGenerateColumns = false;
            this.dgvSouratGardeshHazine.Columns.AddRange(new DataGridViewColumn[]
            {
                this.ColCodeHesabControl,
                this.ColOnvanHesabControl,
                this.ColMablagPeshbini,
                this.ColSharh,
                this.ColMablagReal,
                this.ColMablagEnheraf
            });
            this.dgvSouratGardeshHazine.DataSource = this.bndSouratGardeshHazine;

            this.lab_Search.Name = "lab_Search";
            this.lblSumEnheraf.Name = "lblSumEnheraf";
            this.lblSumVaghei.Name = "lblSumVaghei";
            this.lblSumPeeshBini.Name = "lblSumPeeshBini";
            this.ucLabel1.Name = "ucLabel1";

            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Dock = DockStyle.Bottom;
            this.tableLayoutPanel1.Controls.Add(this.ucLabel1);
            this.tableLayoutPanel1.Controls.Add(this.lblSumPeeshBini);
            this.tableLayoutPanel1.Controls.Add(this.lblSumVaghei);
            this.tableLayoutPanel1.Controls.Add(this.lblSumEnheraf);

            this.gp1.Name = "gp1";
            this.gp1.Dock = DockStyle.Fill;
            this.gp1.Controls.Add(this.dgvSouratGardeshHazine);
            this.gp1.Controls.Add(this.tableLayoutPanel1);
            this.gp1.Controls.Add(this.lab_Search);

            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = DockStyle.Top;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);

            this.Controls.Add(this.gp1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "Browse_SouratGardeshMaterialAndSalary";
            this.Load += new EventHandler(this.Browse_SouratGardeshMaterialAndSalary_Load);
            this.gp1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Constructor

        public Browse_SouratGardeshMaterialAndSalary(EnSetrr pESetrr, user pCurrentUsers, int code_kala, int costDomainID, string costDomainName)
            : base(pESetrr, pCurrentUsers)
        {
            // These values are stored before any control exists because every fetch and print
            // queries with them.
            CodeKala = code_kala;
            CostDomainID = costDomainID;
            CostDominName = costDomainName;
            VCostSarbar = new clsViewCostSarbar();
            // DefineKey and SetGrid must run after InitializeComponent, since SetGrid uses the
            // grid instance it creates.
            InitializeComponent();
            DefineKey();
            SetGrid();
        }

        private void SetGrid()
        {
            objShowMessage = new clsShowMessage(CurrentUsers);
            // The grid shows the statement to a user who may browse here; no one edits it.
            dgvSouratGardeshHazine.ReadOnly = true;
            // A user without Browse access gets a disabled grid, though the rows and totals still
            // load.
            dgvSouratGardeshHazine.Enabled = CheckAccessUsers(EnOperation.Browse);
        }
        #endregion

        #region MyGrid

        private void dgvSouratGardeshHazine_OnListChanged(EnGridSummaryCall CallAs)
        {
        }
        #endregion

        #region Methods

        private void fetch()
        {
            try
            {
                // Every call queries again; rows already bound are not reused.
                lstbndCostSarbar = VCostSarbar.GetCostSarbar(CodeKala, CostDomainID);
                bndSouratGardeshHazine.DataSource = lstbndCostSarbar;
                dgvSouratGardeshHazine.Refresh();
                dgvSouratGardeshHazine.ClearSelection();
                // A plain list copy is kept for the sums; on an empty result each Sum returns 0,
                // so the labels show "0".
                lstCostSarbar = lstbndCostSarbar.ToList();
                dgvSouratGardeshHazine.Focus();
                // These label texts show the totals over every loaded row.
                lblSumPeeshBini.Text = lstCostSarbar.Sum(i => i.MablaghePeseeshbini).ToString();
                lblSumVaghei.Text = lstCostSarbar.Sum(s => s.MablaghVagheei).ToString();
                lblSumEnheraf.Text = lstCostSarbar.Sum(s => s.Enheraf).ToString();
            }
            catch (Exception ex)
            {
                // On a failure the user sees the exception message, and the grid and totals keep
                // whatever they showed before.
                MessageBox.Show(ex.Message);
            }
        }

        private void DefineKey()
		{
			AddKey(Keys.Home, DoPre);
			AddKey(Keys.End, DoNext);
			AddKey(Keys.Escape, DoExit);
		}

        private void DoPre()
        {
            // This guard is needed because indexing row 0 of an empty grid would throw.
            if (dgvSouratGardeshHazine.Rows.Count == 0)
                return;
            dgvSouratGardeshHazine.Focus();
            dgvSouratGardeshHazine.CurrentCell = dgvSouratGardeshHazine[ColCodeHesabControl.DataPropertyName, 0];
        }

        private void DoNext()
        {
            if (dgvSouratGardeshHazine.Rows.Count == 0)
                return;
            dgvSouratGardeshHazine.Focus();
            // With 5 rows, Rows.Count - 1 selects row index 4 in the control-account column.
            dgvSouratGardeshHazine.CurrentCell = dgvSouratGardeshHazine[ColCodeHesabControl.DataPropertyName, dgvSouratGardeshHazine.Rows.Count - 1];
        }

        private void DoExit()
        {
            Close();
        }

        private void DoPrint(Boolean Preview)
        {
            try
            {
                // Only selected rows whose control-account code converts to an integer above zero
                // are kept, and those codes become decimals for the match below.
                List<decimal> lstSelectedRecIndexes = (from item in dgvSouratGardeshHazine.SelectedRows.Cast<DataGridViewRow>()
                                                       where (item.Cells[ColCodeHesabControl.DataPropertyName].Value.ToInt() > 0)
                                                       select item.Cells[ColCodeHesabControl.DataPropertyName].Value.ToDecimal()).ToList();

                // Rows are fetched again and kept only where their ID appears in the selected
                // codes; with no selection the list is empty and the report totals are 0.
                lstCostSarbar = VCostSarbar
                    .GetCostSarbar(CodeKala, CostDomainID)
                    .Where(w => lstSelectedRecIndexes.Contains(w.ID))
                    .ToList();

                // Binding the printed subset makes the grid show only those rows after printing.
                bndSouratGardeshHazine.DataSource = lstCostSarbar;
                // The busy cursor stays on until the finally block resets it, whether the report
                // succeeds or throws.
                this.Cursor = Cursors.AppStarting;

                // The totals are summed over the printed rows only.
                Report.ReportsMaterialAndSalary.Report_MaterialAndSalary rpt = new Report.ReportsMaterialAndSalary.Report_MaterialAndSalary
                    (
                        new RptCommonProperties
                        {
                            lblToolVersionValue = Application.ProductVersion,
                            lblPcNameChestValue = Environment.MachineName,
                            lblCurrentUserChestValue = CurrentUsers.ID + " - " + CurrentUsers.Name + " " + CurrentUsers.Family,
                            lblMablaghVagheiTotal = lstCostSarbar.Sum(s => s.MablaghVagheei).ToString(),
                            lblMablaghPesbiniTotal = lstCostSarbar.Sum(i => i.MablaghePeseeshbini).ToString(),
                            lblMablaghEnHerafTotal = lstCostSarbar.Sum(s => s.Enheraf).ToString()
                        },
                    Preview,
                    lstCostSarbar);
                dgvSouratGardeshHazine_OnListChanged(EnGridSummaryCall.AfterRowsChanged);
                // Preview chooses between showing the report on screen and sending it straight to
                // the printer.
                if (Preview)
                    rpt.CrystalPreview();
                else
                    rpt.CrystalPrint();
            }
            catch (Exception exc)
            {
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void DoPrintWithPreview()
        {
            DoPrint(true);
        }

        private void DoPrintWithOutPreview()
        {
            DoPrint(false);
        }

        #endregion

        #region Events

        private void Browse_SouratGardeshMaterialAndSalary_Load(object sender, EventArgs e)
        {
            // Loading here, not in the constructor, means the query runs only when the form is
            // first shown.
            fetch();
        }
        #endregion
    }
}
