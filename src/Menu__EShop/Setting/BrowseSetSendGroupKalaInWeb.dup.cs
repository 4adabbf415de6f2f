// Copies of BrowseSetSendGroupKalaInWeb members that BrowseSetSendGroupKalaInWeb.cs also held; the copies built stand in the class's other files.
namespace Elsanex.Menu__EShop.Setting
{
    partial class BrowseSetSendGroupKalaInWeb
    {
		private Amin8BindingList<ClsViewSetSendGroupKalaInWeb> AList = new Amin8BindingList<ClsViewSetSendGroupKalaInWeb>();
		private ClsViewSetSendGroupKalaInWeb v = null;
		private ClsColumnProperties ColPro__code = new ClsColumnProperties();
		private ClsColumnProperties ColPro__name = new ClsColumnProperties();
		private ClsColumnProperties ColPro__DateSend = new ClsColumnProperties();
		private ClsColumnProperties ColPro__TimeSend = new ClsColumnProperties();
		private ClsColumnProperties ColPro__TypeShow = new ClsColumnProperties();
		private ClsColumnProperties ColPro__RowVersion = new ClsColumnProperties();
		private ClsColumnProperties ColPro__RecordID = new ClsColumnProperties();
		public ClsViewSetSendGroupKalaInWeb ViewSetSendGroupKalaInWeb
		{
			get;
			set;
		}
		public BrowseSetSendGroupKalaInWeb(EnSetrr pESetrr, user pCurrentUser)
		{
		}
		private void BrowseSetSendGroupKalaInWeb_Load(object sender, EventArgs e)
		{
		}
		private void BrowseSetSendGroupKalaInWeb_Shown(object sender, EventArgs e)
		{
		}
		private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
		{
		}
		private void dataGridView1_OnListChanged(EnGridSummaryCall CallAs)
		{
		}
		/// <summary>
		/// Evaluate count , sum , avg , and .... of column
		/// </summary>
		private void Evaluate()
		{
		}
		private void fetch(bool isLoade)
		{
		}
		private void SetGrid()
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
		/// Print grid
		/// </summary>
		/// <param name="Preview">flag for show and print or only print</param>
		private void DoPrint(bool Preview)
		{
		}
		/// <summary>
		/// close page
		/// </summary>
		private void DoExit()
		{
		}
		/// <summary>
		/// Moves the end.
		/// </summary>
		private void DoEnd()
		{
		}
		/// <summary>
		/// Moves the home.
		/// </summary>
		private void DoHome()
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
		/// Does show atribut of select row in MessageBox.Show ;
		/// </summary>
		private void DoShowInfo()
		{
		}
		/// <summary>
		/// Defines the key.
		/// </summary>
		private void DefineKey()
		{
		}
    }
}
