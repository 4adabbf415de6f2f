using System.Linq.Expressions;
using System.Windows.Forms;
using DataBaseControlers;

namespace Elsanex
{
    // The layout of the premium list (its Designer part): the bar with the buttons the screen acts on by caption, the
    // group panel with the search title and the grid.
    partial class Browse_Premium
    {
        private DevComponents.DotNetBar.BubbleButton btnSearch;
        private DevComponents.DotNetBar.BubbleButton btnSort;
        private DevComponents.DotNetBar.BubbleButton btnEdit;
        private DevComponents.DotNetBar.BubbleButton btnCopy;
        private DevComponents.DotNetBar.BubbleButton btnDelete;
        private DevComponents.DotNetBar.BubbleButton btnAdd;
        private DevComponents.DotNetBar.BubbleButton btnFilter;
        private DevComponents.DotNetBar.BubbleButton btnHome;
        private DevComponents.DotNetBar.BubbleButton btnEnd;
        private DevComponents.DotNetBar.BubbleButton btnExit;
        private ContextMenuStrip cmsSort;

        /// <summary>The search's filter on the premiums; null lists them all.</summary>
        private Expression<System.Func<ViewPremium, bool>> cond;

        /// <summary>Renews the screen's data context, so that what the premium dialog saved is read anew.</summary>
        private ContextReset cls;

        private class ContextReset
        {
            private readonly Browse_Premium owner;

            public ContextReset(Browse_Premium owner)
            {
                this.owner = owner;
            }

            public void Reset()
            {
                owner.db = new LinqDataBaseDataContext(LinqDataBaseDataContext.ConnectionString) { CurrentUser = owner.db.CurrentUser };
            }
        }

        /// <summary>The filter the search runs: the screen has no filter fields of its own, so the search lists every premium.</summary>
        private void getFilters()
        {
            cond = null;
        }

        private DevComponents.DotNetBar.BubbleButton BarButton(string name, string text)
        {
            return new DevComponents.DotNetBar.BubbleButton { Name = name, Text = text, Tooltip = text };
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.grpPremium = new UserControls.NewUCGroupPanel();
            this.grdPremium = new NewAmin8DataGridView();
            this.lblSearch = new UserControls.UCLabel();
            this.bndPOSSetting = new BindingSource(this.components);
            this.cmsSort = new ContextMenuStrip(this.components);
            this.btnSearch = BarButton("btnSearch", "جستجو");
            this.btnSort = BarButton("btnSort", "مرتب سازی");
            this.btnEdit = BarButton("btnEdit", "به روز رسانی");
            this.btnCopy = BarButton("btnCopy", "کپی");
            this.btnDelete = BarButton("btnDelete", "حذف");
            this.btnAdd = BarButton("btnAdd", "جدید");
            this.btnFilter = BarButton("btnFilter", "فیلتر");
            this.btnHome = BarButton("btnHome", "نخستین");
            this.btnEnd = BarButton("btnEnd", "آخرین");
            this.btnExit = BarButton("btnExit", "بازگشت");
            this.cls = new ContextReset(this);
            ((System.ComponentModel.ISupportInitialize)(this.grdPremium)).BeginInit();
            this.grpPremium.SuspendLayout();
            this.SuspendLayout();

            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.bubbleBarTab1.Buttons.AddRange(new DevComponents.DotNetBar.BubbleButton[] {
                this.btnSearch, this.btnAdd, this.btnEdit, this.btnCopy, this.btnDelete, this.btnSort, this.btnFilter,
                this.btnHome, this.btnEnd, this.btnExit});
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = DockStyle.Top;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);

            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Dock = DockStyle.Top;

            this.grdPremium.Name = "grdPremium";
            this.grdPremium.Dock = DockStyle.Fill;
            this.grdPremium.AllowUserToAddRows = false;
            this.grdPremium.AllowUserToDeleteRows = false;
            this.grdPremium.ReadOnly = true;
            this.grdPremium.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            this.grpPremium.Name = "grpPremium";
            this.grpPremium.Dock = DockStyle.Fill;
            this.grpPremium.Controls.Add(this.grdPremium);
            this.grpPremium.Controls.Add(this.lblSearch);

            this.cmsSort.Name = "cmsSort";

            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.grpPremium);
            this.Controls.Add(this.amin8BubbleBar1);
            this.KeyPreview = true;
            this.Name = "Browse_Premium";
            this.Text = "جدول پاداش";
            this.RightToLeft = RightToLeft.Yes;
            this.Load += new System.EventHandler(this.Browse_Takhfifat_Load);
            this.KeyDown += new KeyEventHandler(this.Browse_Takhfifat_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.grdPremium)).EndInit();
            this.grpPremium.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
