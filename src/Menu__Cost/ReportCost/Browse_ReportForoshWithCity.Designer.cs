namespace Elsanex.Menu__Cost.ReportCost
{
    // The layout of the screen (its Designer part is missing from the first commit): the grid of the sales lines with
    // the search label over it, the customer's phones and the count under it in two rows, and the bar of buttons above it.
    public partial class Browse_ReportForoshWithCity
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.BindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.newFennotro8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.Fennotro8DataGridView1 = new NewFennotro8DataGridView();
            this.lblSearch = new UserControls.UCLabel();
            this.fennotro8BubbleBar1 = new Fennotro8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.fennotro8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.ucLabel1 = new UserControls.UCLabel(); this.lblPhon1 = new UserControls.UCLabel();
            this.ucLabel2 = new UserControls.UCLabel(); this.lblPhon2 = new UserControls.UCLabel();
            this.ucLabel3 = new UserControls.UCLabel(); this.lblPhon3 = new UserControls.UCLabel();
            this.ucLabel4 = new UserControls.UCLabel(); this.lblMobile2 = new UserControls.UCLabel();
            this.ucLabel5 = new UserControls.UCLabel(); this.lblMobile3 = new UserControls.UCLabel();
            this.ucLabel6 = new UserControls.UCLabel(); this.lblMem = new UserControls.UCLabel();
            this.la3 = new UserControls.UCLabel(); this.lblSumTedad = new UserControls.UCLabel();
            this.Colcode_cala = new Utilities.ClsColumnProperties { Value = "code_cala" };
            this.Col_phone1 = new Utilities.ClsColumnProperties { Value = "Phon1" };
            this.Col_phone2 = new Utilities.ClsColumnProperties { Value = "Phon2" };
            this.Col_phone3 = new Utilities.ClsColumnProperties { Value = "Phon3" };
            this.Col_mem = new Utilities.ClsColumnProperties { Value = "mem" };
            this.Col_Mobile2 = new Utilities.ClsColumnProperties { Value = "MobilePerson2" };
            this.Col_Mobile3 = new Utilities.ClsColumnProperties { Value = "Mobile3" };
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Fennotro8DataGridView1)).BeginInit();
            this.newFennotro8GroupPanel1.SuspendLayout();
            this.SuspendLayout();
            //
            // bubbleBarTab1
            //
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.bubbleBarTab1.Text = "عملیات";
            foreach (var button in new[] {
                new { Name = "btnHome", Text = "ابتدا" }, new { Name = "btnEnd", Text = "انتها" }, new { Name = "btnSort", Text = "مرتب سازی" },
                new { Name = "btnSearch", Text = "جستجو" }, new { Name = "btnSelectRow", Text = "انتخاب" }, new { Name = "btnSelectAll", Text = "انتخاب همه" },
                new { Name = "btnReverse", Text = "انتخاب برعکس" }, new { Name = "btnPreview", Text = "پیش نمایش" }, new { Name = "btnDirectPrint", Text = "چاپ" },
                new { Name = "btnExit", Text = "خروج" } })
                this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = button.Name, Text = button.Text, Tooltip = button.Text });
            //
            // fennotro8BubbleBar1
            //
            this.fennotro8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.fennotro8BubbleBar1.Name = "fennotro8BubbleBar1";
            this.fennotro8BubbleBar1.Size = new System.Drawing.Size(784, 36);
            this.fennotro8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.fennotro8BubbleBar1.SelectedTab = this.bubbleBarTab1;
            this.fennotro8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.fennotro8BubbleBar1_ButtonClick);
            //
            // lblSearch
            //
            this.lblSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSearch.ForeColor = System.Drawing.Color.Maroon;
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(724, 23);
            //
            // fennotro8TableLayoutPanel1: the customer's phones, memo and the count of lines
            //
            this.ucLabel1.Text = "تلفن 1"; this.ucLabel2.Text = "تلفن 2"; this.ucLabel3.Text = "تلفن 3";
            this.ucLabel4.Text = "همراه 2"; this.ucLabel5.Text = "همراه 3"; this.ucLabel6.Text = "یادداشت";
            this.la3.Text = "تعداد"; this.la3.Click += new System.EventHandler(this.la3_Click);
            this.lblSumTedad.Name = "lblSumTedad";
            this.fennotro8TableLayoutPanel1.ColumnCount = 8;
            this.fennotro8TableLayoutPanel1.Controls.AddRange(new System.Windows.Forms.Control[] { this.ucLabel1, this.lblPhon1, this.ucLabel2, this.lblPhon2,
                this.ucLabel3, this.lblPhon3, this.ucLabel4, this.lblMobile2, this.ucLabel5, this.lblMobile3, this.ucLabel6, this.lblMem, this.la3, this.lblSumTedad });
            this.fennotro8TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fennotro8TableLayoutPanel1.Name = "fennotro8TableLayoutPanel1";
            this.fennotro8TableLayoutPanel1.Size = new System.Drawing.Size(724, 60);
            //
            // Fennotro8DataGridView1
            //
            this.Fennotro8DataGridView1.AllowUserToAddRows = false;
            this.Fennotro8DataGridView1.AllowUserToDeleteRows = false;
            this.Fennotro8DataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Fennotro8DataGridView1.Name = "Fennotro8DataGridView1";
            this.Fennotro8DataGridView1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Fennotro8DataGridView1.OnListChanged += new ListChanged(this.Fennotro8DataGridView1_OnListChanged);
            //
            // newFennotro8GroupPanel1
            //
            this.newFennotro8GroupPanel1.Controls.Add(this.Fennotro8DataGridView1);
            this.newFennotro8GroupPanel1.Controls.Add(this.fennotro8TableLayoutPanel1);
            this.newFennotro8GroupPanel1.Controls.Add(this.lblSearch);
            this.newFennotro8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newFennotro8GroupPanel1.Name = "newFennotro8GroupPanel1";
            //
            // Browse_ReportForoshWithCity
            //
            this.ClientSize = new System.Drawing.Size(784, 561);
            this.Controls.Add(this.newFennotro8GroupPanel1);
            this.Controls.Add(this.fennotro8BubbleBar1);
            this.Name = "Browse_ReportForoshWithCity";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "گزارش فروش کالا با شهر";
            this.Load += new System.EventHandler(this.Browse_ReportForoshWithCity_Load);
            ((System.ComponentModel.ISupportInitialize)(this.BindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Fennotro8DataGridView1)).EndInit();
            this.newFennotro8GroupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
