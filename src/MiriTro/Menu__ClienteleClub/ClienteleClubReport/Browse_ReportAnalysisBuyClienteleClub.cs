namespace Elsanex.MiriTro.Menu__ClienteleClub.ClienteleClubReport
{
    using Janus.Windows.GridEX;
    using Utilities;
    using System;
    using System.Data;
    using System.Windows.Forms;
    using DataBaseControlers;

    /// <summary>
    /// Report screen that lists club members' purchases in a grid, filtered by the values given to
    /// the constructor, with counts and price totals for all rows and for the selected rows.
    /// </summary>
    public class Browse_ReportAnalysisBuyClienteleClub : Amin8Form
    {
        private string nameCustomer;

        private decimal codeCustomer;

        private decimal Code_cala;

        private string NameKala;

        private int GroupID;

        private string GroupName;

        /// <summary>
        /// The upper and lower bounds of the date range are kept as the strings they were passed in
        /// as.
        /// </summary>
        private string MaxDate;

        private string MinDate;

        private DataTable dtSelectedTitle;

        private NewAmin8DataGridView dataGridView1;

        private BindingSource ds;

        public UserControls.UCLabel lab_Search;

        private Amin8BubbleBar amin8BubbleBar1;

        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;

        private DevComponents.DotNetBar.BubbleButton mbtnDeleteAll;

        private System.ComponentModel.IContainer components;

        private Panel panel1;

        private UserControls.NewUCGroupPanel amin8GroupPanel1;

        private UserControls.UCTableLayoutPanel tableLayoutPanel1;

        /// <summary>
        /// Each total here has a twin label with "Selected" in its name, so the figures for all
        /// rows and for the selected rows can be shown side by side.
        /// </summary>
        private UserControls.UCLabel labCount;

        private UserControls.UCLabel ucLabel2;

        private UserControls.UCLabel labSumPrice;

        private UserControls.UCLabel amin8Label1;

        private UserControls.UCLabel labCountSelected;

        private UserControls.UCLabel laMablag;

        private UserControls.UCLabel amin8Label6;

        private UserControls.UCLabel labBuyCountSelected;

        private UserControls.UCLabel laStatus;

        private UserControls.UCLabel laTedad;

        private UserControls.UCLabel labSumTedad;

        private UserControls.UCLabel labBuyCount;

        private UserControls.UCLabel ucLabel1;

        private UserControls.UCLabel labSumTedadSelected;

        private UserControls.UCLabel ucLabel4;

        private UserControls.UCLabel labSumPriceSelected;

        private clsViewAnalysisBuyClienteleClub currentViewAnalysis;

        public clsViewAnalysisBuyClienteleClub clsViewAnalysisBuyClienteleClub
        {
            get { return default(clsViewAnalysisBuyClienteleClub); }
            set { }
        }

        private Amin8BindingList<clsViewAnalysisBuyClienteleClub> AListclsViewAnalysisBuyClienteleClub;

        /// <summary>
        /// The constructor only copies the filter values into fields and runs no query. pESetrr and
        /// pCurrentUser are accepted but not stored.
        /// </summary>
        public Browse_ReportAnalysisBuyClienteleClub(EnSetrr pESetrr, user pCurrentUser, decimal codeCustomer, string nameCustomer, decimal Code_cala, string NameKala, int GroupID, string GroupName, DataTable dtSelectedTitle, string MaxDate, string MinDate)
        {
            this.dtSelectedTitle = dtSelectedTitle;
            this.codeCustomer = codeCustomer;
            this.nameCustomer = nameCustomer;
            this.Code_cala = Code_cala;
            this.NameKala = NameKala;
            this.GroupID = GroupID;
            this.GroupName = GroupName;
            this.MaxDate = MaxDate;
            this.MinDate = MinDate;
        }

        private void Browse_ReportAnalysisBuyClienteleClub_Load(object sender, EventArgs e)
        {
        }

        private void Browse_ReportAnalysisBuyClienteleClub_Shown(object sender, EventArgs e)
        {
        }

        private void Browse_ReportAnalysisBuyClienteleClub_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void Browse_ReportAnalysisBuyClienteleClub_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void Browse_ReportAnalysisBuyClienteleClub_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
        }

        private void Evaluate()
        {
        }

        private void fetch()
        {
        }

        public System.Linq.Expressions.Expression<Func<clsViewAnalysisBuyClienteleClub, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            return null;
        }

        private void dataGridView1_OnListChanged(EnGridSummaryCall CallAs)
        {
        }

        private void SetGrid()
        {
        }

        private void DoSort()
        {
        }

        private void DoSearch()
        {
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
        }

        private void DoEnd()
        {
        }

        private void DoHome()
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

        private void DefineKey()
        {
        }

        protected override void Dispose(bool disposing)
        {
        }

        private void InitializeComponent()
        {
        }
    }
}
