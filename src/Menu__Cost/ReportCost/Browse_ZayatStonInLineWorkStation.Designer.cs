namespace Elsanex.Menu__Cost.ReportCost
{
    partial class Browse_ZayatStonInLineWorkStation
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Fennotro8DataGridView1 = new NewFennotro8DataGridView();
            this.BindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.lab_search = new UserControls.UCLabel();
            this.newFennotro8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.fennotro8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.la4 = new UserControls.UCLabel();
            this.labSumTolid = new UserControls.UCLabel();
            this.la2 = new UserControls.UCLabel();
            this.labSumMasraf = new UserControls.UCLabel();
            this.la5 = new UserControls.UCLabel();
            this.labSumZayat = new UserControls.UCLabel();
            this.la6 = new UserControls.UCLabel();
            this.labSumPercent = new UserControls.UCLabel();
            this.fennotro8BubbleBar1 = new Fennotro8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);

            this.Fennotro8DataGridView1.Name = "Fennotro8DataGridView1";
            this.Fennotro8DataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Fennotro8DataGridView1.AllowUserToAddRows = false;
            this.Fennotro8DataGridView1.ReadOnly = true;
            this.lab_search.Name = "lab_search";
            this.lab_search.Visible = false;

            // The totals strip: production, consumption, waste and waste percent of the work station, two to a row under
            // the grid.
            this.la4.Text = "تولید";
            this.la2.Text = "مصرف";
            this.la5.Text = "ضایعات";
            this.la6.Text = "درصد ضایعات";
            this.labSumTolid.Name = "labSumTolid";
            this.labSumMasraf.Name = "labSumMasraf";
            this.labSumZayat.Name = "labSumZayat";
            this.labSumPercent.Name = "labSumPercent";
            this.fennotro8TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fennotro8TableLayoutPanel1.SetColumnsTableLayout(new System.Collections.Generic.List<int> { 25, 25, 25, 25 });
            this.fennotro8TableLayoutPanel1.RowCount = 2;
            this.fennotro8TableLayoutPanel1.Height = 60;
            this.fennotro8TableLayoutPanel1.Controls.Add(this.la4, 0, 0);
            this.fennotro8TableLayoutPanel1.Controls.Add(this.labSumTolid, 1, 0);
            this.fennotro8TableLayoutPanel1.Controls.Add(this.la2, 2, 0);
            this.fennotro8TableLayoutPanel1.Controls.Add(this.labSumMasraf, 3, 0);
            this.fennotro8TableLayoutPanel1.Controls.Add(this.la5, 0, 1);
            this.fennotro8TableLayoutPanel1.Controls.Add(this.labSumZayat, 1, 1);
            this.fennotro8TableLayoutPanel1.Controls.Add(this.la6, 2, 1);
            this.fennotro8TableLayoutPanel1.Controls.Add(this.labSumPercent, 3, 1);

            this.newFennotro8GroupPanel1.Name = "newFennotro8GroupPanel1";
            this.newFennotro8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newFennotro8GroupPanel1.Controls.Add(this.Fennotro8DataGridView1);
            this.newFennotro8GroupPanel1.Controls.Add(this.lab_search);
            this.newFennotro8GroupPanel1.Controls.Add(this.fennotro8TableLayoutPanel1);

            foreach (string[] b in new[] { new[] { "btnExit", "خروج" }, new[] { "btnPreview", "پیش نمایش" }, new[] { "btnDirectPrint", "چاپ" },
                new[] { "btnHome", "اول" }, new[] { "btnEnd", "آخر" }, new[] { "btnSort", "مرتب سازی" }, new[] { "btnSearch", "جستجو" },
                new[] { "btnSelectRow", "انتخاب" }, new[] { "btnSelectAll", "انتخاب همه" }, new[] { "btnReverse", "انتخاب معکوس" } })
                this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = b[0], Tooltip = b[1] });
            this.fennotro8BubbleBar1.Name = "fennotro8BubbleBar1";
            this.fennotro8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.fennotro8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.fennotro8BubbleBar1_ButtonClick);

            this.Controls.Add(this.newFennotro8GroupPanel1);
            this.Controls.Add(this.fennotro8BubbleBar1);
            this.Name = "Browse_ZayatStonInLineWorkStation";
            this.Text = "ضایعات سنگ در خط ایستگاه کاری";
            this.Load += new System.EventHandler(this.Browse_ZayatStonInLineWorkStation_Load);
            this.Shown += new System.EventHandler(this.Browse_ZayatStonInLineWorkStation_Shown);
        }
    }
}
