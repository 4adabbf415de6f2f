namespace Elsanex
{
    partial class Browse_hadaf_frosh
    {
        private DevComponents.DotNetBar.BubbleButton mbtnPrint;
        private DevComponents.DotNetBar.BubbleButton mbtnSort;
        private DevComponents.DotNetBar.BubbleButton mbtnSearch;
        private DevComponents.DotNetBar.BubbleButton mbtnSelect;
        private DevComponents.DotNetBar.BubbleButton mbtnSelectAll;
        private DevComponents.DotNetBar.BubbleButton mbtnHome;
        private DevComponents.DotNetBar.BubbleButton mbtnEnd;
        private DevComponents.DotNetBar.BubbleButton mbtnPreview;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clmSelect;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataGridView1 = new Amin8DataGridView();
            this.clmSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.amin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.tableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.label3 = new UserControls.UCLabel();
            this.labTed_For = new UserControls.UCLabel();
            this.label6 = new UserControls.UCLabel();
            this.labTed_Hadaf = new UserControls.UCLabel();
            this.label8 = new UserControls.UCLabel();
            this.labDar_For = new UserControls.UCLabel();
            this.label10 = new UserControls.UCLabel();
            this.labDar_Hadaf = new UserControls.UCLabel();
            this.lblSearch = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.mbtnPrint = new DevComponents.DotNetBar.BubbleButton { Name = "mbtnPrint", Tooltip = "چاپ" };
            this.mbtnSort = new DevComponents.DotNetBar.BubbleButton { Name = "mbtnSort", Tooltip = "مرتب سازی" };
            this.mbtnSearch = new DevComponents.DotNetBar.BubbleButton { Name = "mbtnSearch", Tooltip = "جستجو" };
            this.mbtnSelect = new DevComponents.DotNetBar.BubbleButton { Name = "mbtnSelect", Tooltip = "انتخاب" };
            this.mbtnSelectAll = new DevComponents.DotNetBar.BubbleButton { Name = "mbtnSelectAll", Tooltip = "انتخاب همه" };
            this.mbtnHome = new DevComponents.DotNetBar.BubbleButton { Name = "mbtnHome", Tooltip = "اول" };
            this.mbtnEnd = new DevComponents.DotNetBar.BubbleButton { Name = "mbtnEnd", Tooltip = "آخر" };
            this.mbtnPreview = new DevComponents.DotNetBar.BubbleButton { Name = "mbtnPreview", Tooltip = "پیش نمایش" };

            // The grid's columns, in the order fetch adds the rows' values: the tick, then the target's fields.
            this.clmSelect.Name = "clmSelect";
            this.clmSelect.HeaderText = "";
            this.clmSelect.Width = 30;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.Columns.Add(this.clmSelect);
            foreach (string name in new[] { "recIndex", "code_cala", "tedad", "vahed", "gheymat", "sharh", "type_fac", "TypeFaktor" })
                this.dataGridView1.Columns.Add(name, name);

            this.label3.Text = "تعداد فروش";
            this.label6.Text = "تعداد هدف";
            this.label8.Text = "درصد فروش";
            this.label10.Text = "درصد هدف";
            this.labTed_For.Name = "labTed_For";
            this.labTed_Hadaf.Name = "labTed_Hadaf";
            this.labDar_For.Name = "labDar_For";
            this.labDar_Hadaf.Name = "labDar_Hadaf";
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.ColumnCount = 8;
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.Height = 30;
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labTed_For, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label6, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.labTed_Hadaf, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label8, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.labDar_For, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.label10, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.labDar_Hadaf, 7, 0);

            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Visible = false;
            this.amin8GroupPanel1.Name = "amin8GroupPanel1";
            this.amin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amin8GroupPanel1.Controls.Add(this.dataGridView1);
            this.amin8GroupPanel1.Controls.Add(this.lblSearch);
            this.amin8GroupPanel1.Controls.Add(this.tableLayoutPanel1);

            this.bubbleBarTab1.Buttons.AddRange(new DevComponents.DotNetBar.BubbleButton[] {
                this.mbtnPrint, this.mbtnSort, this.mbtnSearch, this.mbtnSelect, this.mbtnSelectAll, this.mbtnHome, this.mbtnEnd, this.mbtnPreview });
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);

            this.Controls.Add(this.amin8GroupPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "Browse_hadaf_frosh";
            this.Text = "گزارش هدف فروش";
            this.Load += new System.EventHandler(this.Browse_hadaf_frosh_Load);
            this.Shown += new System.EventHandler(this.Browse_hadaf_frosh_Shown);
        }
    }
}
