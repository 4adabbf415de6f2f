namespace Elsanex
{
    partial class Browse_SpreadSheettDay
    {
        private UserControls.UCLabel pnlTitle;
        private UserControls.UCLabel LaFromDate_1;
        private UserControls.UCMaskedTextBox Txt_FromDate_1;
        private UserControls.NewUCGroupPanel pnlToolBar;
        private UserControls.UCButton btnPageSetting;
        private UserControls.UCButton btnPrint;
        private UserControls.UCButton btnPrintPreview;
        /// <summary>What the personnel lookup found: 0 for an employee.</summary>
        private int kind;

        /// <summary>Takes the employee found: the sheet is of the current month.</summary>
        private void AccordingPersonnel(string codeKar)
        {
            labMonth.Text = MyDateTime.ConvStrMonName(MyDateTime.Month);
            labMonth.Tag = codeKar;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlTitle = new UserControls.UCLabel();
            this.myPanel1 = new UserControls.NewUCGroupPanel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.laCodeKar = new UserControls.UCLabel();
            this.txtCodeKar = new UserControls.UCMaskedTextBox();
            this.laNameFamily = new UserControls.UCLabel();
            this.LaFromDate_1 = new UserControls.UCLabel();
            this.Txt_FromDate_1 = new UserControls.UCMaskedTextBox();
            this.labMonth = new UserControls.UCLabel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.dgv = new Amin8DataGridView();
            this.paFooterContainer = new System.Windows.Forms.Panel();
            this.tlPnlPFooterContainer = new System.Windows.Forms.TableLayoutPanel();
            this.paFooter = new UserControls.NewUCGroupPanel();
            this.paFooterM1 = new UserControls.NewUCGroupPanel();
            this.paFooterM2 = new UserControls.NewUCGroupPanel();
            this.paFooterFriday = new UserControls.NewUCGroupPanel();
            this.laFooter = new UserControls.UCLabel();
            this.statusStrip2 = new System.Windows.Forms.StatusStrip();
            this.to1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.too1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.to2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.too2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.to3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.too3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.too4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnlToolBar = new UserControls.NewUCGroupPanel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab2 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.MBTNENTERANDEDIT = new DevComponents.DotNetBar.BubbleButton { Name = "MBTNENTERANDEDIT", Tooltip = "ورود و ویرایش" };
            this.MBTNCALENDAR = new DevComponents.DotNetBar.BubbleButton { Name = "MBTNCALENDAR", Tooltip = "تقویم" };
            this.MBTNPRESENCE = new DevComponents.DotNetBar.BubbleButton { Name = "MBTNPRESENCE", Tooltip = "حضور و غیاب" };
            this.MBTNPRINTSETTING = new DevComponents.DotNetBar.BubbleButton { Name = "MBTNPRINTSETTING", Tooltip = "تنظیمات چاپ" };

            this.pnlTitle.Name = "pnlTitle";
            this.pnlTitle.Text = "کارکرد روزانه پرسنل در ماه";
            this.pnlTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTitle.Height = 28;

            // the employee, the date and the month of the sheet
            this.laCodeKar.Text = "کد کارمند";
            this.txtCodeKar.Name = "txtCodeKar";
            this.txtCodeKar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCodeKar_KeyDown);
            this.laNameFamily.Name = "laNameFamily";
            this.LaFromDate_1.Text = "تاریخ";
            this.Txt_FromDate_1.Name = "Txt_FromDate_1";
            this.Txt_FromDate_1.Mask = "0000/00/00";
            this.labMonth.Name = "labMonth";
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.Height = 30;
            this.tableLayoutPanel1.Controls.Add(this.laCodeKar, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtCodeKar, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.laNameFamily, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.LaFromDate_1, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.Txt_FromDate_1, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.labMonth, 5, 0);

            // the days of the month: column 10 holds the kind of holiday the rows are coloured by
            this.dgv.Name = "dgv";
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.AllowUserToAddRows = false;
            foreach (var column in new[] { new[] { "Tarikh", "تاریخ" }, new[] { "Rooz", "روز" }, new[] { "Vorood", "ورود" }, new[] { "Khorooj", "خروج" },
                new[] { "Karkard", "کارکرد" }, new[] { "EzafeKar", "اضافه کار" }, new[] { "Takhir", "تاخیر" }, new[] { "Morakhasi", "مرخصی" },
                new[] { "Mamooriat", "ماموریت" }, new[] { "Sharh", "شرح" }, new[] { "NoeTatil", "نوع تعطیلی" } })
                this.dgv.Columns.Add(column[0], column[1]);
            this.dgv.SizeChanged += new System.EventHandler(this.dgv_SizeChanged);
            this.dgv.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.dgv_ColumnWidthChanged);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Controls.Add(this.dgv);
            this.panel1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.panel3_Scroll);

            // the footer: the holiday colours and the totals
            this.paFooterM1.BackColor = System.Drawing.Color.Pink;
            this.paFooterM2.BackColor = System.Drawing.Color.Red;
            this.paFooterFriday.BackColor = System.Drawing.Color.Red;
            this.tlPnlPFooterContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlPnlPFooterContainer.ColumnCount = 4;
            this.tlPnlPFooterContainer.Controls.Add(this.laFooter, 0, 0);
            this.tlPnlPFooterContainer.Controls.Add(this.paFooterM1, 1, 0);
            this.tlPnlPFooterContainer.Controls.Add(this.paFooterM2, 2, 0);
            this.tlPnlPFooterContainer.Controls.Add(this.paFooterFriday, 3, 0);
            this.paFooterContainer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.paFooterContainer.Height = 28;
            this.paFooterContainer.Controls.Add(this.tlPnlPFooterContainer);
            this.paFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.paFooter.Height = 28;
            this.paFooter.Controls.Add(this.paFooterContainer);
            this.statusStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.to1, this.too1, this.to2, this.too2, this.to3, this.too3, this.toolStripStatusLabel4, this.too4 });

            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPanel1.Controls.Add(this.panel1);
            this.myPanel1.Controls.Add(this.paFooter);
            this.myPanel1.Controls.Add(this.tableLayoutPanel1);

            // the print settings, shown on demand
            this.pnlToolBar.Name = "pnlToolBar";
            this.pnlToolBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlToolBar.Height = 30;
            this.pnlToolBar.Visible = false;
            this.btnPageSetting = new UserControls.UCButton { Name = "btnPageSetting", Text = "تنظیم صفحه", Dock = System.Windows.Forms.DockStyle.Right, Width = 90 };
            this.btnPrint = new UserControls.UCButton { Name = "btnPrint", Text = "چاپ", Dock = System.Windows.Forms.DockStyle.Right, Width = 90 };
            this.btnPrintPreview = new UserControls.UCButton { Name = "btnPrintPreview", Text = "پیش نمایش", Dock = System.Windows.Forms.DockStyle.Right, Width = 90 };
            this.btnPageSetting.Click += (o, e) => SetPrintSetting();
            this.btnPrint.Click += (o, e) => DoPrint();
            this.btnPrintPreview.Click += (o, e) => DoPrint_Pre();
            this.pnlToolBar.Controls.Add(this.btnPrintPreview);
            this.pnlToolBar.Controls.Add(this.btnPrint);
            this.pnlToolBar.Controls.Add(this.btnPageSetting);

            this.bubbleBarTab2.Buttons.AddRange(new DevComponents.DotNetBar.BubbleButton[] {
                this.MBTNENTERANDEDIT, this.MBTNCALENDAR, this.MBTNPRESENCE, this.MBTNPRINTSETTING });
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab2);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);

            this.Controls.Add(this.myPanel1);
            this.Controls.Add(this.pnlTitle);
            this.Controls.Add(this.pnlToolBar);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Controls.Add(this.statusStrip2);
            this.Name = "Browse_SpreadSheettDay";
            this.Text = "کارکرد روزانه پرسنل";
            this.Load += new System.EventHandler(this.Browse_SpreadSheettDay_Load);
        }
    }
}
