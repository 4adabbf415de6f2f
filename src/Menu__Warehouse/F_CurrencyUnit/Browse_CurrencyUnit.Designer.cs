using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace Elsanex.Menu__Warehouse.F_CurrencyUnit
{
    partial class Browse_CurrencyUnit
    {
        private UserControls.SignHistory cAshk_Signhistory;
        private ProgressBar roundProgressBar1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>The button bar on top, the units' grid filling the rest with the search line under it.</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cAshk_Signhistory = new UserControls.SignHistory();
            this.roundProgressBar1 = new ProgressBar();
            this.fennotro8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.fennotro8BubbleBar1 = new Fennotro8BubbleBar();
            this.bubbleBarTab1 = new BubbleBarTab(this.components);
            this.mbtnDeleteAll = new BubbleButton();
            this.panel1 = new Panel();
            this.dataGridView1 = new NewFennotro8DataGridView();
            this.lab_Search = new UserControls.UCLabel();
            this.ds = new BindingSource(this.components);
            this.SuspendLayout();

            this.mbtnDeleteAll.Name = "mbtnDeleteAll";
            this.mbtnDeleteAll.Visible = false;
            this.bubbleBarTab1.Buttons.Add(this.mbtnDeleteAll);
            foreach (string caption in new[] { "ترتیب", "گزارش گیری", "پیش نمایش", "جستجو", "انتخاب ردیف", "انتخاب همه", "انتخاب معکوس", "خانه", "انتها", "پایان" })
                this.bubbleBarTab1.Buttons.Add(new BubbleButton { Text = caption, Name = caption, Tooltip = caption });
            this.fennotro8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.fennotro8BubbleBar1.Dock = DockStyle.Fill;
            this.fennotro8BubbleBar1.ButtonClick += this.fennotro8BubbleBar1_ButtonClick;

            this.fennotro8GroupPanel1.Dock = DockStyle.Top;
            this.fennotro8GroupPanel1.Height = 70;
            this.fennotro8GroupPanel1.Controls.Add(this.fennotro8BubbleBar1);

            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.DataSource = this.ds;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.lab_Search.Dock = DockStyle.Bottom;
            this.roundProgressBar1.Dock = DockStyle.Bottom;
            this.roundProgressBar1.Visible = false;
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Controls.Add(this.dataGridView1);
            this.panel1.Controls.Add(this.lab_Search);
            this.panel1.Controls.Add(this.roundProgressBar1);

            this.ClientSize = new System.Drawing.Size(700, 460);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.fennotro8GroupPanel1);
            this.RightToLeft = RightToLeft.Yes;
            this.Text = "واحد پول";
            this.Load += this.Browse_CurrencyUnit_Load;
            this.Shown += this.Browse_CurrencyUnit_Shown;
            this.KeyDown += this.Browse_CurrencyUnit_KeyDown;
            this.KeyUp += this.Browse_CurrencyUnit_KeyUp;
            this.FormClosing += this.Browse_CurrencyUnit_FormClosing;
            this.ResumeLayout(false);
        }
    }
}
