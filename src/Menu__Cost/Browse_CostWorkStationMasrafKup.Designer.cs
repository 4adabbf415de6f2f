namespace Elsanex.Menu__Cost
{
    // The layout of the screen (its Designer part is missing from the first commit): the bar of buttons and the
    // search label over the grid, and the labels of the totals under it.
    public partial class Browse_CostWorkStationMasrafKup
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bndCostWorkStationMasrafKup = new System.Windows.Forms.BindingSource(this.components);
            this.gp1 = new UserControls.NewUCGroupPanel();
            this.dgvCostWorkStationMasrafKup = new NewAmin8DataGridView();
            this.lab_Search = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.tableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.ucLabel1 = new UserControls.UCLabel(); this.laGatee = new UserControls.UCLabel();
            this.ucLabel2 = new UserControls.UCLabel(); this.laTon = new UserControls.UCLabel();
            this.ucLabel3 = new UserControls.UCLabel(); this.laPriceKol = new UserControls.UCLabel();
            ((System.ComponentModel.ISupportInitialize)(this.bndCostWorkStationMasrafKup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCostWorkStationMasrafKup)).BeginInit();
            this.gp1.SuspendLayout();
            this.SuspendLayout();
            //
            // bubbleBarTab1
            //
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.bubbleBarTab1.Text = "عملیات";
            foreach (var button in new[] {
                new { Name = "btnPre", Text = "قبلی" }, new { Name = "btnNext", Text = "بعدی" }, new { Name = "btnEnter", Text = "ثبت" },
                new { Name = "btnPrint", Text = "چاپ" }, new { Name = "btnExit", Text = "خروج" } })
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
            // lab_Search
            //
            this.lab_Search.Dock = System.Windows.Forms.DockStyle.Top;
            this.lab_Search.ForeColor = System.Drawing.Color.Maroon;
            this.lab_Search.Name = "lab_Search";
            this.lab_Search.Size = new System.Drawing.Size(784, 23);
            //
            // tableLayoutPanel1: the captions and totals (pieces, tons, total price) under the grid
            //
            this.ucLabel1.Text = "قطعه";
            this.ucLabel2.Text = "تن";
            this.ucLabel3.Text = "قیمت کل";
            this.laGatee.Name = "laGatee";
            this.laTon.Name = "laTon";
            this.laPriceKol.Name = "laPriceKol";
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.Controls.AddRange(new System.Windows.Forms.Control[] { this.ucLabel1, this.laGatee, this.ucLabel2, this.laTon, this.ucLabel3, this.laPriceKol });
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Size = new System.Drawing.Size(784, 30);
            //
            // dgvCostWorkStationMasrafKup
            //
            this.dgvCostWorkStationMasrafKup.AllowUserToAddRows = false;
            this.dgvCostWorkStationMasrafKup.AllowUserToDeleteRows = false;
            this.dgvCostWorkStationMasrafKup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCostWorkStationMasrafKup.Name = "dgvCostWorkStationMasrafKup";
            this.dgvCostWorkStationMasrafKup.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            //
            // gp1
            //
            this.gp1.Controls.Add(this.dgvCostWorkStationMasrafKup);
            this.gp1.Controls.Add(this.tableLayoutPanel1);
            this.gp1.Controls.Add(this.lab_Search);
            this.gp1.Controls.Add(this.amin8BubbleBar1);
            this.gp1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gp1.Name = "gp1";
            //
            // Browse_CostWorkStationMasrafKup
            //
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.gp1);
            this.Name = "Browse_CostWorkStationMasrafKup";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "مصرف کوپن ایستگاه کاری";
            this.Load += new System.EventHandler(this.Browse_CostWorkStationMasrafKup_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bndCostWorkStationMasrafKup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCostWorkStationMasrafKup)).EndInit();
            this.gp1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
