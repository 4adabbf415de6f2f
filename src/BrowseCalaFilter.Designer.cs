using System.Windows.Forms;
using DataBaseControlers;
using UserControls;
using Utilities;

namespace Elsanex
{
    // The rest of the restricted-goods list: its controls, its columns and the members its code names.
    public partial class BrowseCalaFilter
    {
        private System.ComponentModel.IContainer components;
        private BindingSource bindingSource1;
        private UCLabel lblTitle;
        private UCLabel labCountRows;
        private KeyDefiner keyDefiner1;
        private DevComponents.DotNetBar.BubbleButton btnAdd;
        private DevComponents.DotNetBar.BubbleButton btnDelete;
        private DevComponents.DotNetBar.BubbleButton btnSearch;
        private DevComponents.DotNetBar.BubbleButton btnRefresh;
        private DevComponents.DotNetBar.BubbleButton btnExit;

        /// <summary>The text the list is searched for (empty: every row).</summary>
        string txt = "";

        /// <summary>The level (group) the restrictions of this list belong to.</summary>
        public ViewLevelAfloat VLevelAfloat { get; set; } = new ViewLevelAfloat();

        /// <summary>The grid's columns in their order; name is the goods column.</summary>
        enum EnColumn { id, code_cala, code_hesab, code_yektaShobe, CalafGoroupCode, Select, name = code_cala }

        private ClsColumnProperties ColPro__Select = new ClsColumnProperties("Select", "انتخاب");

        /// <summary>Ticks the current row.</summary>
        void DoSelect()
        {
            if (grdBayGani.CurrentRow != null)
                ((KarimGMainTable)grdBayGani.CurrentRow.DataBoundItem).SetColumn<bool>("Select", true);
        }

        /// <summary>Lists the rows again with the search text.</summary>
        void DoSearchCondition()
        {
            DoSearch();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bindingSource1 = new BindingSource(this.components);
            this.keyDefiner1 = new KeyDefiner();
            this.grpTakhfifat = new NewUCGroupPanel();
            this.lblTitle = new UCLabel();
            this.lblSearch = new UCLabel();
            this.labCountRows = new UCLabel();
            this.grdBayGani = new Amin8DataGridView();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.btnAdd = new DevComponents.DotNetBar.BubbleButton();
            this.btnDelete = new DevComponents.DotNetBar.BubbleButton();
            this.btnSearch = new DevComponents.DotNetBar.BubbleButton();
            this.btnRefresh = new DevComponents.DotNetBar.BubbleButton();
            this.btnExit = new DevComponents.DotNetBar.BubbleButton();
            this.grpTakhfifat.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = DockStyle.Top;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "کالاهای محدود شده";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSearch
            // 
            this.lblSearch.Dock = DockStyle.Top;
            this.lblSearch.Name = "lblSearch";
            // 
            // grdBayGani
            // 
            this.grdBayGani.AllowUserToAddRows = false;
            this.grdBayGani.Dock = DockStyle.Fill;
            this.grdBayGani.Name = "grdBayGani";
            this.grdBayGani.RightToLeft = RightToLeft.Yes;
            // 
            // labCountRows
            // 
            this.labCountRows.Dock = DockStyle.Bottom;
            this.labCountRows.Name = "labCountRows";
            // 
            // grpTakhfifat
            // 
            this.grpTakhfifat.Controls.Add(this.labCountRows);
            this.grpTakhfifat.Controls.Add(this.lblSearch);
            this.grpTakhfifat.Dock = DockStyle.Top;
            this.grpTakhfifat.Height = 56;
            this.grpTakhfifat.Name = "grpTakhfifat";
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Dock = DockStyle.Bottom;
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Size = new System.Drawing.Size(800, 80);
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.BubbleButtons.AddRange(new DevComponents.DotNetBar.BubbleButton[] {
            this.btnAdd, this.btnDelete, this.btnSearch, this.btnRefresh, this.btnExit});
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.bubbleBarTab1.Text = "عمليات";
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Text = "جدید";
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Text = "حذف";
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Text = "جستجو";
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Text = "بازخوانی";
            this.btnExit.Name = "btnExit";
            this.btnExit.Text = "خروج";
            // 
            // BrowseCalaFilter
            // 
            this.ClientSize = new System.Drawing.Size(800, 550);
            // the grid stands on the form itself, as DefineKey has it (grdBayGani.Parent = this)
            this.Controls.Add(this.grdBayGani);
            this.Controls.Add(this.grpTakhfifat);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Controls.Add(this.lblTitle);
            this.Name = "BrowseCalaFilter";
            this.RightToLeft = RightToLeft.Yes;
            this.Text = "کالاهای محدود شده";
            this.Load += new System.EventHandler(this.Browse_Takhfifat_Load);
            this.grpTakhfifat.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
