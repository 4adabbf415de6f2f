namespace Elsanex
{
    partial class BrowseReportMandehLevelAfloat
    {
        private UserControls.UCLabel labCount;
        private DevComponents.DotNetBar.BubbleButton btnExit;
        private DevComponents.DotNetBar.BubbleButton btnEnd;
        private DevComponents.DotNetBar.BubbleButton btnHome;
        private DevComponents.DotNetBar.BubbleButton btnSort;
        private DevComponents.DotNetBar.BubbleButton btnSearch;
        private DevComponents.DotNetBar.BubbleButton btnSelectRow;
        private DevComponents.DotNetBar.BubbleButton btnSelectAll;
        private DevComponents.DotNetBar.BubbleButton btnReverseSelect;
        private DevComponents.DotNetBar.BubbleButton btnBeriz;
        private DevComponents.DotNetBar.BubbleButton btnPrint_0;
        private DevComponents.DotNetBar.BubbleButton btnPrint_1;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ds = new System.Windows.Forms.BindingSource(this.components);
            this.amin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.dataGridView1 = new NewAmin8DataGridView();
            this.lblSearch = new UserControls.UCLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.label1 = new UserControls.UCLabel();
            this.labMem = new UserControls.UCLabel();
            this.label3 = new UserControls.UCLabel();
            this.labTel = new UserControls.UCLabel();
            this.amin8Label1 = new UserControls.UCLabel();
            this.LabMandeh = new UserControls.UCLabel();
            this.labCount = new UserControls.UCLabel();
            this.btnExit = new DevComponents.DotNetBar.BubbleButton { Name = "btnExit", Text = "خروج" };
            this.btnEnd = new DevComponents.DotNetBar.BubbleButton { Name = "btnEnd", Text = "آخر" };
            this.btnHome = new DevComponents.DotNetBar.BubbleButton { Name = "btnHome", Text = "اول" };
            this.btnSort = new DevComponents.DotNetBar.BubbleButton { Name = "btnSort", Text = "مرتب سازی" };
            this.btnSearch = new DevComponents.DotNetBar.BubbleButton { Name = "btnSearch", Text = "جستجو" };
            this.btnSelectRow = new DevComponents.DotNetBar.BubbleButton { Name = "btnSelectRow", Text = "انتخاب" };
            this.btnSelectAll = new DevComponents.DotNetBar.BubbleButton { Name = "btnSelectAll", Text = "انتخاب همه" };
            this.btnReverseSelect = new DevComponents.DotNetBar.BubbleButton { Name = "btnReverseSelect", Text = "انتخاب معکوس" };
            this.btnBeriz = new DevComponents.DotNetBar.BubbleButton { Name = "btnBeriz", Text = "ریز" };
            this.btnPrint_0 = new DevComponents.DotNetBar.BubbleButton { Name = "btnPrint_0", Text = "چاپ" };
            this.btnPrint_1 = new DevComponents.DotNetBar.BubbleButton { Name = "btnPrint_1", Text = "پیش نمایش" };
            this.SuspendLayout();
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.bubbleBarTab1.Buttons.AddRange(new DevComponents.DotNetBar.BubbleButton[] {
            this.btnExit, this.btnEnd, this.btnHome, this.btnSort, this.btnSearch, this.btnSelectRow,
            this.btnSelectAll, this.btnReverseSelect, this.btnBeriz, this.btnPrint_0, this.btnPrint_1});
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += this.amin8BubbleBar1_ButtonClick;
            // 
            // dataGridView1
            // 
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.CurrentCellChanged += this.dataGridView1_CurrentCellChanged;
            this.dataGridView1.OnListChanged += this.dataGridView1_OnListChanged;
            // 
            // lblSearch
            // 
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // amin8GroupPanel1
            // 
            this.amin8GroupPanel1.Name = "amin8GroupPanel1";
            this.amin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amin8GroupPanel1.Controls.Add(this.dataGridView1);
            this.amin8GroupPanel1.Controls.Add(this.lblSearch);
            // 
            // tableLayoutPanel1: the account's note and telephone, its balance and the number of rows
            // 
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.ColumnCount = 7;
            this.label1.Name = "label1";
            this.label1.Text = "یادداشت";
            this.labMem.Name = "labMem";
            this.label3.Name = "label3";
            this.label3.Text = "تلفن";
            this.labTel.Name = "labTel";
            this.amin8Label1.Name = "amin8Label1";
            this.amin8Label1.Text = "مانده";
            this.LabMandeh.Name = "LabMandeh";
            this.labCount.Name = "labCount";
            this.tableLayoutPanel1.Controls.Add(this.label1);
            this.tableLayoutPanel1.Controls.Add(this.labMem);
            this.tableLayoutPanel1.Controls.Add(this.label3);
            this.tableLayoutPanel1.Controls.Add(this.labTel);
            this.tableLayoutPanel1.Controls.Add(this.amin8Label1);
            this.tableLayoutPanel1.Controls.Add(this.LabMandeh);
            this.tableLayoutPanel1.Controls.Add(this.labCount);
            // 
            // panel1
            // 
            this.panel1.Name = "panel1";
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Height = 30;
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            // 
            // BrowseReportMandehLevelAfloat
            // 
            this.ClientSize = new System.Drawing.Size(1000, 560);
            this.Controls.Add(this.amin8GroupPanel1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.KeyPreview = true;
            this.Name = "BrowseReportMandehLevelAfloat";
            this.Text = "مانده حساب ها با سطوح شناور";
            this.Load += this.BrowseReportMandehLevelAfloat_Load;
            this.ResumeLayout(false);
        }
    }
}
