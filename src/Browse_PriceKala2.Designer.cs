using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Elsanex
{
    partial class Browse_PriceKala2
    {
        private BubbleBarButton btnRefresh;
        private BubbleBarButton btnFind;
        private BubbleBarButton btnSort;
        private BubbleBarButton btnHome;
        private BubbleBarButton btnEnd;
        private BubbleBarButton btnPrint;
        private BubbleBarButton btnPrnWithOutPreview;
        private BubbleBarButton btnExit;
        private UserControls.UCLabel lblTitle;
        private ColumnManager columnManager1;

        /// <summary>The title and button bar on top, the price list's grid filling the rest with the search line under it.</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new BubbleBarTab(this.components);
            this.grpTakhfifat = new UserControls.NewUCGroupPanel();
            this.dgv = new Amin8DataGridView();
            this.lblSearch = new UserControls.UCLabel();
            this.lblTitle = new UserControls.UCLabel();
            this.columnManager1 = new ColumnManager(this.components);
            this.SuspendLayout();

            this.btnRefresh = Button("btnRefresh", "Refresh", "بازخوانی");
            this.btnFind = Button("btnFind", "Search", "جستجو");
            this.btnSort = Button("btnSort", "Sort", "ترتیب");
            this.btnHome = Button("btnHome", "Home", "ابتدا");
            this.btnEnd = Button("btnEnd", "End", "انتها");
            this.btnPrint = Button("btnPrint", "Print", "پیش نمایش");
            this.btnPrnWithOutPreview = Button("btnPrnWithOutPreview", "PrintWithOutPreview", "چاپ");
            this.btnExit = Button("btnExit", "Exit", "خروج");
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.Dock = DockStyle.Top;
            this.amin8BubbleBar1.Height = 48;
            this.amin8BubbleBar1.ButtonClick += this.amin8BubbleBar1_ButtonClick;

            this.lblTitle.Text = "لیست قیمت کالاها";
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.dgv.Name = "dgv";
            this.dgv.Dock = DockStyle.Fill;
            this.columnManager1.DataGridView = this.dgv;
            this.lblSearch.Dock = DockStyle.Bottom;
            this.grpTakhfifat.Text = "قیمت کالاها";
            this.grpTakhfifat.Dock = DockStyle.Fill;
            this.grpTakhfifat.Controls.Add(this.dgv);
            this.grpTakhfifat.Controls.Add(this.lblSearch);

            this.ClientSize = new System.Drawing.Size(760, 520);
            this.Controls.Add(this.grpTakhfifat);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "Browse_PriceKala2";
            this.Text = "لیست قیمت کالاها";
            this.Load += this.Browse_PriceKala2_Load;
            this.ResumeLayout(false);
        }

        private BubbleBarButton Button(string name, string tag, string caption)
        {
            var button = new BubbleBarButton { Name = name, Tag = tag, Text = caption, Tooltip = caption };
            this.bubbleBarTab1.Buttons.Add(button);
            return button;
        }
    }
}
