/*
 * Lists the invoices of one type whose numbers lie between a start and an end number and whose
 * dates fall within a period, in a read-only grid. Load styles the panel, registers controls,
 * formats the grid and then fetches. The bubble bar moves between rows, prints, sorts by date or
 * fetches again. Printing repeats the same query and copies each record into a report table, which
 * a modal report menu shows. The constructor's arguments are stored in public fields that Fetch
 * and DoPrint read on every call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utilities;
using UserControls;
using DataBaseControlers;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using ServiceControlers;
using Neodynamic.SDK.Barcode;
using Neodynamic.SDK.Printing;

namespace Elsanex
{
    public partial class frmBetweenFactorNum : Amin8Form
    {
        #region Constuctors ...
        /// <summary>
        /// StartDate and EndDate are stored as given and converted with Utilities.Common.EnConvert
        /// only at query time. FactType is also the key used with FactorList.Name2TableName, so it
        /// must be a type that this lookup holds.
        /// </summary>
        public frmBetweenFactorNum(user pCurrentUser, EnSetrr pESetrr, string title, string StartDate, string EndDate, int StartFact, int endFact, int FactType)
            : base(pCurrentUser, pESetrr)
        {
            InitializeComponent();
            this.m_StarDate = StartDate;
            this.m_endDate = EndDate;
            this.m_FactorType = FactType;
            this.m_startFact = StartFact;
            this.m_endFact = endFact;
            this.m_title = title;
            InitializeParts();
        }
        #endregion

        private IContainer components;
        private Amin8DataGridView dgv;
        private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private UCLabel label1;
        private NewUCGroupPanel myPanel1;
        private Amin8BubbleBar amin8BubbleBar1;
        private BubbleBarTab bubbleBarTab1;
        private DataBaseControlers.DstAmin.tblRipeFactorsDataTable dt;
        private string srow;
        public string m_StarDate;
        public string m_endDate;
        public int m_FactorType;
        public int m_startFact;
        public int m_endFact;
        public string m_title;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid starts with one read-only text column, uses VirtualMode and fills its width.
        /// Its SizeChanged and DataSourceChanged events and the bar's ButtonClick are wired here,
        /// and Load is attached after all controls are added.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBetweenFactorNum));
            this.dgv = new Amin8DataGridView();
            this.label1 = new UserControls.UCLabel();
            this.myPanel1 = new NewUCGroupPanel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).BeginInit();
            this.myPanel1.ContentPanel.SuspendLayout();
            this.myPanel1.SuspendLayout();
            this.amin8BubbleBar1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgv
            // 
            resources.ApplyResources(this.dgv, "dgv");
            this.dgv.AllowUserToAddRows = false;
            this.dgv.AllowUserToDeleteRows = false;
            this.dgv.AllowUserToResizeColumns = false;
            this.dgv.AllowUserToResizeRows = false;
            this.dgv.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgv.Columns.AddRange(
                new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1});
            this.dgv.CurrentFindField = "conact_title";
            this.dgv.LongDate = false;
            this.dgv.Name = "dgv";
            this.dgv.RecentlyDelete = ((System.Collections.Generic.List<string>)(resources.GetObject("dgv.RecentlyDelete")));
            this.dgv.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgv.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv.Sorted = true;
            this.dgv.VerticalBorderColor = null;
            this.dgv.VirtualMode = true;
            this.dgv.SizeChanged += new System.EventHandler(this.dgv_SizeChanged);
            this.dgv.DataSourceChanged += new System.EventHandler(this.dgv_DataSourceChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.IsPersian = true;
            this.label1.Name = "label1";
            // 
            // myPanel1
            // 
            // 
            // 
            // 
            this.myPanel1.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            this.myPanel1.BackgroundStyle.BackColor2 = System.Drawing.Color.Transparent;
            this.myPanel1.BackgroundStyle.BackColorGradientAngle = 0;
            this.myPanel1.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.myPanel1.BackgroundStyle.Border = DevComponents.DotNetBar.eBorderType.RoundRectangle;
            this.myPanel1.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.myPanel1.BackgroundStyle.BorderBottomWidth = 1;
            this.myPanel1.BackgroundStyle.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.myPanel1.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.myPanel1.BackgroundStyle.BorderLeftWidth = 1;
            this.myPanel1.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.myPanel1.BackgroundStyle.BorderRightWidth = 1;
            this.myPanel1.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.myPanel1.BackgroundStyle.BorderTopWidth = 1;
            resources.ApplyResources(this.myPanel1, "myPanel1");
            // 
            // myPanel1.ContentPanel
            // 
            resources.ApplyResources(this.myPanel1.ContentPanel, "myPanel1.ContentPanel");
            this.myPanel1.ContentPanel.Controls.Add(this.label1);
            this.myPanel1.ContentPanel.Controls.Add(this.dgv);
            this.myPanel1.DisabledBackColor = System.Drawing.Color.Empty;
            this.myPanel1.Name = "myPanel1";
            this.myPanel1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.AntiAlias = true;
            resources.ApplyResources(this.amin8BubbleBar1, "amin8BubbleBar1");
            // 
            // 
            // 
            this.amin8BubbleBar1.BackgroundStyle.BackColor = System.Drawing.Color.Transparent;
            this.amin8BubbleBar1.BackgroundStyle.BackColorGradientAngle = -255;
            this.amin8BubbleBar1.BackgroundStyle.BackColorGradientType = DevComponents.DotNetBar.eGradientType.Linear;
            this.amin8BubbleBar1.BackgroundStyle.Border = DevComponents.DotNetBar.eBorderType.RoundRectangle;
            this.amin8BubbleBar1.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.amin8BubbleBar1.BackgroundStyle.BorderColor = System.Drawing.Color.DarkGray;
            this.amin8BubbleBar1.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.amin8BubbleBar1.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.amin8BubbleBar1.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.amin8BubbleBar1.BackgroundStyle.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.amin8BubbleBar1.BackgroundStyle.TextColor = System.Drawing.Color.Black;
            this.amin8BubbleBar1.Cursor = System.Windows.Forms.Cursors.Default;
            this.amin8BubbleBar1.ExTab = this.myPanel1.ContentPanel;
            this.amin8BubbleBar1.Green = 178;
            this.amin8BubbleBar1.IsIndependent = false;
            this.amin8BubbleBar1.ItemMargin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Red = 245;
            this.amin8BubbleBar1.ShowToolTips = false;
            this.amin8BubbleBar1.Tabs.AddRange(new DevComponents.DotNetBar.BubbleBarTab[] {
            this.bubbleBarTab1});
            this.amin8BubbleBar1.Text = "amin8BubbleBar1";
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // 
            // 
            this.amin8BubbleBar1.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.amin8BubbleBar1.TitleStyle.BackColor = System.Drawing.Color.Transparent;
            this.amin8BubbleBar1.TitleStyle.BackColor2 = System.Drawing.Color.Transparent;
            this.amin8BubbleBar1.TitleStyle.BackColorGradientAngle = -255;
            this.amin8BubbleBar1.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.Etched;
            this.amin8BubbleBar1.TitleVisible = false;
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.ButtonSize = new System.Drawing.Size(76, 65);
            this.bubbleBarTab1.Footer.Visible = false;
            resources.ApplyResources(this.bubbleBarTab1, "bubbleBarTab1");
            this.bubbleBarTab1.Style = null;
            // 
            // dataGridViewTextBoxColumn1
            // 
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // frmBetweenFactorNum
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.amin8BubbleBar1);
            this.Controls.Add(this.myPanel1);
            this.Name = "frmBetweenFactorNum";
            this.Load += new System.EventHandler(this.frmBetweenFactorNum_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgv)).EndInit();
            this.myPanel1.ContentPanel.ResumeLayout(false);
            this.myPanel1.ResumeLayout(false);
            this.amin8BubbleBar1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Registers the label and the panel in current.ActiveList, in the same way the other
        /// browse form registers its labels and panel.
        /// </summary>
        private void DefineKey()
        {
            current.ActiveList.Add(label1);
            current.ActiveList.Add(myPanel1);
        }

        private void DoPrintPreviesF2()
        {
            DoPrint(true);
        }

        private void DoPrintF2()
        {
            DoPrint(false);
        }

        private void Calculate()
        {
            
        }
        /// <summary>
        /// The invoices of the type with numbers between the two, dated in the period: the same read as the print.
        /// </summary>
        private void Fetch()
        {
            dgv.DataSource = current.tmpDB.GetFactorListByNo(m_FactorType, Utilities.Common.EnConvert(m_StarDate), Utilities.Common.EnConvert(m_endDate), m_startFact, m_endFact).ToList(FactorList.Name2TableName[m_FactorType]);
            // SetGrid already ran this before any data was bound; it runs again here so the
            // columns of the newly bound list get the standard formatting.
            dgv.NativeStandardFormatColumns();
        }
        private void frmBetweenFactorNum_Load(object sender, EventArgs e)
        {
            // SetGrid must run before Fetch so that LongDate from current.showSalesLongDate is set
            // on the grid before the first binding.
            FillUCPanelProperties(myPanel1);
            DefineKey();
            SetGrid();
            Fetch();
        }

        private void DoEnd()
        {
            dgv.Last();
        }

        private void DoHome()
        {
            dgv.First();
        }

        private void DoPrint(bool Preview)
        {
            // The dates go into the report as the stored strings, without the EnConvert used for
            // the query. The first two report text items are hidden before any rows are added.
            StiBaseReport stiReport = new StiBaseReport(LangResource.BazehShomeFactore, null, m_title, m_StarDate, m_endDate);
            stiReport.ReportTable.Clear();
            stiReport.ReportText[0].Visible = false;
            stiReport.ReportText[1].Visible = false;
            
            // The query is issued again instead of reading dgv, so the printout reflects the store
            // at print time, in query order, not the grid's current sort.
            foreach (DataContract.FactorInfo.FactorRecord rec in current.tmpDB.GetFactorListByNo(m_FactorType, Utilities.Common.EnConvert(m_StarDate), Utilities.Common.EnConvert(m_endDate), m_startFact, m_endFact).ToList(FactorList.Name2TableName[m_FactorType]))
            {
                var r = stiReport.ReportTable.NewRow();
                r["FactNum"] = rec.Factcode;
                r["fac_CustomerName"] = rec.Factcode;
                r["fac_AshkhasName"] = rec.FactAmount;
                
                r["fac_HesabCode"] = rec.FactAmount;
                stiReport.ReportTable.Rows.Add(r);
            }
            
            StiQuickMenuTool stiQuickMenu = new StiQuickMenuTool(LangResource.GardeshKol, "1", "Report_KarkardAmalKard", 2048, 100, true, true, false, false,
                true, false, false, true)
            {
                ReportInputs = new ReportInput[]
                        {
                             new ReportInput("GardeshKollRPT", stiReport.ReportTable)
                        },
                reportname = "GardeshKollRPT",
            };
            ControlerPublicMethod.DrawButtons(stiQuickMenu);
            stiQuickMenu.ShowDialog();
        }

        private void DoExit()
        {
            Close();
        }

        private void dgv_DataSourceChanged(object sender, EventArgs e)
        {
        }

        private void SetGrid()
        {
            dgv.LongDate = current.showSalesLongDate;
            dgv.NativeStandardFormatColumns();
        }



        private void SetGridSize()
        {
           
        }

        /// <summary>
        /// Index 3 prints without preview, 4 sorts by "FactorDate" and 5 re-runs Fetch. Sorting
        /// happens only when the grid has a column with that name. Other indices do nothing.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            switch (e.Item.ItemIndex)
            {
                // 0 closes the form; 1 and 2 move the grid to its last and first row.
                case 0:
                    DoExit();
                    break;

                case 1:
                    DoEnd();
                    break;

                case 2:
                    DoHome();
                    break;

                case 3:
                    DoPrint(false);
                    break;
                case 4:
                    if (dgv.Columns["FactorDate"] != null)
                        dgv.Sort(dgv.Columns["FactorDate"], ListSortDirection.Ascending);
                    break;

                case 5:
                    Fetch();
                    break;
            }
        } 

        private void dgv_SizeChanged(object sender, EventArgs e)
        {
            SetGridSize();
        }

    }
}
