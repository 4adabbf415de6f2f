/*
 * Lists the rows that db.ListFactorNoSanad returns for the current Persian calendar year and lets
 * the user work with them through a bubble-bar toolbar. The constructor builds the controls and
 * adds a hidden key column. Load fits the labels and applies the current culture's language. Shown
 * builds the visible columns, fills the shared MasterDataSet.tb_ListCodeBedonehSanad table, points
 * the base Adi, Dt and Key members at it, and then binds the grid. That binding raises
 * DataSourceChanged, which updates the record count; toolbar clicks are routed by each button's
 * Tag string to the Do* methods.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using DevComponents.DotNetBar;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    public class Browse_ListCodeBedonehSanad : Elsanex.Amin8Form
    {
        System.Data.DataTable dtListCodeBedonehSanad = new System.Data.DataTable();
        private DataView dv;
        private System.ComponentModel.IContainer components;
        private UserControls.UCLabel lblSearch;
        private UserControls.UCTableLayoutPanel tableLayoutPanel1;
        private UserControls.UCLabel laTedad;
        private UserControls.UCLabel labTedad;
        private Elsanex.Amin8DataGridView dataGridView1;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private Elsanex.Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private DevComponents.DotNetBar.BubbleButton mbtnDeleteAll;
        /// <summary>
        /// Bound to codeFaktor. It is added in the constructor, ahead of the columns SetGrid adds,
        /// and SetGrid hides it.
        /// </summary>
        private DataGridViewTextBoxColumn cl_ID = new DataGridViewTextBoxColumn { Name = "cl_ID", DataPropertyName = "codeFaktor" };

        #region ======================= Event Handlers Methods =======================

        public Browse_ListCodeBedonehSanad(EnSetrr pESetrr, user pCurrentUsers)
        {
            InitializeComponent();
            dataGridView1.Columns.Add(cl_ID);
            this.CurrentUsers = pCurrentUsers;
            this.ESetrr = pESetrr;

        }

        private void Browse_ListCodeBedonehSanad_Load(object sender, EventArgs e)
        {
            AutoFitLabel();
            reinitLanguage(CultureInfo.CurrentCulture.Name);
        }

        private void Browse_ListCodeBedonehSanad_Shown(object sender, EventArgs e)
        {
            // Columns are added and auto-generation is switched off before DataSource is assigned
            // below, so binding shows only these columns.
            SetGrid();

            if (!this.DesignMode)
            {
                fetch();
                this.Adi = MasterDataSet.AdiListCodeBedonehsanads;
                this.Dt = MasterDataSet.tb_ListCodeBedonehSanad;
                defineKey();
                dataGridView1.DataSource = MasterDataSet.tb_ListCodeBedonehSanad;

                // Hides the whole toolbar tab for programmer users.
                bubbleBarTab1.Visible = !this.CurrentUsers.IsProgrammer;
            }//if (!this.DesignMode)
        }

        private void dataGridView1_DataSourceChanged(object sender, EventArgs e)
        {
            // Counts rows in the data table rather than grid rows. For example, 12 rows scrolls to
            // grid index 11 and shows "12".
            if (MasterDataSet.tb_ListCodeBedonehSanad.Rows.Count > 0)
            {
                // Any exception from setting the scroll position is swallowed, so the count label
                // is still updated.
                try { dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1.RowCount - 1; }
                catch { }
                labTedad.Text = MasterDataSet.tb_ListCodeBedonehSanad.Rows.Count.ToString();
            }//if (MasterDataSet.tb_ListCodeBedonehSanad.Rows.Count > 0)
            else
                labTedad.Text = 0.ToString();
        }//private void dataGridView1_DataSourceChanged(object sender, EventArgs e)

        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            // Convert.ToString turns a null Tag into an empty string, which falls through to
            // default. The case strings must match the Tag values set in InitializeComponent.
            switch (Convert.ToString(e.Button.Tag))
            {
                case "Select": DoSelect(); break;
                case "DeleteAll": DoDeleteAll(); break;
                case "SelectAll": DoSelectAll(); break;
                case "UnSelectAll": DoUnSelectAll(); break;
                case "Sort": DoSort(); break;
                case "Search": DoSearch(); break;
                case "PrintPreviesF2": DoPrintPreviesF2(); break;
                case "PrintF2": DoPrintF2(); break;
                default: break;
            }//switch (e.Button.Tag)
        }

        #endregion

        #region ======================= Methods =======================

        private void fetch()
        {
            // this year's invoices that no voucher holds
            int year = PersianDate.Today.Year;
            // The range runs from day 1 of month 1 to the last day of month 12. That last day
            // comes from MonthDays, so it follows the length of month 12 in that year.
            DataTable rows = db.ListFactorNoSanad(new PersianDate(year, 1, 1).ToString(), new PersianDate(year, 12, PersianDate.MonthDays(year, 12)).ToString());
            // Clearing before Merge keeps a repeated fetch from stacking copies of the same rows
            // in the shared table.
            MasterDataSet.tb_ListCodeBedonehSanad.Clear();
            MasterDataSet.tb_ListCodeBedonehSanad.Merge(rows);
        }//private void fetch()

        private void SetGrid()
        {
            this.SetGridSize();

            this.cl_ID.Visible = false;
            dataGridView1.AutoGenerateColumns = false;
            // Each pair gives the column name, also used as its DataPropertyName, followed by its
            // header text.
            foreach (string[] column in new[] { new[] { "NameKala", "نام و نام خانوادگی طرف حساب" }, new[] { "shrh", "شرح صورتحساب" }, new[] { "NumberFactor", "شماره فاکتور" },
                new[] { "facturtype", "نوع فاکتور" }, new[] { "Abalam", "مبلغ" }, new[] { "Vaziyat", "وضعیت" } })
                dataGridView1.Columns.Add(new DataGridViewTextBoxColumn { Name = column[0], DataPropertyName = column[0], HeaderText = column[1] });

            SetGroupPanelDataGrid(ref newAmin8GroupPanel1, ref dataGridView1, "");
        }//private void SetGrid()

        private void SetGridSize()
        {
        }//private void SetGridSize()

        private void DoDelete()
        {
        }//private void DoDelete()

        private void DoDeleteAll()
        {
            // Button2 makes No the default, so pressing Enter does not confirm. The last argument
            // asks for a Help button.
            if (MessageBox.Show("آیا قصد حذف کلیه رکوردهای موجود در صفحه را دارید؟", "هشدار", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2, MessageBoxOptions.DefaultDesktopOnly, true) == DialogResult.Yes)
            { 

            }//if

        }//private void DoDeleteAll()

        private void DoExit()
        {
            // Closing is done by disposing the form itself.
            this.Dispose();
        }//private void DoExit()

        private void DoEnd()
        {
            // Clears the selection through the base DoDeSelect, the same as DoHome.
            DoDeSelect(this);
        }//private void DoEnd()

        private void DoSelectAll()
        {
            // Delegates to the base overload, which receives the bubble bar by reference.
            DoSelectAll(this, ref amin8BubbleBar1);
        }//private void DoSelectAll()

        private void DoSelect()
        {
        }//private void DoSelect()

        private void DoUnSelectAll()
        {
            DoUnSelectAll(this, ref amin8BubbleBar1);
        }//private void DoUnSelectAll()

        private void DoHome()
        {
            DoDeSelect(this);
        }//private void DoHome()

        private void DoSort()
        {
            AllSortBrowse sortF = new AllSortBrowse();
            // Passes the shared table and Adi's string form to the sort popup.
            sortF.SortScreen(MasterDataSet.tb_ListCodeBedonehSanad, MasterDataSet.AdiListCodeBedonehsanads.ToString());
            sortF.ShowPopUp(this);

            // Adi and Dt are reassigned from MasterDataSet after the popup call, as in the Shown
            // handler.
            Adi = MasterDataSet.AdiListCodeBedonehsanads;
            Dt = MasterDataSet.tb_ListCodeBedonehSanad;
        }//private void DoSort()

        private void DoSearch()
        {
        }//private void DoSearch()

        private void DoPrintPreviesF2()
        {
        }//private void DoPrintPreviesF2()

        private void DoPrintF2()
        {
        }//private void DoPrintF2()

        private void DoPrint(bool Preview)
        {
            
        }//private void DoPrint(bool Preview)

        #endregion

        #region " Define Key "

        private void defineKey()
        {
            // Runs once per Shown, after Adi and Dt are set.
            this.Key.Add("1");
        }

        #endregion " Define Key "

        #region | Dispose |

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only for an explicit dispose, then lets
            // the base form release the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion | Dispose |

        #region " Windows Form Designer generated code "

        /// <summary>
        /// Six buttons exist only as locals and are reached through bubbleBarTab1. Their Tag values
        /// drive the switch in amin8BubbleBar1_ButtonClick.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Browse_ListCodeBedonehSanad));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            DevComponents.DotNetBar.BubbleButton buttonItem1 = new DevComponents.DotNetBar.BubbleButton();
            DevComponents.DotNetBar.BubbleButton buttonItem2 = new DevComponents.DotNetBar.BubbleButton();
            DevComponents.DotNetBar.BubbleButton buttonItem3 = new DevComponents.DotNetBar.BubbleButton();
            DevComponents.DotNetBar.BubbleButton buttonItem4 = new DevComponents.DotNetBar.BubbleButton();
            DevComponents.DotNetBar.BubbleButton buttonItem5 = new DevComponents.DotNetBar.BubbleButton();
            DevComponents.DotNetBar.BubbleButton buttonItem6 = new DevComponents.DotNetBar.BubbleButton();
            this.lblSearch = new UserControls.UCLabel();
            this.tableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.laTedad = new UserControls.UCLabel();
            this.labTedad = new UserControls.UCLabel();
            this.dataGridView1 = new Elsanex.Amin8DataGridView();
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.amin8BubbleBar1 = new Elsanex.Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab();
            this.mbtnDeleteAll = new DevComponents.DotNetBar.BubbleButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.newAmin8GroupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSearch
            // 
            this.lblSearch.FrmWord = Utilities.IndFormsWords.Saraneh;
            this.lblSearch.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.NeedReinit = true;
            this.lblSearch.SharhTedakhol = null;
            this.lblSearch.Size = new System.Drawing.Size(77, 17);
            this.lblSearch.Text = "جستجو";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.laTedad, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.labTedad, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(217, 26);
            // 
            // laTedad
            // 
            this.laTedad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.laTedad.FrmWord = Utilities.IndFormsWords.tyt;
            this.laTedad.Location = new System.Drawing.Point(123, 2);
            this.laTedad.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.laTedad.Name = "laTedad";
            this.laTedad.NeedReinit = true;
            this.laTedad.SharhTedakhol = null;
            this.laTedad.Size = new System.Drawing.Size(59, 11);
            this.laTedad.Text = "تعدادرکوردها: ";
            this.laTedad.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labTedad
            // 
            this.labTedad.BackColor = System.Drawing.Color.WhiteSmoke;
            this.labTedad.ForeColor = System.Drawing.Color.Blue;
            this.labTedad.Location = new System.Drawing.Point(190, 2);
            this.labTedad.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.labTedad.Name = "labTedad";
            this.labTedad.NeedReinit = false;
            this.labTedad.SharhTedakhol = null;
            this.labTedad.Size = new System.Drawing.Size(40, 22);
            this.labTedad.Text = "0";
            this.labTedad.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.Padding = new System.Windows.Forms.Padding(1);
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.FarsiLanguage = false;
            this.dataGridView1.FrmWord = Utilities.IndFormsWords.Saraneh;
            this.dataGridView1.NeedReinit = true;
            this.dataGridView1.Size = new System.Drawing.Size(250, 150);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.DataSourceChanged += new System.EventHandler(this.dataGridView1_DataSourceChanged);
            // 
            // newAmin8GroupPanel1
            // 
            this.newAmin8GroupPanel1.AllowDrop = true;
            this.newAmin8GroupPanel1.BackColor = System.Drawing.Color.Transparent;
            this.newAmin8GroupPanel1.BuildInCloseEnable = false;
            this.newAmin8GroupPanel1.CanvasColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(212)))), ((int)(((byte)(239)))));
            this.newAmin8GroupPanel1.Controls.Add(this.amin8BubbleBar1);
            this.newAmin8GroupPanel1.Controls.Add(this.lblSearch);
            this.newAmin8GroupPanel1.Controls.Add(this.dataGridView1);
            this.newAmin8GroupPanel1.Controls.Add(this.tableLayoutPanel1);
            this.newAmin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newAmin8GroupPanel1.Location = new System.Drawing.Point(0, 0);
            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            this.newAmin8GroupPanel1.NeedReinit = true;
            this.newAmin8GroupPanel1.Size = new System.Drawing.Size(851, 565);
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.amin8BubbleBar1.AntiAlias = true;
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.amin8BubbleBar1.ItemPaintStyle = DevComponents.DotNetBar.ePaintStyle.Office2010;
            this.amin8BubbleBar1.Location = new System.Drawing.Point(0, 510);
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.NeedReinit = false;
            this.amin8BubbleBar1.ResizeButtonsOnDpiChange = false;
            this.amin8BubbleBar1.Size = new System.Drawing.Size(851, 36);
            this.amin8BubbleBar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.amin8BubbleBar1.TabIndex = 16;
            this.amin8BubbleBar1.TabStop = false;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Buttons.AddRange(new DevComponents.DotNetBar.BubbleButton[] {
            this.mbtnDeleteAll,
            buttonItem1,
            buttonItem2,
            buttonItem3,
            buttonItem4,
            buttonItem5,
            buttonItem6});
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            // 
            // mbtnDeleteAll
            // 
            this.mbtnDeleteAll.Icon = ((System.Drawing.Icon)(resources.GetObject("mbtnDeleteAll.Icon")));
            this.mbtnDeleteAll.Tag = "DeleteAll";
            this.mbtnDeleteAll.Text = "حذف کلیه موارد";
            this.mbtnDeleteAll.Tooltip = "حذف کلیه موارد در صفحه ";
            // 
            // buttonItem1
            // 
            buttonItem1.BeginGroup = true;
            buttonItem1.Icon = global::Elsanex.Properties.Resources.Sort;
            buttonItem1.Tag = "Sort";
            buttonItem1.Text = "مرتب سازی <font color=\"green\"><b><u>F3</u></b></font>";
            // 
            // buttonItem2
            // 
            buttonItem2.Icon = global::Elsanex.Properties.Resources.Find;
            buttonItem2.Tag = "Search";
            buttonItem2.Text = "جستجو <font color=\"green\"><b><u>F4</u></b></font>";
            // 
            // buttonItem3
            // 
            buttonItem3.BeginGroup = true;
            buttonItem3.Icon = global::Elsanex.Properties.Resources.Select;
            buttonItem3.Tag = "Select";
            buttonItem3.Text = "انتخاب <font color=\"green\"><b><u>F5</u></b></font>";
            // 
            // buttonItem4
            // 
            buttonItem4.Icon = global::Elsanex.Properties.Resources.SelectAll;
            buttonItem4.Tag = "SelectAll";
            buttonItem4.Text = "انتخاب همه";
            // 
            // buttonItem5
            // 
            buttonItem5.Icon = global::Elsanex.Properties.Resources.UnSelectAll;
            buttonItem5.Tag = "UnSelectAll";
            buttonItem5.Text = "عدم انتخاب همه";
            // 
            // buttonItem6
            // 
            buttonItem6.BeginGroup = true;
            buttonItem6.Icon = global::Elsanex.Properties.Resources.PrintPreview;
            buttonItem6.Tag = "PrintPreviesF2";
            buttonItem6.Text = "نمایش نتایج <font color=\"green\"><b><u>F6</u></b></font>";
            // 
            // Browse_ListCodeBedonehSanad
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Format = null;
            this.FrmWord = Utilities.IndFormsWords.Saraneh;
            this.Name = "Browse_ListCodeBedonehSanad";
            this.NeedPermission = true;
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Size = new System.Drawing.Size(851, 565);
            this.Load += new System.EventHandler(this.Browse_ListCodeBedonehSanad_Load);
            this.Shown += new System.EventHandler(this.Browse_ListCodeBedonehSanad_Shown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.newAmin8GroupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion " Windows Form Designer generated code "

    }
}
