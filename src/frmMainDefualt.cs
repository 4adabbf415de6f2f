using System;
using System.Drawing;
using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>
    /// The MDI main window: one menu entry per area, under it an item for each screen of that area.
    /// </summary>
    public partial class frmMainDefualt : Form
    {
        public MenuStrip mainMenu;
        public ToolStripMenuItem mnuHesabdari;
        public ToolStripMenuItem mnuKhazanehDari;
        public ToolStripMenuItem mnuBuySale;
        public ToolStripMenuItem mnuWarehouse;
        public ToolStripMenuItem mnuMarketer;
        public ToolStripMenuItem mnuHoghough;
        public ToolStripMenuItem mnuModiriyati;
        public ToolStripMenuItem mnuCost;
        public ToolStripMenuItem mnuShilat;
        public ToolStripMenuItem mnuEShop;
        public ToolStripMenuItem mnuClub;
        public ToolStripMenuItem mnuTools;
        public ToolStripMenuItem mnuHelp;

        public frmMainDefualt()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds a menu item under an area that opens a screen inside this window.
        /// </summary>
        public ToolStripMenuItem AddScreen(ToolStripMenuItem area, string text, Func<Form> create)
        {
            var item = new ToolStripMenuItem(text);
            item.Click += (s, e) =>
            {
                OpeningItem = text;
                try { OpenScreen(create()); }
                finally { OpeningItem = null; }
            };
            area.DropDownItems.Add(item);
            return item;
        }

        /// <summary>The text of the menu item whose screen or dialog is opening, while it opens.</summary>
        public static string OpeningItem { get; private set; }

        /// <summary>
        /// Shows a screen as a child of this window; a screen that closed itself while loading is not shown.
        /// </summary>
        public void OpenScreen(Form screen)
        {
            if (screen == null || screen.IsDisposed)
                return;
            screen.MdiParent = this;
            screen.Show();
        }

        // Each area's screens join its menu entry in a file of their own (frmMainDefualt.<Area>.cs).
        partial void AddHesabdariScreens();
        partial void AddKhazanehDariScreens();
        partial void AddBuySaleScreens();
        partial void AddWarehouseScreens();
        partial void AddMarketerScreens();
        partial void AddHoghoughScreens();
        partial void AddModiriyatiScreens();
        partial void AddCostScreens();
        partial void AddShilatScreens();
        partial void AddEShopScreens();
        partial void AddClubScreens();
        partial void AddToolsScreens();

        private ToolStripMenuItem Area(string name, string text)
        {
            var area = new ToolStripMenuItem(text) { Name = name };
            mainMenu.Items.Add(area);
            return area;
        }

        private void InitializeComponent()
        {
            mainMenu = new MenuStrip { Name = "mainMenu", RightToLeft = RightToLeft.Yes, LayoutStyle = ToolStripLayoutStyle.Flow };
            SuspendLayout();
            mnuHesabdari = Area("mnuHesabdari", "حسابداری");
            mnuKhazanehDari = Area("mnuKhazanehDari", "خزانه داری");
            mnuBuySale = Area("mnuBuySale", "خرید و فروش");
            mnuWarehouse = Area("mnuWarehouse", "انبار");
            mnuMarketer = Area("mnuMarketer", "بازاریاب");
            mnuHoghough = Area("mnuHoghough", "حقوق و مالیات");
            mnuModiriyati = Area("mnuModiriyati", "مدیریتی");
            mnuCost = Area("mnuCost", "بهای تمام شده");
            mnuShilat = Area("mnuShilat", "شیلات");
            mnuEShop = Area("mnuEShop", "فروشگاه اینترنتی");
            mnuClub = Area("mnuClub", "باشگاه مشتریان و CRM");
            mnuTools = Area("mnuTools", "تنظیمات و ابزار");
            mnuHelp = Area("mnuHelp", "راهنما");
            AddHesabdariScreens();
            AddKhazanehDariScreens();
            AddBuySaleScreens();
            AddWarehouseScreens();
            AddMarketerScreens();
            AddHoghoughScreens();
            AddModiriyatiScreens();
            AddCostScreens();
            AddShilatScreens();
            AddEShopScreens();
            AddClubScreens();
            AddToolsScreens();
            Controls.Add(mainMenu);
            MainMenuStrip = mainMenu;
            IsMdiContainer = true;
            Name = "frmMainDefualt";
            Text = "Elsanex";
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            WindowState = FormWindowState.Maximized;
            ClientSize = new Size(1024, 700);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
