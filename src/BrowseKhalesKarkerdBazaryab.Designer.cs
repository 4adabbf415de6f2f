using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using UserControls;
using Utilities;

namespace Elsanex
{
    // The rest of the marketer's net performance list (its Designer part is missing from the first commit): its
    // controls, the columns and keys it names, and the totals it shows after a search.
    public partial class BrowseKhalesKarkerdBazaryab
    {
        private System.ComponentModel.IContainer components;
        private UCLabel lblTitle, labCountRows, labDescCala, labAz, labTa;
        private KeyDefiner keyDefiner1;
        private ClsColumnProperties ColPro__Select = new ClsColumnProperties("Select", "انتخاب");

        /// <summary>The index of the goods code column.</summary>
        private int dg__code_cala
        {
            get { return dataGridView1.Columns[EnColumn.code_cala.ToString()].Index; }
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
            this.newAmin8GroupPanel1 = new NewUCGroupPanel();
            this.lblTitle = new UCLabel { Name = "lblTitle", Dock = DockStyle.Top, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };
            this.lblSearch = new UCLabel { Name = "lblSearch", Dock = DockStyle.Top };
            this.amin8Label9 = new UCLabel { Name = "amin8Label9", Dock = DockStyle.Top };
            this.labDescCala = new UCLabel { Name = "labDescCala", Dock = DockStyle.Top };
            this.labAz = new UCLabel { Name = "labAz" };
            this.labTa = new UCLabel { Name = "labTa" };
            this.labCountRows = new UCLabel { Name = "labCountRows" };
            this.dataGridView1 = new Amin8DataGridView { Name = "dataGridView1", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false };
            this.amin8BubbleBar1 = new Amin8BubbleBar { Name = "amin8BubbleBar1", Dock = DockStyle.Top };
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.amin8BubbleBar2 = new Amin8BubbleBar { Name = "amin8BubbleBar2", Dock = DockStyle.Top };
            this.bubbleBarTab2 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.tableLayoutPanel1 = new UCTableLayoutPanel { Name = "tableLayoutPanel1", Dock = DockStyle.Bottom, ColumnCount = 8, Height = 26 };
            this.amin8TableLayoutPanel1 = new UCTableLayoutPanel { Name = "amin8TableLayoutPanel1", Dock = DockStyle.Bottom, ColumnCount = 14, Height = 26 };
            this.laSumTedad = new UCLabel(); this.labSumTedad = new UCLabel();
            this.laMablag = new UCLabel(); this.labSumFactor = new UCLabel();
            this.laSumBaste = new UCLabel(); this.labSumBaste = new UCLabel();
            this.laTakhfif = new UCLabel(); this.lblSumTakhfif = new UCLabel();
            this.amin8Label5 = new UCLabel(); this.labForosh = new UCLabel();
            this.amin8Label4 = new UCLabel { Text = "خالص تعداد :" }; this.labJamTedad = new UCLabel { Name = "labJamTedad" };
            this.amin8Label7 = new UCLabel { Text = "خالص بسته :" }; this.labJamBaste = new UCLabel { Name = "labJamBaste" };
            this.amin8Label2 = new UCLabel { Text = "تخفیفات فروش :" }; this.labTakhfifatForosh = new UCLabel { Name = "labTakhfifatForosh" };
            this.amin8Label10 = new UCLabel { Text = "برگشتی :" }; this.labBargashti = new UCLabel { Name = "labBargashti" };
            this.amin8Label12 = new UCLabel { Text = "تخفیفات برگشتی :" }; this.labJamTakhfifatBargashti = new UCLabel { Name = "labJamTakhfifatBargashti" };
            this.amin8Label14 = new UCLabel { Text = "خالص فروش :" }; this.labKhalesForosh = new UCLabel { Name = "labKhalesForosh" };
            this.newAmin8GroupPanel1.SuspendLayout();
            this.SuspendLayout();
            this.tableLayoutPanel1.Controls.AddRange(new Control[] { this.laSumTedad, this.labSumTedad, this.laMablag, this.labSumFactor, this.laSumBaste, this.labSumBaste, this.laTakhfif, this.lblSumTakhfif });
            this.amin8TableLayoutPanel1.Controls.AddRange(new Control[] { this.amin8Label4, this.labJamTedad, this.amin8Label7, this.labJamBaste, this.amin8Label2, this.labTakhfifatForosh,
                this.amin8Label10, this.labBargashti, this.amin8Label12, this.labJamTakhfifatBargashti, this.amin8Label14, this.labKhalesForosh, this.amin8Label5, this.labForosh });
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.bubbleBarTab2.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = "btnPreview", Text = "پیش نمایش چاپ", Tooltip = "پیش نمایش چاپ [F2]" });
            this.bubbleBarTab2.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = "btnPrint", Text = "چاپ", Tooltip = "چاپ [F4]" });
            this.amin8BubbleBar2.Tabs.Add(this.bubbleBarTab2);
            this.amin8BubbleBar2.SelectedTab = this.bubbleBarTab2;
            this.amin8BubbleBar2.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar2_ButtonClick);
            this.newAmin8GroupPanel1.Dock = DockStyle.Fill;
            this.newAmin8GroupPanel1.Controls.Add(this.dataGridView1);
            this.newAmin8GroupPanel1.Controls.Add(this.labDescCala);
            this.newAmin8GroupPanel1.Controls.Add(this.amin8Label9);
            this.newAmin8GroupPanel1.Controls.Add(this.lblSearch);
            this.newAmin8GroupPanel1.Controls.Add(this.amin8BubbleBar1);
            this.newAmin8GroupPanel1.Controls.Add(this.amin8BubbleBar2);
            this.newAmin8GroupPanel1.Controls.Add(this.lblTitle);
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.amin8TableLayoutPanel1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.KeyPreview = true;
            this.Name = "BrowseKhalesKarkerdBazaryab";
            this.RightToLeft = RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Load += new System.EventHandler(this.BrowseKhalesKarkerdBazaryab_Load);
            this.Shown += new System.EventHandler(this.BrowseKhalesKarkerdBazaryab_Shown);
            this.newAmin8GroupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>The period in the labels the print reads, and the screen's keys.</summary>
        private void BrowseKhalesKarkerdBazaryab_Load(object sender, System.EventArgs e)
        {
            labAz.Text = azTarikh;
            labTa.Text = taTarikh;
            DefineKey();
            KeyDown += (s, k) => k.Handled = keyDefiner1.CheckCommand(k.KeyData);
        }

        /// <summary>After a search: the columns laid out on the rows found, and the totals of their quantities and amounts.</summary>
        protected override void SetSomeData(string text, bool searched)
        {
            SetGrid();
            var rows = bindingSource1.List.OfType<IGMainTable>().ToList();
            System.Func<string, string> sum = column => rows.Sum(r => System.Convert.ToDecimal(r.GetValue(column) is string ? 0m : r.GetValue(column))).ToString("#,0.###");
            labJamTedad.Text = sum("KhalesTedadForosh");
            labJamBaste.Text = sum("KhalesBasteForosh");
            labTakhfifatForosh.Text = sum("SumMablagTakhfifForosh");
            labBargashti.Text = sum("SumMablagBForosh");
            labJamTakhfifatBargashti.Text = sum("SumMablagTakhfifBForosh");
            labKhalesForosh.Text = sum("KhalesMablagForosh");
        }
    }
}
