using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace Elsanex
{
    partial class BrowseBedBesLevelfloat
    {
        private IContainer components;
        private Amin8DataGridView dataGridView1;
        private UserControls.NewUCGroupPanel amin8GroupPanel1;
        private UserControls.UCLabel labSum;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.amin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.dataGridView1 = new Amin8DataGridView();
            this.labSum = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();

            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.RowHeadersVisible = false;
            foreach (var name in new[] { "Code", "onvan", "Tash", "mandeh", "R_number",
                "IDLevelAfloat_L1", "NameLevelAfloat_L1", "nameTypeLevelAfloat_L1", "Mobile1_Level1", "Mobile2_Level1", "tel_no_Level1", "fax_Level1", "mem_Level1",
                "IDLevelAfloat_L2", "NameLevelAfloat_L2", "nameTypeLevelAfloat_L2", "IDLevelAfloat_L3", "NameLevelAfloat_L3", "nameTypeLevelAfloat_L3" })
                this.dataGridView1.Columns.Add(new DataGridViewTextBoxColumn { Name = name, DataPropertyName = name, Visible = false });
            this.dataGridView1.CurrentCellChanged += new System.EventHandler(this.dataGridView1_CurrentCellChanged);

            this.labSum.Name = "labSum";
            this.labSum.Dock = DockStyle.Bottom;

            this.amin8GroupPanel1.Name = "amin8GroupPanel1";
            this.amin8GroupPanel1.Dock = DockStyle.Fill;
            this.amin8GroupPanel1.Controls.Add(this.dataGridView1);
            this.amin8GroupPanel1.Controls.Add(this.labSum);

            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = DockStyle.Bottom;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);

            this.ClientSize = new System.Drawing.Size(1000, 550);
            this.Controls.Add(this.amin8GroupPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "BrowseBedBesLevelfloat";
            this.Text = "بدهکاران و بستانکاران سطوح شناور";
            this.RightToLeft = RightToLeft.Yes;
            this.Load += new System.EventHandler(this.BrowseBedBesLevelfloat_Load);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>Shows the number of rows and the sum of their balances.</summary>
        private void SetTotalAndBalanceOfGrid()
        {
            var rows = this.dataGridView1.Rows.Cast<DataGridViewRow>();
            this.labSum.Text = "تعداد : " + this.dataGridView1.Rows.Count + "    جمع مانده : " +
                Utilities.GlobalSubs.Comma(rows.Sum(r => System.Convert.ToDecimal(r.Cells["mandeh"].Value ?? 0)));
        }

        /// <summary>Finds a row whose account code or name holds the text the user types.</summary>
        private void Search()
        {
            string text = Microsoft.VisualBasic.Interaction.InputBox("جستجو", Text, "");
            var row = this.dataGridView1.Rows.Cast<DataGridViewRow>().FirstOrDefault(r =>
                text.Length > 0 && ((r.Cells["Code"].Value ?? "").ToString().Contains(text) || (r.Cells["onvan"].Value ?? "").ToString().Contains(text)));
            if (row != null)
                this.dataGridView1.CurrentCell = row.Cells["onvan"];
        }
    }
}
