namespace Elsanex.Menu__EShop.Setting
{
	partial class BrowseSetSendGroupKalaInWeb
	{
		private System.ComponentModel.IContainer components = null;
		protected override void Dispose(bool disposing)
		{
		}
		private void InitializeComponent()
		{
		}
	}
}
