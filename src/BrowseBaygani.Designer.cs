namespace Elsanex
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using DataBaseControlers;
    using DevComponents.DotNetBar;
    using UserControls;
    using Utilities;

    public partial class BrowseBaygani : Amin8Form
    {
        private IContainer components;
        private NewUCGroupPanel amin8GroupPanel1;
        private UCLabel lblSearch;
        private Amin8DataGridView grdBayGani;
        private System.Windows.Forms.Panel panel1;
        private Amin8BubbleBar amin8BubbleBar1;
        private BubbleBarTab bubbleBarTab1;
        private DataTable m_dtBaygani;
        private DataTable m_dtSelected;
        private int m_Baygani_ID;
        private DataView dv;
        private int Template_ID;
        private string AzDate;
        private string TaDate;
        private int AzNumber;
        private int TaNumber;
        private string Ttype;
        private string Value;
        private List<int> selectedRow;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.amin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.grdBayGani = new Amin8DataGridView();
            this.lblSearch = new UserControls.UCLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab();
            this.amin8GroupPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8BubbleBar1.Location = new System.Drawing.Point(0, 0);
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Size = new System.Drawing.Size(900, 85);
            this.amin8BubbleBar1.TabIndex = 0;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Checked = true;
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblSearch);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 85);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(900, 30);
            this.panel1.TabIndex = 1;
            // 
            // lblSearch
            // 
            this.lblSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSearch.Location = new System.Drawing.Point(0, 0);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(900, 30);
            this.lblSearch.TabIndex = 0;
            this.lblSearch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // amin8GroupPanel1
            // 
            this.amin8GroupPanel1.Controls.Add(this.grdBayGani);
            this.amin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amin8GroupPanel1.Location = new System.Drawing.Point(0, 115);
            this.amin8GroupPanel1.Name = "amin8GroupPanel1";
            this.amin8GroupPanel1.Padding = new System.Windows.Forms.Padding(20, 26, 20, 20);
            this.amin8GroupPanel1.Size = new System.Drawing.Size(900, 485);
            this.amin8GroupPanel1.TabIndex = 2;
            this.amin8GroupPanel1.Text = "لیست بایگانی";
            // 
            // grdBayGani
            // 
            this.grdBayGani.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdBayGani.Location = new System.Drawing.Point(20, 26);
            this.grdBayGani.Name = "grdBayGani";
            this.grdBayGani.Size = new System.Drawing.Size(860, 439);
            this.grdBayGani.TabIndex = 0;
            this.grdBayGani.DataSourceChanged += new System.EventHandler(this.grdBayGani_DataSourceChanged);
            // 
            // BrowseBaygani
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.amin8GroupPanel1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BrowseBaygani";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "پرونده های بایگانی";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BrowseBaygani_FormClosing);
            this.Load += new System.EventHandler(this.BrowseBaygani_Load);
            this.Shown += new System.EventHandler(this.BrowseBaygani_Shown);
            this.SizeChanged += new System.EventHandler(this.BrowseBaygani_SizeChanged);
            this.amin8GroupPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public DataTable DTBaygani
        {
            get
            {
                return m_dtBaygani;
            }
            set
            {
                m_dtBaygani = value;
            }
        }

        public DataTable DtSelected
        {
            get
            {
                return m_dtSelected;
            }
            set
            {
                m_dtSelected = value;
            }
        }

        public int Baygani_ID
        {
            get
            {
                return m_Baygani_ID;
            }
            set
            {
                m_Baygani_ID = value;
            }
        }
    }
}
