using System.Windows.Forms;
using DevComponents.DotNetBar;
using UserControls;

namespace Elsanex
{
    partial class Browse_FactorType
    {
        private Panel panel1;

        /// <summary>The search line on top, the invoice types' grid in its group panel, and the button bar at the foot:
        /// its tabs by position (edit: add, edit, delete; search; choose: select, exit; sort), as DefineKey binds them.</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new Panel();
            this.lblSearch = new UCLabel();
            this.gp = new NewUCGroupPanel();
            this.dataGridView1 = new Amin8DataGridView();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new BubbleBarTab(this.components) { Visible = false };
            this.bubbleBarTab2 = new BubbleBarTab(this.components) { Name = "bubbleBarTab2", Text = "ویرایش" };
            this.bubbleBarTab3 = new BubbleBarTab(this.components) { Visible = false };
            this.bubbleBarTab4 = new BubbleBarTab(this.components) { Name = "bubbleBarTab4", Text = "جستجو" };
            this.bubbleBarTab5 = new BubbleBarTab(this.components) { Name = "bubbleBarTab5", Text = "انتخاب" };
            this.bubbleBarTab6 = new BubbleBarTab(this.components) { Name = "bubbleBarTab6", Text = "ترتیب" };
            this.SuspendLayout();

            this.bubbleButton1 = Button(this.bubbleBarTab2, "Add", "جدید");
            this.bubbleButton2 = Button(this.bubbleBarTab2, "Edit", "اصلاح");
            this.bubbleButton3 = Button(this.bubbleBarTab2, "Delete", "حذف");
            this.bubbleButton4 = Button(this.bubbleBarTab4, "Search", "جستجو");
            this.bubbleButton5 = Button(this.bubbleBarTab5, "Select", "انتخاب");
            this.bubbleButton6 = Button(this.bubbleBarTab5, "Exit", "خروج");
            this.bubbleButton7 = Button(this.bubbleBarTab6, "Sort", "ترتیب");
            this.amin8BubbleBar1.Tabs.AddRange(new BubbleBarTab[] { this.bubbleBarTab1, this.bubbleBarTab2, this.bubbleBarTab3,
                this.bubbleBarTab4, this.bubbleBarTab5, this.bubbleBarTab6 });
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = DockStyle.Bottom;
            this.amin8BubbleBar1.Height = 60;
            this.amin8BubbleBar1.ButtonClick += this.amin8BubbleBar1_ButtonClick;

            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Dock = DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Height = 28;
            this.panel1.Controls.Add(this.lblSearch);

            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.DataSourceChanged += this.dataGridView1_DataSourceChanged;
            this.dataGridView1.CellDoubleClick += this.dataGridView1_CellDoubleClick;
            this.gp.Name = "gp";
            this.gp.Dock = DockStyle.Fill;
            this.gp.Controls.Add(this.dataGridView1);

            this.ClientSize = new System.Drawing.Size(760, 520);
            this.Controls.Add(this.gp);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "Browse_FactorType";
            this.Text = "انواع فاکتور";
            this.Load += this.Browse_FactorType_Load;
            this.SizeChanged += this.Browse_FactorType_SizeChanged;
            this.ResumeLayout(false);
        }

        private static BubbleButton Button(BubbleBarTab tab, string name, string caption)
        {
            var button = new BubbleButton { Name = name, Text = caption, Tooltip = caption };
            tab.Buttons.Add(button);
            return button;
        }
    }
}
