namespace Elsanex.Menu__Cost.ReportCost
{
    // The layout of the screen (its Designer part is missing from the first commit): the bar of buttons and the
    // search label over the grid, and the labels of the report's figures under it.
    public partial class Browse_CostReportEfflciencyKup
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.BindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.Amin8DataGridView1 = new NewAmin8DataGridView();
            this.lab_search = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.amin8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.la1 = new UserControls.UCLabel(); this.lab1 = new UserControls.UCLabel();
            this.la2 = new UserControls.UCLabel(); this.lab2 = new UserControls.UCLabel();
            this.la3 = new UserControls.UCLabel(); this.lab3 = new UserControls.UCLabel();
            this.la4 = new UserControls.UCLabel(); this.lab4 = new UserControls.UCLabel();
            this.la5 = new UserControls.UCLabel(); this.lab5 = new UserControls.UCLabel();
            this.la6 = new UserControls.UCLabel(); this.lab6 = new UserControls.UCLabel();
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Amin8DataGridView1)).BeginInit();
            this.newAmin8GroupPanel1.SuspendLayout();
            this.SuspendLayout();
            //
            // bubbleBarTab1
            //
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.bubbleBarTab1.Text = "عملیات";
            foreach (var button in new[] {
                new { Name = "btnHome", Text = "ابتدا" }, new { Name = "btnEnd", Text = "انتها" }, new { Name = "btnSort", Text = "مرتب سازی" },
                new { Name = "btnSearch", Text = "جستجو" }, new { Name = "btnPrint", Text = "چاپ" }, new { Name = "btnExit", Text = "خروج" } })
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
            // lab_search
            //
            this.lab_search.Dock = System.Windows.Forms.DockStyle.Top;
            this.lab_search.ForeColor = System.Drawing.Color.Maroon;
            this.lab_search.Name = "lab_search";
            this.lab_search.Size = new System.Drawing.Size(784, 23);
            //
            // amin8TableLayoutPanel1: the captions (la) and figures (lab) under the grid
            //
            this.amin8TableLayoutPanel1.ColumnCount = 12;
            this.amin8TableLayoutPanel1.Controls.AddRange(new System.Windows.Forms.Control[] { this.la1, this.lab1, this.la2, this.lab2, this.la3, this.lab3,
                this.la4, this.lab4, this.la5, this.lab5, this.la6, this.lab6 });
            this.amin8TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.amin8TableLayoutPanel1.Name = "amin8TableLayoutPanel1";
            this.amin8TableLayoutPanel1.Size = new System.Drawing.Size(784, 30);
            //
            // Amin8DataGridView1
            //
            this.Amin8DataGridView1.AllowUserToAddRows = false;
            this.Amin8DataGridView1.AllowUserToDeleteRows = false;
            this.Amin8DataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Amin8DataGridView1.Name = "Amin8DataGridView1";
            this.Amin8DataGridView1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            //
            // newAmin8GroupPanel1
            //
            this.newAmin8GroupPanel1.Controls.Add(this.Amin8DataGridView1);
            this.newAmin8GroupPanel1.Controls.Add(this.amin8TableLayoutPanel1);
            this.newAmin8GroupPanel1.Controls.Add(this.lab_search);
            this.newAmin8GroupPanel1.Controls.Add(this.amin8BubbleBar1);
            this.newAmin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            //
            // Browse_CostReportEfflciencyKup
            //
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Name = "Browse_CostReportEfflciencyKup";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "گزارش راندمان کوپن";
            this.Load += new System.EventHandler(this.Browse_CostReportEfflciencyKup_Load);
            this.Shown += new System.EventHandler(this.Browse_CostReportEfflciencyKup_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Amin8DataGridView1)).EndInit();
            this.newAmin8GroupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
