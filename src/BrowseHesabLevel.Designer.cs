using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Utilities;

namespace Elsanex
{
    partial class BrowseHesabLevel
    {
        private IContainer components;
        private Amin8DataGridView dataGridView1;
        private UserControls.NewUCGroupPanel amin8GroupPanel1;
        private SearchWordBox SearchRahkarKarbar;
        private UserControls.UCLabel labCount;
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
            this.SearchRahkarKarbar = new SearchWordBox();
            this.labCount = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();

            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.RowHeadersVisible = false;
            foreach (var name in new[] { "code_hesab", "Onvan", "HesabMobile1", "HesabMobile2", "HesabPhon", "HesabMem",
                "nameTypeLevelAfloatL1", "nameLevelAfloatL1", "nameTypeLevelAfloatL2", "nameLevelAfloatL2", "nameTypeLevelAfloatL3", "nameLevelAfloatL3" })
                this.dataGridView1.Columns.Add(new DataGridViewTextBoxColumn { Name = name, DataPropertyName = name, Visible = false });
            this.dataGridView1.CurrentCellChanged += new System.EventHandler(this.dataGridView1_CurrentCellChanged);

            this.SearchRahkarKarbar.Name = "SearchRahkarKarbar";
            this.SearchRahkarKarbar.Dock = DockStyle.Top;

            this.labCount.Name = "labCount";
            this.labCount.Dock = DockStyle.Bottom;

            this.amin8GroupPanel1.Name = "amin8GroupPanel1";
            this.amin8GroupPanel1.Dock = DockStyle.Fill;
            this.amin8GroupPanel1.TaskItemGroup.Tag = new GrouppingClass();
            this.amin8GroupPanel1.Controls.Add(this.dataGridView1);
            this.amin8GroupPanel1.Controls.Add(this.SearchRahkarKarbar);
            this.amin8GroupPanel1.Controls.Add(this.labCount);

            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = DockStyle.Bottom;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);

            this.ClientSize = new System.Drawing.Size(1000, 550);
            this.Controls.Add(this.amin8GroupPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "BrowseHesabLevel";
            this.Text = "فهرست حساب ها با سطوح شناور";
            this.RightToLeft = RightToLeft.Yes;
            this.Load += new System.EventHandler(this.BrowseHesabLevel_Load);
            this.Shown += new System.EventHandler(this.BrowseHesabLevel_Shown);
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>Shows the number of rows the grid lists.</summary>
        private void SetCountRow()
        {
            this.labCount.Text = "تعداد : " + this.dataGridView1.Rows.Count;
        }

        /// <summary>The grid's rows changed: the labels that sum them show anew (here the count).</summary>
        private void SetSumLabels(DataGridView GridForToSum, Label[] LabelsToSum, EnGridSummaryCall CallAs)
        {
            SetCountRow();
        }

        private void dataGridView1_OnListChanged(object sender, ListChangedEventArgs e)
        {
            dataGridView1_OnListChanged(EnGridSummaryCall.AfterRowsChanged);
        }

        /// <summary>Lists anew the rows that hold the words of the search box.</summary>
        private void Search()
        {
            this.SearchRahkarKarbar.Focus();
            fetch();
        }
    }
}
