namespace Elsanex
{
    partial class Browse_fileNoExists
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataGridView1 = new Amin8DataGridView();
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);

            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.DataSourceChanged += new System.EventHandler(this.dataGridView1_DataSourceChanged);
            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            this.newAmin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newAmin8GroupPanel1.Controls.Add(this.dataGridView1);

            // The bar's buttons: the constructor hides all but exit (items 1 to 6).
            foreach (string[] b in new[] { new[] { "btnExit", "خروج" }, new[] { "btnPrint", "چاپ" }, new[] { "btnSort", "مرتب سازی" },
                new[] { "btnSearch", "جستجو" }, new[] { "btnHome", "اول" }, new[] { "btnEnd", "آخر" }, new[] { "btnPreview", "پیش نمایش" } })
                this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = b[0], Tooltip = b[1] });
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);

            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.KeyPreview = true;
            this.Name = "Browse_fileNoExists";
            this.Text = "پرونده های موجود نیست";
            this.Load += new System.EventHandler(this.Browse_fileNoExists_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Browse_fileNoExists_KeyDown);
        }
    }
}
