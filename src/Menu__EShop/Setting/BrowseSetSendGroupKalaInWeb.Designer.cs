using UserControls;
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
			this.components = new System.ComponentModel.Container();
			this.amin8BubbleBar1 = new Amin8BubbleBar();
			this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
			this.mbtnDeleteAll = new DevComponents.DotNetBar.BubbleButton { Name = "mbtnDeleteAll", Text = "انتخاب همه", Visible = false };
			this.amin8GroupPanel1 = new NewUCGroupPanel();
			this.dataGridView1 = new NewAmin8DataGridView();
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this.panel1 = new System.Windows.Forms.Panel();
			this.tableLayoutPanel1 = new UCTableLayoutPanel();
			this.laStatus = new UCLabel { Name = "laStatus", Text = "تعداد :" };
			this.labSumCount = new UCLabel { Name = "labSumCount" };
			this.lab_Search = new UCLabel { Name = "lab_Search", Visible = false };
			this.SuspendLayout();
			foreach (var button in new[] { new[] { "mbtnSearch", "جستجو" }, new[] { "mbtnSortGrid", "مرتب سازی" }, new[] { "mbtnPrint", "چاپ" },
				new[] { "mbtnPrintPriview", "پیش نمایش چاپ" }, new[] { "mbtnHelp", "راهنما" }, new[] { "mbtnExit", "خروج" } })
				this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = button[0], Text = button[1] });
			this.bubbleBarTab1.Buttons.Add(this.mbtnDeleteAll);
			this.bubbleBarTab1.Name = "bubbleBarTab1";
			this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
			this.amin8BubbleBar1.Name = "amin8BubbleBar1";
			this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
			this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
			this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.TellsListChanges = true;
			this.dataGridView1.OnListChanged += this.dataGridView1_OnListChanged;
			this.amin8GroupPanel1.Controls.Add(this.dataGridView1);
			this.amin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.amin8GroupPanel1.Name = "amin8GroupPanel1";
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.Controls.Add(this.laStatus, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.labSumCount, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.lab_Search, 2, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.panel1.Controls.Add(this.tableLayoutPanel1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Height = 30;
			this.panel1.Name = "panel1";
			this.Controls.Add(this.amin8GroupPanel1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.amin8BubbleBar1);
			this.Name = "BrowseSetSendGroupKalaInWeb";
			this.Text = "گروه های کالای ارسال شده به فروشگاه اینترنتی";
			this.Load += new System.EventHandler(this.BrowseSetSendGroupKalaInWeb_Load);
			this.Shown += new System.EventHandler(this.BrowseSetSendGroupKalaInWeb_Shown);
			this.ResumeLayout(false);
		}
	}
}
