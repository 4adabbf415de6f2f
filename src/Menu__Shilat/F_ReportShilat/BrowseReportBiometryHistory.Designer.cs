namespace Elsanex.Menu__Shilat.F_ReportShilat
{
    // The layout of the screen (its Designer part is missing from the first commit): the bar of buttons
    // and the search label over the grid of rows.
    public partial class BrowseReportBiometryHistory
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ds = new System.Windows.Forms.BindingSource(this.components);
            this.amin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.dataGridView1 = new NewAmin8DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lab_Search = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Elsanex.Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.mbtnDeleteAll = new DevComponents.DotNetBar.BubbleButton();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.amin8GroupPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            //
            // bubbleBarTab1
            //
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.bubbleBarTab1.Text = "عملیات";
            foreach (var button in new[] {
                new { Name = "mbtnHome", Text = "ابتدا" }, new { Name = "mbtnEnd", Text = "انتها" },
                new { Name = "mbtnMainSearch", Text = "جستجو" }, new { Name = "mbtnWebContains", Text = "شامل" },
                new { Name = "mbtnWebunContains", Text = "شامل نباشد" }, new { Name = "mbtnWebEqual", Text = "برابر" },
                new { Name = "mbtnWebunEqual", Text = "نابرابر" }, new { Name = "mbtnWebStart", Text = "شروع با" },
                new { Name = "mbtnWebunStart", Text = "شروع نشود با" }, new { Name = "mbtnSort", Text = "مرتب سازی" },
                new { Name = "mbtnDelete", Text = "حذف" }, new { Name = "mbtnPrintPreview", Text = "پیش نمایش چاپ" },
                new { Name = "mbtnPrint", Text = "چاپ" }, new { Name = "mbtnExit", Text = "خروج" } })
                this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = button.Name, Text = button.Text, Tooltip = button.Text });
            this.mbtnDeleteAll.Name = "mbtnDeleteAll";
            this.mbtnDeleteAll.Text = "حذف همه";
            this.mbtnDeleteAll.Tooltip = "حذف همه";
            this.bubbleBarTab1.Buttons.Add(this.mbtnDeleteAll);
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
            // lab_Search
            //
            this.lab_Search.Dock = System.Windows.Forms.DockStyle.Top;
            this.lab_Search.ForeColor = System.Drawing.Color.Maroon;
            this.lab_Search.Name = "lab_Search";
            this.lab_Search.Size = new System.Drawing.Size(784, 23);
            this.lab_Search.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            // panel1
            //
            this.panel1.Controls.Add(this.lab_Search);
            this.panel1.Controls.Add(this.amin8BubbleBar1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(784, 83);
            //
            // dataGridView1
            //
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            //
            // amin8GroupPanel1
            //
            this.amin8GroupPanel1.Controls.Add(this.dataGridView1);
            this.amin8GroupPanel1.Controls.Add(this.panel1);
            this.amin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amin8GroupPanel1.Name = "amin8GroupPanel1";
            //
            // BrowseReportBiometryHistory
            //
            this.ClientSize = new System.Drawing.Size(930, 561);
            this.Controls.Add(this.amin8GroupPanel1);
            this.Name = "BrowseReportBiometryHistory";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "جدول تاریخچه نمونه گیری";
            this.Load += new System.EventHandler(this.BrowseReportPoolHistory_Load);
            this.Shown += new System.EventHandler(this.BrowseReportPoolHistory_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.amin8GroupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
