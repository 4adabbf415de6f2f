namespace Elsanex
{
    partial class Browse_RasChek
    {
        private System.Windows.Forms.DataGridViewCheckBoxColumn clmSelect;
        /// <summary>The cheque editor DoAdd opens for the receipt date.</summary>
        private EditDataChekDar EditDataChekDar0;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataGridView1 = new Amin8DataGridView();
            this.clmSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.tableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.lab_date = new UserControls.UCLabel();
            this.lab_Month = new UserControls.UCLabel();
            this.lab_TxtMonth = new UserControls.UCLabel();
            this.lab_Day = new UserControls.UCLabel();
            this.lab_txt1Day = new UserControls.UCLabel();
            this.lab_txt2Day = new UserControls.UCLabel();
            this.lab_raschek = new UserControls.UCLabel();
            this.lab_txtraschek = new UserControls.UCLabel();
            this.lab_mablag = new UserControls.UCLabel();
            this.lbl_txtmablag = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.MBTNSHOWLISTCHEKD = new DevComponents.DotNetBar.BubbleButton { Name = "MBTNSHOWLISTCHEKD", Tooltip = "تغییر تاریخ مبنا" };
            this.mbtnRestorRas = new DevComponents.DotNetBar.BubbleButton { Name = "mbtnRestorRas", Tooltip = "بازگرداندن رسید" };
            this.mbtnChangeDateMabna = new DevComponents.DotNetBar.BubbleButton { Name = "mbtnChangeDateMabna", Tooltip = "تاریخ مبنا" };
            this.MBTNSHOWLISTCHEKP = new DevComponents.DotNetBar.BubbleButton { Name = "MBTNSHOWLISTCHEKP", Tooltip = "چک های پرداختی" };
            this.MBTNSHOWLISTCHEKC = new DevComponents.DotNetBar.BubbleButton { Name = "MBTNSHOWLISTCHEKC", Tooltip = "چک های واگذار شده" };
            this.MBTNSHOWLISTCHEKE = new DevComponents.DotNetBar.BubbleButton { Name = "MBTNSHOWLISTCHEKE", Tooltip = "چک های واگذاری برگشتی" };
            this.mbtnSHowListChek = new DevComponents.DotNetBar.BubbleButton { Name = "mbtnSHowListChek", Tooltip = "چک های دریافتی" };
            this.MBTNSHOWLISTCHEKEV = new DevComponents.DotNetBar.BubbleButton { Name = "MBTNSHOWLISTCHEKEV", Tooltip = "چک های دریافتی در انتقال" };
            this.MBTNSHOWLISTCHEKEVODAT = new DevComponents.DotNetBar.BubbleButton { Name = "MBTNSHOWLISTCHEKEVODAT", Tooltip = "چک های پرداختی در انتقال" };

            // The columns in the order AddRow_dataTable gives the values, then the tick the delete and restore count.
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.AllowUserToAddRows = false;
            foreach (string name in new[] { "recIndex", "Radif_Chek", "Date_ch", "San_No", "Number_Chek", "Mablagh", "Shobe", "sh_Hesab", "Day", "Description" })
                this.dataGridView1.Columns.Add(name, name);
            this.clmSelect.Name = "clmSelect";
            this.clmSelect.HeaderText = "";
            this.clmSelect.Width = 30;
            this.dataGridView1.Columns.Add(this.clmSelect);

            this.lab_date.Name = "lab_date";
            this.lab_Month.Text = "ماه";
            this.lab_TxtMonth.Name = "lab_TxtMonth";
            this.lab_Day.Text = "روز";
            this.lab_txt1Day.Name = "lab_txt1Day";
            this.lab_txt2Day.Name = "lab_txt2Day";
            this.lab_raschek.Text = "تعداد رسید";
            this.lab_txtraschek.Name = "lab_txtraschek";
            this.lab_mablag.Text = "جمع مبلغ";
            this.lbl_txtmablag.Name = "lbl_txtmablag";
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.ColumnCount = 10;
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.Height = 30;
            this.tableLayoutPanel1.Controls.Add(this.lab_date, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lab_Month, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lab_TxtMonth, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lab_Day, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.lab_txt1Day, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.lab_txt2Day, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.lab_raschek, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.lab_txtraschek, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.lab_mablag, 8, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbl_txtmablag, 9, 0);

            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            this.newAmin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newAmin8GroupPanel1.Controls.Add(this.dataGridView1);
            this.newAmin8GroupPanel1.Controls.Add(this.tableLayoutPanel1);

            // The constructor hides the buttons at positions 1 to 6.
            this.bubbleBarTab1.Buttons.AddRange(new DevComponents.DotNetBar.BubbleButton[] {
                this.MBTNSHOWLISTCHEKD, this.mbtnRestorRas, this.mbtnChangeDateMabna, this.MBTNSHOWLISTCHEKP, this.MBTNSHOWLISTCHEKC,
                this.MBTNSHOWLISTCHEKE, this.mbtnSHowListChek, this.MBTNSHOWLISTCHEKEV, this.MBTNSHOWLISTCHEKEVODAT });
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);

            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "Browse_RasChek";
            this.Text = "رس چک";
            this.Load += new System.EventHandler(this.Browse_RasChek_Load);
            this.Shown += new System.EventHandler(this.Browse_RasChek_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Browse_RasChek_FormClosing);
        }
    }
}
