namespace Elsanex.MiriTro.Menu__ClienteleClub
{
    using DataBaseControlers;
    using DevComponents.DotNetBar;
    using Janus.Windows.GridEX;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Linq.Expressions;
    using System.Windows.Forms;
    using UserControls;
    using Utilities;
    public class Browse_ClienteleClubDossierPrestige : Amin8Form
    {
        private long CodeCustomer;
        private string nameCustomer;
        /// <summary>
        /// Date bounds are held as strings, not DateTime, so their format is whatever the caller
        /// passes in.
        /// </summary>
        private string MaxDate;
        private string MinDate;
        /// <summary>
        /// Point bounds are doubles, so fractional point values can form the range.
        /// </summary>
        private double MinPrestige;
        private double MaxPrestige;
        private System.Data.DataTable dtSelectedTitle;
        private Amin8BubbleBar amin8BubbleBar1;
        private BubbleBarTab bubbleBarTab1;
        private BubbleButton mbtnDeleteAll;
        private NewUCGroupPanel amin8GroupPanel1;
        private NewAmin8DataGridView dataGridView1;
        private BindingSource ds;
        private IContainer components;
        public UCLabel lab_Search;
        private System.Windows.Forms.Panel panel1;
        private DataBaseControlers.Amin8BindingList<clsViewClienteleClubDossierPrestige> AListclsViewClienteleClubDossierPrestige;

        /// <summary>
        /// The property has the same name as its type. C# allows this, and inside the class the
        /// name resolves to the type or the property by context.
        /// </summary>
        public clsViewClienteleClubDossierPrestige clsViewClienteleClubDossierPrestige
        {
            get;
            set;
        }

        /// <summary>
        /// MaxDate comes before MinDate, while MinPrestige comes before MaxPrestige. Both dates are
        /// strings, so swapping them compiles and reverses the date range without any error.
        /// </summary>
        public Browse_ClienteleClubDossierPrestige(EnSetrr pESetrr, user pCurrentUser, long CodeCustomer, string nameCustomer, string MaxDate, string MinDate, double MinPrestige, double MaxPrestige, DataTable dtSelectedTitle)
        {
        }
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
        }

        private void Browse_ClienteleClubDossierPrestige_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void Browse_ClienteleClubDossierPrestige_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void Browse_ClienteleClubDossierPrestige_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void Browse_ClienteleClubDossierPrestige_Load(object sender, EventArgs e)
        {
        }

        private void Browse_ClienteleClubDossierPrestige_Shown(object sender, EventArgs e)
        {
        }

        private void DefineKey()
        {
        }

        protected override void Dispose(bool disposing)
        {
        }

        private void DoEnd()
        {
        }

        private void DoExit()
        {
        }

        private void DoHome()
        {
        }

        private void DoPrint(bool Preview)
        {
        }

        private void DoPrintWithOutPreview()
        {
        }

        private void DoPrintWithPreview()
        {
        }

        private void DoReverseSelect()
        {
        }

        private void DoSearch()
        {
        }

        private void DoSelectAll()
        {
        }

        private void DoSelectRow()
        {
        }

        private void DoSort()
        {
        }

        private void Evaluate()
        {
        }

        private void fetch()
        {
        }

        /// <summary>
        /// Returns null for every property name, filter string and operand, so any caller must cope
        /// with a null expression.
        /// </summary>
        public System.Linq.Expressions.Expression<Func<clsViewClienteleClubDossierPrestige, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            return null;
        }

        private void InitializeComponent()
        {
        }

        private void SetGrid()
        {
        }
    }
}
