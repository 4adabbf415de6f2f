/*
 * Shows a browse grid of factor header rows read through this.gi.Database.ViewFactorHeaderBon and
 * prints the current row as a local RDLC report. The rows can be narrowed to one kh_for and one
 * Factor value passed to the constructor. On load, setGrid builds the columns and DefineKey sets
 * fonts and the print button text. BindingGrid is queued with BeginInvoke, so it runs after
 * loading finishes. Fetch fills bndBon and records its current row in vo, and the print handlers
 * read vo, so a row must be captured before printing does anything. Both DefineKey and the bubble
 * bar handler find the print button only by its Name, btnPrintCheck.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using DataBaseControlers;
using System.ComponentModel;
using System.Drawing;
using Utilities;
using static Utilities.clsUtilities;
using DevComponents.DotNetBar;
using Microsoft.Reporting.WinForms;

namespace Elsanex
{
    public partial class BrowseFactorHeaderBon : Amin8Form
    {
        #region Variables
        /// <summary>
        /// Row the print handlers report on. Fetch sets it from bndBon.Current, which is null when
        /// the list is empty, and printing then does nothing.
        /// </summary>
        private ViewFactorHeaderBon vo = null;
        private ClsColumnProperties ColRadif = null;
        private ClsColumnProperties ColProCode_kf = null;
        private ClsColumnProperties ColProCode_kfName = null;
        private ClsColumnProperties ColProKh_forName = null;
        private ClsColumnProperties ColProFactor = null;
        private ClsColumnProperties ColProMablag = null;
        /// <summary>
        /// Optional filters from the constructor; null means Fetch does not filter on that column.
        /// </summary>
        private int? kh_for = null;
        private int? factor = null;
        private List<ViewFactorHeaderBon> lstSelected = null;
        private System.ComponentModel.IContainer components = null;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private Amin8BubbleBar amin8BubbleBar1;
        private BubbleBarTab bubbleBarTab1;
        private BindingSource bndBon;
        public UserControls.UCLabel lblSearch;
        private NewAmin8DataGridView grdBon;
        /// <summary>
        /// Plain get and set over lstSelected, with no checks.
        /// </summary>
        public List<ViewFactorHeaderBon> LstSelected
        {
            get
            {
                return lstSelected;
            }
            set
            {
                lstSelected = value;
            }
        }
        #endregion Variables

        #region Constructors
        public BrowseFactorHeaderBon(user pCurrentUser, EnSetrr pESetrr, FormState pFormState, int? pkh_for = null, int? pfactor = null)
        {
            InitializeComponent();
            this.FormState = pFormState;
            this.lblSearch.Text = "جستجوی قراردادهای ایجاد شده " + this.gi.Database.info;
            this.lblInfo.Text = "";
            this.CurentUser = pCurrentUser;
            this.ESetrr = pESetrr;
            // The filters are only stored here and take effect the next time Fetch runs.
            this.kh_for = pkh_for;
            this.factor = pfactor;
        }
        #endregion Constructors

        #region Private
        private void DefineKey()
        {
            this.bubbleBarTab1.Font = new Font(gi.FontName, gi.FontSize);
            this.amin8BubbleBar1.Font = new Font(gi.FontName, gi.FontSize);
            // The button is looked up by the Name given in InitializeComponent; renaming it there
            // breaks this lookup and the bubble bar switch.
            this.amin8BubbleBar1.Items["btnPrintCheck"].Text = "چاپ قرارداد";
        }

        private void Fetch()
        {
            // BeginInvoke queues the load on the form's message loop, so Fetch returns before the
            // grid is filled and the work runs on the UI thread.
            this.BeginInvoke((MethodInvoker)delegate
            {
                // After AsEnumerable, the Where filters below run in memory over the fetched rows.
                // For example, kh_for 5 with factor null keeps only rows whose kh_for is 5.
                var aList = this.gi.Database.ViewFactorHeaderBon().AsEnumerable();
                if (this.kh_for != null)
                    aList = aList.Where(w => w.kh_for == this.kh_for);
                if (this.factor != null)
                    aList = aList.Where(w => w.Factor == this.factor);
                this.bndBon.DataSource = aList.ToList();
                // Read right after binding, so vo is the first row of the new list, or null if the
                // list is empty.
                this.vo = (ViewFactorHeaderBon)this.bndBon.Current;
                // In Select state, focus is left where it is.
                if (this.FormState != FormState.Select)
                    this.grdBon.Focus();
            });
        }

        /// <summary>
        /// Builds the grid search predicate. For Contains, a row matches when compare succeeds on
        /// any of six fields, with numbers first turned to text, and propertyName plays no part.
        /// Any other operand gives a predicate that rejects every row.
        /// </summary>
        public System.Linq.Expressions.Expression<Func<ViewFactorHeaderBon, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            if (filterOperand == FilterOperand.Contains)
            {
                return ((vo) =>
                    compare(vo.Code_kf.ToString(), filterString) ||
                    compare(vo.Code_kfName, filterString) ||
                    compare(vo.Factor.ToString(), filterString) ||
                    compare(vo.kh_for.ToString(), filterString) ||
                    compare(vo.kh_forName, filterString) ||
                    compare(vo.mablaghkol.ToString(), filterString));
            }
            return _ => false;
        }

        private void setGrid()
        {
            // Columns are added by hand with AutoGenerateColumns off, so the grid shows only these
            // six, and their names are the keys used in the lines below.
            this.grdBon.AutoGenerateColumns = false;
            this.grdBon.DataSource = this.bndBon;
            // Columns.Add returns the new column's index, which ClsColumnProperties receives.
            this.ColRadif = new ClsColumnProperties(this.grdBon.Columns.Add("Radif", "ردیف"));
            this.ColProCode_kf = new ClsColumnProperties(this.grdBon.Columns.Add("Code_kf", "کد قرارداد خرید"));
            this.ColProCode_kfName = new ClsColumnProperties(this.grdBon.Columns.Add("Code_kfName", "نام قرارداد خرید"));
            this.ColProKh_forName = new ClsColumnProperties(this.grdBon.Columns.Add("kh_forName", "نام تامین کننده"));
            this.ColProFactor = new ClsColumnProperties(this.grdBon.Columns.Add("Factor", "بابت فاکتور"));
            this.ColProMablag = new ClsColumnProperties(this.grdBon.Columns.Add("mablaghkol", "مبلغ کل"));


            this.grdBon.Columns["Radif"].HeaderText = "ردیف";
            this.grdBon.Columns["Code_kf"].HeaderText = "کد قرارداد خرید";
            this.grdBon.Columns["Code_kfName"].HeaderText = "نام قرارداد خرید";
            this.grdBon.Columns["kh_forName"].HeaderText = "نام تامین کننده";
            this.grdBon.Columns["Factor"].HeaderText = "بابت فاکتور";
            this.grdBon.Columns["mablaghkol"].HeaderText = "مبلغ کل";

            this.grdBon.Columns["Radif"].AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.grdBon.Columns["Code_kf"].AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.grdBon.Columns["Code_kfName"].AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.grdBon.Columns["kh_forName"].AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.grdBon.Columns["Factor"].AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.grdBon.Columns["mablaghkol"].AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;

            this.grdBon.Columns["Radif"].Width = 65;
            this.grdBon.Columns["Code_kf"].Width = 70;
            this.grdBon.Columns["Code_kfName"].Width = 200;
            this.grdBon.Columns["kh_forName"].Width = 220;
            this.grdBon.Columns["Factor"].Width = 115;
            this.grdBon.Columns["mablaghkol"].Width = 150;
        }
        #endregion Private

        #region Subroutines
        private void DoEnd()
        {
            // Clears the selection on every row so only the last row ends up selected; the guard
            // skips the loop on an empty grid.
            if (this.grdBon.Rows.Count > 0)
                for (int i = 0, loopTo = this.grdBon.Rows.Count - 1; i <= loopTo; i++)
                    this.grdBon.Rows[i].Selected = false;
            this.bndBon.MoveLast();
            // Position is -1 when the source is empty, so no row is touched. The grid row index
            // equals the binding position because the grid is bound to bndBon and shows no new-row
            // line. With 10 rows, row 9 is selected.
            if (this.bndBon.Position >= 0)
                this.grdBon.Rows[this.bndBon.Position].Selected = true;
        }

        // اومدن به اول گريد
        private void DoHome()
        {
            if (this.grdBon.Rows.Count > 0)
                for (int i = 0, loopTo = this.grdBon.Rows.Count - 1; i <= loopTo; i++)
                    this.grdBon.Rows[i].Selected = false;
            // Works like DoEnd, but moves to position 0, the first row.
            this.bndBon.MoveFirst();
            if (this.bndBon.Position >= 0)
                this.grdBon.Rows[this.bndBon.Position].Selected = true;
        }

        private void DoExit()
        {
            this.Close();
        }
        #endregion Subroutines

        #region Events
        private void FrmPrint_Load(object sender, EventArgs e)
        {
            // Columns must exist before data is bound. DefineKey runs synchronously right after,
            // so fonts and button text are set before the queued BindingGrid runs.
            this.setGrid();
            this.BeginInvoke((MethodInvoker)delegate
            {
                this.BindingGrid();
            });
            this.DefineKey();
        }

        private void btnPrintCheck_Click(object sender, EventArgs e)
        {
            // Nothing is printed unless the user answers Yes and a current row exists.
            if (Information.Question(messages.AskForPrint) == Answer.Yes)
            {
                if (this.vo != null)
                {
                    FrmPrivewPDF pView = new FrmPrivewPDF(this.CurentUser, this.ESetrr);
                    ReportDataSource rds;
                    ReportParameter rpr;
                    // The Mobile parameter is a fixed caption followed by the Mobile of the first
                    // contact row from ViewDrugGorupcontacts(1); with no row, the caption is
                    // passed alone.
                    var GList = this.gi.Database.ViewDrugGorupcontacts(1).FirstOrDefault();
                    string GMobile = "تلفن همراه مدیریت :";
                    if (GList != null)
                        GMobile += GList.Mobile;
                    rpr = new ReportParameter("Mobile", GMobile);
                    pView.ReportViewer.LocalReport.SetParameters(rpr);

                    // Report rows come from ViewFactFoo, keyed by the current row's Code_kf. When
                    // it yields none, the method returns and the preview form is never shown.
                    var lst = this.gi.Database.ViewFactFoo(this.vo.Code_kf, 0).ToList();
                    if (lst == null || lst.Count == 0)
                        return;
                    // The name DataSet1 must match the dataset name defined in the RDLC file, or
                    // the report finds no data.
                    rds = new ReportDataSource("DataSet1", lst);
                    pView.ReportViewer.LocalReport.DataSources.Clear();
                    pView.ReportViewer.LocalReport.DataSources.Add(rds);
                    // The file name is appended directly, so the ReportPath setting must end with
                    // a path separator.
                    pView.ReportViewer.LocalReport.ReportPath = Elsanex.Properties.Settings.Default.ReportPath + "ViewFactHeaderBonFooterAnbar.rdlc";
                    pView.ReportViewer.RefreshReport();
                    pView.btnPreviewPrint.Visible = true;
                    // The preview is shown modally, so the handler returns only after it closes.
                    pView.ShowDialog();

                }
            }
        }

        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            // Dispatches on the clicked button's Name; any name other than btnPrintCheck has no
            // effect.
            switch (e.Button.Name)
            {
                case "btnPrintCheck":
                    {
                        // Builds the same report as btnPrintCheck_Click, but this path asks no
                        // confirmation question.
                        if (this.vo != null)
                        {
                            FrmPrivewPDF pView = new FrmPrivewPDF(this.CurentUser, this.ESetrr);
                            ReportDataSource rds;
                            ReportParameter rpr;
                            var GList = this.gi.Database.ViewDrugGorupcontacts(1).FirstOrDefault();
                            string GMobile = "تلفن همراه مدیریت :";
                            if (GList != null)
                                GMobile += GList.Mobile;
                            rpr = new ReportParameter("Mobile", GMobile);
                            pView.ReportViewer.LocalReport.SetParameters(rpr);

                            var db = this.gi.Database;
                            var lst = db.ViewFactFoo(this.vo.Code_kf, 0).ToList();
                            if (lst == null || lst.Count == 0)
                                return;
                            rds = new ReportDataSource("DataSet1", lst);
                            pView.ReportViewer.LocalReport.DataSources.Clear();
                            pView.ReportViewer.LocalReport.DataSources.Add(rds);
                            pView.ReportViewer.LocalReport.ReportPath = Elsanex.Properties.Settings.Default.ReportPath + "ViewFactHeaderBonFooterAnbar.rdlc";
                            pView.ReportViewer.RefreshReport();
                            pView.btnPreviewPrint.Visible = true;
                            pView.ShowDialog();

                        }
                        break;
                    }
            }
        }
        #endregion Events

        #region Functions
        public void DoEnter()
        {
            // Only when KeyPreview is on, a Tab keystroke is sent to move focus to the next
            // control.
            if (this.KeyPreview)
            {
                SendKeys.Send("{TAB}");
            }
        }
        #endregion Functions

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnPrintCheck is a local variable, so later code reaches it only through its Name. The
        /// Fill-docked panel is added before the Top-docked bubble bar, and the grid before the
        /// search label. This lets the Top-docked controls take their strips first while the grid
        /// fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.grdBon = new NewAmin8DataGridView();
            this.lblSearch = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new BubbleBarTab(this.components);
            this.bndBon = new BindingSource(this.components);
            BubbleButton btnPrintCheck = new BubbleButton();
            this.newAmin8GroupPanel1.SuspendLayout();
            this.SuspendLayout();
            // btnPrintCheck
            btnPrintCheck.Name = "btnPrintCheck";
            // bubbleBarTab1
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.bubbleBarTab1.Buttons.AddRange(new BubbleButton[] { btnPrintCheck });
            // amin8BubbleBar1
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = DockStyle.Top;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += this.amin8BubbleBar1_ButtonClick;
            // lblSearch
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Dock = DockStyle.Top;
            // grdBon
            this.grdBon.Name = "grdBon";
            this.grdBon.Dock = DockStyle.Fill;
            this.grdBon.AllowUserToAddRows = false;
            this.grdBon.ReadOnly = true;
            this.grdBon.RightToLeft = RightToLeft.Yes;
            // newAmin8GroupPanel1
            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            this.newAmin8GroupPanel1.Dock = DockStyle.Fill;
            this.newAmin8GroupPanel1.Controls.Add(this.grdBon);
            this.newAmin8GroupPanel1.Controls.Add(this.lblSearch);
            // BrowseFactorHeaderBon
            this.Name = "BrowseFactorHeaderBon";
            this.RightToLeft = RightToLeft.Yes;
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Load += this.FrmPrint_Load;
            this.newAmin8GroupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion Designer
    }
}
