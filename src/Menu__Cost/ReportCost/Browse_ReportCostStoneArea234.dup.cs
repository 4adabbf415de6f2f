// Copies of Browse_ReportCostStoneArea234 members that Browse_ReportCostStoneArea234.cs also held; the copies built stand in the class's other files.
namespace Elsanex.Menu__Cost.ReportCost
{
    partial class Browse_ReportCostStoneArea234
    {
		private bool showGotr = true;
		/// <summary>
		/// Has no initializer, so it is null until assigned.
		/// </summary>
		private List<clsViewCostDomain> ListViewCostDomain;
		private Amin8BindingList<clsViewCostStoneArea234> lstbndKalaForoushBazaryab = new Amin8BindingList<clsViewCostStoneArea234>();
		private Amin8BindingList<clsViewComparCostBetweenDomain> ABListComparCostBetweenDomain = new Amin8BindingList<clsViewComparCostBetweenDomain>();
		private clsViewCostStoneArea234 view = new clsViewCostStoneArea234();
		private clsViewComparCostBetweenDomain viewComparCostBetweenDomain = new clsViewComparCostBetweenDomain();
		private string title = "";
		private int CostDomain_ID = 0;
		private string nameDomain = "";
		private clsViewCostWorkStation ViewCostWorkStation = new clsViewCostWorkStation();
		public Browse_ReportCostStoneArea234(EnSetrr pESetrr, user pCurrentUsers, int CostDomain_ID, string nameDomain, clsViewCostWorkStation ViewCostWorkStation)
		{
		}
		private void Browse_ReportCostStoneArea234_Load(object sender, EventArgs e)
		{
		}
		private void Browse_ReportCostStoneArea234_Shown(object sender, EventArgs e)
		{
		}
		public void setGridCostStoneArea234()
		{
		}
		private void fetchCostStoneArea234()
		{
		}
		private void DoCompare()
		{
		}
		public void setGridComparCostBetweenDomain()
		{
		}
		private void fetchComparCostBetweenDomain(bool WithSetGrid)
		{
		}
		/// <summary>
		/// Evaluate count , sum , avg , and .... of column
		/// </summary>
		private void Amin8DataGridView1_OnListChanged(EnGridSummaryCall CallAs)
		{
		}
		public void DoPrint(bool Preview)
		{
		}
		/// <summary>
		/// close page
		/// </summary>
		private void DoExit()
		{
		}
		/// <summary>
		/// Moves the home.
		/// </summary>
		private void DoHome()
		{
		}
		/// <summary>
		/// Moves the end.
		/// </summary>
		private void DoEnd()
		{
		}
		/// <summary>
		/// sorting list
		/// </summary>
		private void DoSort()
		{
		}
		/// <summary>
		/// search in grid
		/// </summary>
		private void DoSearch()
		{
		}
		/// <summary>
		/// Does the select row.
		/// </summary>
		private void DoSelectRow()
		{
		}
		/// <summary>
		/// Does the select all.
		/// </summary>
		private void DoSelectAll()
		{
		}
		/// <summary>
		/// Does the reverse selection
		/// </summary>
		private void DoReverseSelect()
		{
		}
		/// <summary>
		/// Defines the key.
		/// </summary>
		private void DefineKey()
		{
		}
		private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
		{
		}
		private void BtnShow_Click(object sender, EventArgs e)
		{
		}
    }
}
