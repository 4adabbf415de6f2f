namespace Elsanex.Menu__Cost.ReportCost
{
    // The layout of the screen (its Designer part is missing from the first commit): the bar of buttons, the
    // bars of first/last and sort order, and the search label over the grid of goods.
    public partial class Browse_CostMoghayeratGheymatMasraf
    {
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private Amin8BubbleBar barMainSearch;
        private Amin8BubbleBar bar1;
        private Amin8BubbleBar barSort2;
        private DevComponents.DotNetBar.BubbleButton deFirst, deLast, mbtn_Az, mbtn_Za, mbtn_RasteChap;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.gpMain = new UserControls.NewUCGroupPanel();
            this.newAmin8DataGridView1 = new NewAmin8DataGridView();
            this.lblSearch = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.barMainSearch = new Amin8BubbleBar();
            this.bar1 = new Amin8BubbleBar();
            this.barSort2 = new Amin8BubbleBar();
            this.deFirst = new DevComponents.DotNetBar.BubbleButton { Name = "deFirst", Text = "ابتدا" };
            this.deLast = new DevComponents.DotNetBar.BubbleButton { Name = "deLast", Text = "انتها" };
            this.mbtn_Az = new DevComponents.DotNetBar.BubbleButton { Name = "mbtn_Az", Text = "صعودی" };
            this.mbtn_Za = new DevComponents.DotNetBar.BubbleButton { Name = "mbtn_Za", Text = "نزولی" };
            this.mbtn_RasteChap = new DevComponents.DotNetBar.BubbleButton { Name = "mbtn_RasteChap", Text = "بدون ترتیب" };
            this.colBtnEditBuyPrice = new UserControls.DataGridViewDisableButtonColumn();
            this.contextMenuStrip1 = GetContextMenu();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.newAmin8DataGridView1)).BeginInit();
            this.gpMain.SuspendLayout();
            this.SuspendLayout();
            //
            // bubbleBarTab1
            //
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.bubbleBarTab1.Text = "عملیات";
            foreach (var button in new[] {
                new { Name = "mbtnWebContains", Text = "شامل" }, new { Name = "mbtnWebunContains", Text = "شامل نباشد" },
                new { Name = "mbtnWebEqual", Text = "برابر" }, new { Name = "mbtnWebunEqual", Text = "نابرابر" },
                new { Name = "mbtnWebStart", Text = "شروع با" }, new { Name = "mbtnWebunStart", Text = "شروع نشود با" },
                new { Name = "mbtnSort", Text = "مرتب سازی" }, new { Name = "mbtnPrintPreview", Text = "پیش نمایش چاپ" },
                new { Name = "mbtnPrint", Text = "چاپ" }, new { Name = "mbtnExit", Text = "خروج" } })
                this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = button.Name, Text = button.Text, Tooltip = button.Text });
            //
            // amin8BubbleBar1
            //
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Size = new System.Drawing.Size(784, 60);
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.SelectedTab = this.bubbleBarTab1;
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            //
            // barMainSearch, bar1, barSort2: the search button, first and last, and the sort order
            //
            this.barMainSearch.Name = "barMainSearch";
            this.barMainSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.barMainSearch.Size = new System.Drawing.Size(784, 40);
            this.barMainSearch.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = "mbtnMainSearch", Text = "جستجو" });
            this.barMainSearch.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            this.bar1.Name = "bar1";
            this.bar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.bar1.Size = new System.Drawing.Size(784, 40);
            this.bar1.Buttons.Add(this.deFirst);
            this.bar1.Buttons.Add(this.deLast);
            this.barSort2.Name = "barSort2";
            this.barSort2.Dock = System.Windows.Forms.DockStyle.Top;
            this.barSort2.Size = new System.Drawing.Size(784, 40);
            this.barSort2.Buttons.Add(this.mbtn_Az);
            this.barSort2.Buttons.Add(this.mbtn_Za);
            this.barSort2.Buttons.Add(this.mbtn_RasteChap);
            this.barSort2.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = "mbtnSort2", Text = "مرتب سازی" });
            this.barSort2.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            //
            // lblSearch
            //
            this.lblSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSearch.ForeColor = System.Drawing.Color.Maroon;
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(784, 23);
            this.lblSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // newAmin8DataGridView1
            //
            this.newAmin8DataGridView1.AllowUserToAddRows = false;
            this.newAmin8DataGridView1.AllowUserToDeleteRows = false;
            this.newAmin8DataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newAmin8DataGridView1.Name = "newAmin8DataGridView1";
            this.newAmin8DataGridView1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.newAmin8DataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.newAmin8DataGridView1_CellClick);
            //
            // gpMain
            //
            this.gpMain.Controls.Add(this.newAmin8DataGridView1);
            this.gpMain.Controls.Add(this.lblSearch);
            this.gpMain.Controls.Add(this.barSort2);
            this.gpMain.Controls.Add(this.bar1);
            this.gpMain.Controls.Add(this.barMainSearch);
            this.gpMain.Controls.Add(this.amin8BubbleBar1);
            this.gpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpMain.Name = "gpMain";
            //
            // Browse_CostMoghayeratGheymatMasraf
            //
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.gpMain);
            this.Name = "Browse_CostMoghayeratGheymatMasraf";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "گزارش مغایرت گیری قیمت مصرف";
            this.Load += new System.EventHandler(this.Browse_CostMoghayeratGheymatMasraf_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.newAmin8DataGridView1)).EndInit();
            this.gpMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>The grid's columns, keys and rows (nothing else of the screen starts them).</summary>
        private void Browse_CostMoghayeratGheymatMasraf_Load(object sender, System.EventArgs e)
        {
            SetGrid();
            DefineKey();
            Fetch();
        }
    }
}
