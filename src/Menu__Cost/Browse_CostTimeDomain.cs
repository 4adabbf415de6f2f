/*
 * Shows one cost period record, selected by CostDomainID, in a row of labels and a filterable
 * grid, and lets the user add, edit, delete, navigate, search, sort and print it. The constructor
 * builds the grid columns and converts the date bounds. Load then calls DefineKey followed by
 * fetch(false), and Shown calls SetGrid. Bubble bar clicks are sent to the Do* methods. Add and
 * Edit collect values through Ask and persist them with Save, which rebinds through DefineKey and
 * reloads through fetch(true). ListCostDomain is the shared state that fetch fills and that DoEdit
 * and the print buttons read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.enumrate;
using System.ComponentModel;
using System.Linq;
using UserControls;
using DevExpress.XtraCharts;
using DataBaseControlers.Class.F_Cost;
using DataBaseControlers.Class;
using Utilities;

namespace Elsanex.Menu__Cost
{
    /// <summary>
    /// Every data action runs against the record whose ID is in CostDomainID. The grid and the
    /// labels are refilled from the database after each add, edit or delete.
    /// </summary>
    public class Browse_CostTimeDomain : Amin8Form
    {
        private System.ComponentModel.IContainer components;
        private NewUCGroupPanel gpAll;
        private NewAmin8DataGridView dgvCostDomain;
        /// <summary>
        /// DefineKey replaces this list and bndCostDomain is repointed at it. fetch then clears it
        /// and refills it with the filtered records.
        /// </summary>
        private Amin8BindingList<clsViewCostDomain> lstbndCostDomain;
        private BindingSource bndCostDomain;

        /// <summary>
        /// Created for the current user's schema in the constructor and again in each DefineKey
        /// call. fetch also stores the filtered rows in its selectResult.
        /// </summary>
        private clsDataBase.Selects objSelects;
        /// <summary>
        /// Null until fetch first runs. After that it holds the records whose ID equals
        /// CostDomainID. DoEdit edits element 0 and the print buttons pass the whole list to the
        /// report.
        /// </summary>
        private List<clsViewCostDomain> ListCostDomain;
        
        /// <summary>
        /// Set only in the constructor, through StrToPerDate. A null argument is replaced by the
        /// converted lower or upper bound string before conversion.
        /// </summary>
        private string azTarikh;
        private string taTarikh;
        /// <summary>
        /// The record key that fetch filters on. DoAdd sets it to the new row's ID and DoDelete
        /// sets it to the lowest remaining ID, or 0 when no rows are left.
        /// </summary>
        private long CostDomainID;

        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;

        private UserControls.UCTableLayoutPanel amin8TableLayoutPanel1;
        private UserControls.UCLabel la1;
        private UserControls.UCLabel la3;
        private UserControls.UCLabel la4;
        private UserControls.UCLabel lbl1;
        private UserControls.UCLabel lbl5;
        private UserControls.UCLabel lbl2;
        private UserControls.UCLabel lbl6;
        private UserControls.UCLabel la2;
        private UserControls.UCLabel ucLabel1;
        private UserControls.UCLabel ucLabel2;
        private UserControls.UCLabel ucLabel3;
        private UserControls.UCLabel ucLabel4;
        private UserControls.UCLabel lbl3;
        private UserControls.UCLabel lbl4;
        private UserControls.UCLabel ucLabel8;
        private UserControls.UCLabel lbl8;
        private UserControls.UCLabel lbl7;

        /// <summary>
        /// InitializeComponent creates these objects and the constructor then replaces them with
        /// freshly configured ones. The constructor's instances are the ones added to the grid.
        /// </summary>
        private Utilities.ClsColumnProperties ColID;
        private Utilities.ClsColumnProperties ColDomainName;
        private Utilities.ClsColumnProperties ColKh_forName;
        private Utilities.ClsColumnProperties ColFactor;
        private Utilities.ClsColumnProperties ColDomainDayCount;
        private Utilities.ClsColumnProperties ColDomainTimeCount;

        #region

        /// <summary>
        /// Disposes the components container, which owns bndCostDomain, before the base form
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the group panel, grid, bubble bar and labels and wires the Load, Shown,
        /// ButtonClick and OnListChanged handlers. lstbndCostDomain has not been assigned yet when
        /// bndCostDomain takes it as its DataSource, so DefineKey later binds the real list.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gpAll = new UserControls.NewUCGroupPanel();
            this.la1 = new UserControls.UCLabel();
            this.la3 = new UserControls.UCLabel();
            this.la4 = new UserControls.UCLabel();
            this.lbl1 = new UserControls.UCLabel();
            this.lbl5 = new UserControls.UCLabel();
            this.lbl2 = new UserControls.UCLabel();
            this.lbl6 = new UserControls.UCLabel();
            this.la2 = new UserControls.UCLabel();
            this.lbl3 = new UserControls.UCLabel();
            this.lbl4 = new UserControls.UCLabel();
            this.ucLabel1 = new UserControls.UCLabel();
            this.ucLabel2 = new UserControls.UCLabel();
            this.ucLabel3 = new UserControls.UCLabel();
            this.ucLabel4 = new UserControls.UCLabel();
            this.ucLabel8 = new UserControls.UCLabel();
            this.lbl8 = new UserControls.UCLabel();
            this.lbl7 = new UserControls.UCLabel();
            this.dgvCostDomain = new NewAmin8DataGridView();
            this.amin8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.bndCostDomain = new System.Windows.Forms.BindingSource(this.components);
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab();
            this.ColID = new Utilities.ClsColumnProperties();
            this.ColDomainName = new Utilities.ClsColumnProperties();
            this.ColKh_forName = new Utilities.ClsColumnProperties();
            this.ColFactor = new Utilities.ClsColumnProperties();
            this.ColDomainDayCount = new Utilities.ClsColumnProperties();
            this.ColDomainTimeCount = new Utilities.ClsColumnProperties();
            this.gpAll.SuspendLayout();
            this.amin8TableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bndCostDomain)).BeginInit();
            this.SuspendLayout();
            //
            // gpAll
            //
            this.gpAll.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gpAll.BackColor = System.Drawing.Color.White;
            this.gpAll.CornerRadius = 5;
            this.gpAll.Controls.Add(this.dgvCostDomain);
            this.gpAll.Controls.Add(this.la1);
            this.gpAll.Controls.Add(this.la3);
            this.gpAll.Controls.Add(this.la4);
            this.gpAll.Controls.Add(this.lbl1);
            this.gpAll.Controls.Add(this.lbl5);
            this.gpAll.Controls.Add(this.lbl2);
            this.gpAll.Controls.Add(this.lbl6);
            this.gpAll.Controls.Add(this.la2);
            this.gpAll.Controls.Add(this.lbl3);
            this.gpAll.Controls.Add(this.lbl4);
            this.gpAll.Controls.Add(this.ucLabel1);
            this.gpAll.Controls.Add(this.ucLabel2);
            this.gpAll.Controls.Add(this.ucLabel3);
            this.gpAll.Controls.Add(this.ucLabel4);
            this.gpAll.Controls.Add(this.amin8TableLayoutPanel1);
            this.gpAll.Controls.Add(this.amin8BubbleBar1);
            this.gpAll.Controls.Add(this.ucLabel8);
            this.gpAll.Controls.Add(this.lbl8);
            this.gpAll.Controls.Add(this.lbl7);
            this.gpAll.Location = new System.Drawing.Point(1, -5);
            this.gpAll.Margin = new System.Windows.Forms.Padding(5, 0, 5, 5);
            this.gpAll.Name = "gpAll";
            this.gpAll.Size = new System.Drawing.Size(739, 536);
            this.gpAll.Style.BorderColor = System.Drawing.Color.Blue;
            this.gpAll.Style.BackColor = System.Drawing.Color.White;
            this.gpAll.Style.BackColor2 = System.Drawing.Color.White;
            this.gpAll.TabIndex = 1;
            this.gpAll.Text = "مشخصات دوره زمانی هزینه";
            //
            // dgvCostDomain
            //
            this.dgvCostDomain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvCostDomain.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvCostDomain.DataSource = this.bndCostDomain;
            this.dgvCostDomain.FilterRowSelectPropertyName = null;
            this.dgvCostDomain.Location = new System.Drawing.Point(0, 151);
            this.dgvCostDomain.Name = "dgvCostDomain";
            this.dgvCostDomain.ReadOnly = true;
            this.dgvCostDomain.DoUnSelectAll();
            this.dgvCostDomain.SelectCol = false;
            this.dgvCostDomain.Size = new System.Drawing.Size(739, 371);
            this.dgvCostDomain.SortOption = Amin8DataGridView.EnSortOption.SortByCombo;
            this.dgvCostDomain.TabIndex = 0;
            this.dgvCostDomain.OnListChanged += new ListChanged(this.dgvCostDomain_OnListChanged);
            //
            // amin8TableLayoutPanel1
            //
            this.amin8TableLayoutPanel1.BackColor = System.Drawing.Color.YellowGreen;
            this.amin8TableLayoutPanel1.Location = new System.Drawing.Point(0, 504);
            this.amin8TableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.amin8TableLayoutPanel1.Name = "amin8TableLayoutPanel1";
            this.amin8TableLayoutPanel1.Size = new System.Drawing.Size(742, 34);
            this.amin8TableLayoutPanel1.TabIndex = 1119;
            //
            // bndCostDomain
            //
            this.bndCostDomain.DataMember = "List";
            this.bndCostDomain.DataSource = this.lstbndCostDomain;
            //
            // amin8BubbleBar1
            //
            this.amin8BubbleBar1.Buttons.AddRange(new DevComponents.DotNetBar.ButtonItem[] {
            this.amin8BubbleBar1.btnHome,
            this.amin8BubbleBar1.btnAdd,
            this.amin8BubbleBar1.btnEdit,
            this.amin8BubbleBar1.btnDelete,
            this.amin8BubbleBar1.btnPrint,
            this.amin8BubbleBar1.btnSearch,
            this.amin8BubbleBar1.btnRefresh,
            this.amin8BubbleBar1.btnEnd,
            this.amin8BubbleBar1.btnExit});
            this.amin8BubbleBar1.btnHome.Text = "اولین";
            this.amin8BubbleBar1.btnAdd.Text = "جدید";
            this.amin8BubbleBar1.btnEdit.Text = "ویرایش";
            this.amin8BubbleBar1.btnDelete.Text = "حذف";
            this.amin8BubbleBar1.btnPrint.Text = "چاپ ردیف جاری ";
            this.amin8BubbleBar1.btnSearch.Text = "جستجو";
            this.amin8BubbleBar1.btnRefresh.Text = "بازخوانی";
            this.amin8BubbleBar1.btnEnd.Text = "آخرین";
            this.amin8BubbleBar1.btnExit.Text = "خروج";
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Size = new System.Drawing.Size(739, 60);
            this.amin8BubbleBar1.PropertyName = "";
            this.amin8BubbleBar1.Tabs.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.bubbleBarTab1});
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            //
            // bubbleBarTab1
            //
            this.bubbleBarTab1.ImagePaddingHorizontal = 8;
            this.bubbleBarTab1.ImagePaddingVertical = 8;
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.bubbleBarTab1.Text = "bubbleBarTab1";
            //
            // ColDomainName
            //
            this.ColDomainName.CriteriaOperator = "=";
            this.ColDomainName.CriteriaText = "";
            this.ColDomainName.DataPropertyName = "DomainName";
            this.ColDomainName.HeaderText = "نام دوره";
            this.ColDomainName.SortType = "0";
            this.ColDomainName.Width = 100;
            //
            // ColKh_forName
            //
            this.ColKh_forName.CriteriaOperator = "=";
            this.ColKh_forName.CriteriaText = "";
            this.ColKh_forName.DataPropertyName = "Kh_forName";
            this.ColKh_forName.HeaderText = "نوع هزینه";
            this.ColKh_forName.SortType = "0";
            this.ColKh_forName.Width = 90;
            //
            // ColFactor
            //
            this.ColFactor.CriteriaOperator = "=";
            this.ColFactor.CriteriaText = "";
            this.ColFactor.DataPropertyName = "Factor";
            this.ColFactor.HeaderText = "نوع اثرگذاری";
            this.ColFactor.SortType = "0";
            this.ColFactor.Width = 90;
            //
            // ColDomainDayCount
            //
            this.ColDomainDayCount.CriteriaOperator = "=";
            this.ColDomainDayCount.CriteriaText = "";
            this.ColDomainDayCount.DataPropertyName = "DomainDayCount";
            this.ColDomainDayCount.HeaderText = "تعداد روز";
            this.ColDomainDayCount.SortType = "0";
            this.ColDomainDayCount.Width = 70;
            //
            // ColDomainTimeCount
            //
            this.ColDomainTimeCount.CriteriaOperator = "=";
            this.ColDomainTimeCount.CriteriaText = "";
            this.ColDomainTimeCount.DataPropertyName = "DomainTimeCount";
            this.ColDomainTimeCount.HeaderText = "تعداد زمان";
            this.ColDomainTimeCount.SortType = "0";
            this.ColDomainTimeCount.Width = 70;
            //
            // Browse_CostTimeDomain
            //
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(739, 536);
            this.Controls.Add(this.gpAll);
            this.KeyPreview = true;
            this.Name = "Browse_CostTimeDomain";
            this.Text = "مشاهده،جستجو وچاپ دوره های زمانی هزینه";
            this.Load += new System.EventHandler(this.frmCostDomain_Load);
            this.Shown += new System.EventHandler(this.frmCostDomain_Shown);
            this.gpAll.ResumeLayout(false);
            this.gpAll.PerformLayout();
            this.amin8TableLayoutPanel1.ResumeLayout(false);
            this.amin8TableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bndCostDomain)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// The order follows SelectedCells, and no selected cells gives an empty list.
        /// </summary>
        public List<clsViewCostDomain> SelectedDomain
        {
            get
            {
                // Several selected cells in one row yield that row's item once, through Distinct.
                // Items are taken from the item bound to each selected grid row.
                return dgvCostDomain.SelectedCells.Cast<DataGridViewCell>().Select(p => (clsViewCostDomain)dgvCostDomain.Rows[p.RowIndex].DataBoundItem).Distinct().ToList();
            }
        }

        /// <summary>
        /// The fields and objSelects are set first because objSelects needs the user's schema.
        /// InitializeComponent must run before any control is touched. The grid columns are rebuilt
        /// after it, and DefineKey binds data last.
        /// </summary>
        public Browse_CostTimeDomain(long pCostDomainID,string pAzTarikh,string pTaTarikh, Utilities.EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers)
        {
            this.CostDomainID = pCostDomainID;
            this.CurrentUsers = pCurrentUsers;
            this.objSelects = new clsDataBase.Selects(CurrentUsers.Schema_Name);

            // For example, a null pAzTarikh makes azTarikh the StrToPerDate result of "0000/00/00
            // 00:00", and a null pTaTarikh uses "3000/00/00 00:00".
            if (pAzTarikh != null)
                this.azTarikh = Utilities.Utils.StrToPerDate(pAzTarikh);
            else
                this.azTarikh = Utilities.Utils.StrToPerDate("0000/00/00 00:00");
            if (pTaTarikh != null)
                this.taTarikh = Utilities.Utils.StrToPerDate(pTaTarikh);
            else
                this.taTarikh = Utilities.Utils.StrToPerDate("3000/00/00 00:00");



            InitializeComponent();

            this.gpAll.BackgroundStyle.BackColor = Utilities.GlobalFields.GroupBackColorStyle(CurrentUsers.UserInfo.Themes_Index);

            // The print button stays visible only when DesTabaghebandi returns true for the user's
            // security level.
            NawTabaghBandiForControl Naw = new NawTabaghBandiForControl(CurrentUsers.UserInfo.Security_Level);
            if (!Naw.DesTabaghebandi())
            {
                this.amin8BubbleBar1.btnPrint.Visible = false;
            }


            #region MyRegion

            // The ID column is added to the grid but hidden, so each row still carries its key
            // through the bound item.
            this.ColID = new Utilities.ClsColumnProperties();
            this.ColID.DataPropertyName = "ID";
            this.ColID.HeaderText = "ID";
            this.ColID.Visible = false;

            this.ColDomainName = new Utilities.ClsColumnProperties();
            this.ColDomainName.DataPropertyName = "DomainName";
            this.ColDomainName.CriteriaOperator = "=";
            this.ColDomainName.HeaderText = "نام دوره";
            this.ColDomainName.SortType = "0";
            this.ColDomainName.Width = 100;



            this.ColKh_forName = new Utilities.ClsColumnProperties();
            this.ColKh_forName.DataPropertyName = "Kh_forName";
            this.ColKh_forName.CriteriaOperator = "=";
            this.ColKh_forName.HeaderText = "نوع هزینه";
            this.ColKh_forName.SortType = "0";
            this.ColKh_forName.Width = 90;


            this.ColFactor = new Utilities.ClsColumnProperties();
            this.ColFactor.DataPropertyName = "Factor";
            this.ColFactor.CriteriaOperator = "=";
            this.ColFactor.HeaderText = "نوع اثرگذاری";
            this.ColFactor.SortType = "0";
            this.ColFactor.Width = 90;


            this.ColDomainDayCount = new Utilities.ClsColumnProperties();
            this.ColDomainDayCount.DataPropertyName = "DomainDayCount";
            this.ColDomainDayCount.CriteriaOperator = "=";
            this.ColDomainDayCount.HeaderText = "تعداد روز";
            this.ColDomainDayCount.SortType = "0";
            this.ColDomainDayCount.Width = 70;


            this.ColDomainTimeCount = new Utilities.ClsColumnProperties();
            this.ColDomainTimeCount.DataPropertyName = "DomainTimeCount";
            this.ColDomainTimeCount.CriteriaOperator = "=";
            this.ColDomainTimeCount.HeaderText = "تعداد زمان";
            this.ColDomainTimeCount.SortType = "0";
            this.ColDomainTimeCount.Width = 70;




            // PrepareAmin8ListComboRow runs before the five AddComboColumns calls. ColID is left
            // out of those calls but is still added to the grid below.
            PrepareAmin8ListComboRow();
            AddComboColumns(this.ColDomainName);
            AddComboColumns(this.ColKh_forName);
            AddComboColumns(this.ColFactor);
            AddComboColumns(this.ColDomainDayCount);
            AddComboColumns(this.ColDomainTimeCount);
            

            this.dgvCostDomain.Add(this.ColID);
            this.dgvCostDomain.Add(this.ColDomainName);
            this.dgvCostDomain.Add(this.ColKh_forName);
            this.dgvCostDomain.Add(this.ColFactor);
            this.dgvCostDomain.Add(this.ColDomainDayCount);
            this.dgvCostDomain.Add(this.ColDomainTimeCount);
         

            // Sets the font of the totals row and turns on the row count display.
            dgvCostDomain.TotalRowFont(new System.Drawing.Font("Tahoma", 8));
            dgvCostDomain.RowCountShow = true;

            #endregion



            amin8BubbleBar1.ImageList = new Amin8BubbleBarImages(1, 15).ImageList;
            amin8BubbleBar1.Footer.Visible = false;

            this.amin8BubbleBar1.ApplyOperation(BubbleBarOperations.CancelEdit);

            // Binds the list once here so the grid has a DataSource before Load. Load calls
            // DefineKey again before fetching.
            DefineKey();

        }

        #region MyRegion

        /// <summary>
        /// Each call makes a new Selects and a new binding list seeded from StructSelect_List, then
        /// repoints bndCostDomain at it. Save, DoDelete and Load call it right before fetch, so
        /// fetch always fills the list the grid is bound to.
        /// </summary>
        private void DefineKey()
        {
            objSelects = new clsDataBase.Selects(this.CurrentUsers.Schema_Name);
            lstbndCostDomain = new Amin8BindingList<clsViewCostDomain>(objSelects.StructSelect_List<clsViewCostDomain>());
            bndCostDomain.DataSource = lstbndCostDomain;

        }

        /// <summary>
        /// setgrid is false only from Load, because Shown runs SetGrid later. Refresh, Save and
        /// DoDelete pass true so the grid is reset after reloading.
        /// </summary>
        private void fetch(bool setgrid)
        {
            // Only records whose ID equals CostDomainID are loaded. The labels below read element
            // 0 and are set only when at least one match exists.
            ListCostDomain = objSelects.StructSelectByFilterList<clsViewCostDomain>(null, g => g.ID == CostDomainID);

            if (ListCostDomain.Count > 0)
            {
            lbl1.Text = ListCostDomain[0].DomainName;
            lbl2.Text = ListCostDomain[0].STRStartTime;
            lbl3.Text = ListCostDomain[0].STREndTime;
            lbl4.Text = ListCostDomain[0].Kh_forName;
            lbl5.Text = ListCostDomain[0].Factor;
            lbl6.Text = ListCostDomain[0].DomainDayCount.ToString();
            lbl7.Text = ListCostDomain[0].DomainTimeCount.ToString();
            // Only an IsFrevardin equal to true shows the first caption, and any other value shows
            // the second.
            if (ListCostDomain[0] != null && ListCostDomain[0].IsFrevardin == true)
                lbl8.Text = "بله";
            else
                lbl8.Text = "خیر";
            }


            // The grid shows ListCostDomain narrowed by the active filter box, while the labels
            // above ignore the filter. For example, with an empty filter box filterMethod returns
            // an always-true predicate and every matching record is listed.
            lstbndCostDomain.Clear();
            objSelects.selectResult = ListCostDomain.Where(filterMethod(dgvCostDomain.GetActiveFilterGridViewColumNames.Text, dgvCostDomain.GetActiveFilterBox.Text, dgvCostDomain.GetSelectedFilterOperation).Compile()).ToList();

            lstbndCostDomain.AddRange(objSelects.selectResult);

            if (setgrid) SetGrid();
        }

        /// <summary>
        /// A filter string that is empty, null or one space yields a predicate that accepts every
        /// item. Otherwise SetPropertyExp builds the expression from the column name, the text and
        /// the operation currently selected in the grid.
        /// </summary>
        public Expression<Func<clsViewCostDomain, bool>> filterMethod(string propertyName, string filterString, Utilities.FilterOperand filterOperand)
        {
            if (filterString == " " || string.IsNullOrEmpty(filterString))
                return (w) => true;

            return Utilities.Utils.SetPropertyExp<clsViewCostDomain>(propertyName, filterString, dgvCostDomain.GetSelectedFilterOperation);
        }

        /// <summary>
        /// Freezes the name column, fits the rows and focuses the grid. When rows exist, it selects
        /// the first row and scrolls it into view. With an empty grid nothing is selected.
        /// </summary>
        private void SetGrid()
        {
            dgvCostDomain.FreezeAmin8Column(new string[] { "ColDomainName" });

            dgvCostDomain.AutoResizeRow();

            dgvCostDomain.Focus();
            if (dgvCostDomain.Rows.Count > 0)
            {
                dgvCostDomain.Rows[0].Selected = true;

                dgvCostDomain.FirstDisplayedScrollingRowIndex = 0;
            }

        }

        /// <summary>
        /// Runs on each RowEnter. It resizes the group panel from the form size, then places the
        /// grid below a computed height.
        /// </summary>
        private void SetSize()
        {
            gpAll.Width = this.Width - 5;
            gpAll.Height = this.Height - 15;

            amin8TableLayoutPanel1.Left = 0;
            amin8TableLayoutPanel1.Width = gpAll.Width;

            amin8TableLayoutPanel1.BottomLeft = -1;

            if (dgvCostDomain.CurrentRow != null)
                dgvCostDomain.CurrentRow.Selected = true;



            int GlobalHight = 102;
            // Only the controls at even indices (0, 2, 4 and so on) are counted, and each one must
            // be a UCLabel or the cast throws. With no controls in the panel, as
            // InitializeComponent leaves it, GlobalHight stays at 102.
            for (int i = 0; i < this.amin8TableLayoutPanel1.Controls.Count; i = i + 2)
            {
                if (((UserControls.UCLabel)this.amin8TableLayoutPanel1.Controls[i]).Visible)
                    GlobalHight += this.amin8TableLayoutPanel1.Controls[i].Height;
            }

            dgvCostDomain.Width = gpAll.Width;
            dgvCostDomain.Left = 0;
            dgvCostDomain.Top = GlobalHight;
            // Top already equals GlobalHight, so it is subtracted twice. For example, with
            // gpAll.Height 521 and GlobalHight 102, the height is 521 - 102 - 102 - 10 = 307.
            dgvCostDomain.Height = gpAll.Height - GlobalHight - dgvCostDomain.Top-10;
            // Resetting Anchor here drops the Left anchor that InitializeComponent set.
            dgvCostDomain.Anchor = ((System.Windows.Forms.AnchorStyles.Top |
            System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right);


        }

        #endregion

        #region MyRegion

        private void DoHome()
        {
            dgvCostDomain.MoveToFirstRow(this);
        }

        private void DoEnd()
        {     
            dgvCostDomain.MoveToLastRow(this);
        }

        private void DoExit()
        {
            this.Close();
        }

        // a new period, asked in the period dialog, is kept and shown
        private void DoAdd()
        {
            // If the dialog is cancelled, nothing is written. Only DomainName goes into the
            // insert, and the other fields reach the row through Save's update.
            var domain = new clsViewCostDomain();
            if (!Ask(domain))
                return;
            db.ExecuteCommand("INSERT INTO [dbo].[CostDomain] ([DomainName]) VALUES ({0})", domain.DomainName);
            // The new row's key is read as the largest ID in the table. It is stored in
            // CostDomainID so the fetch inside Save loads this new record.
            domain.ID = CostDomainID = db.ExecuteQuery<long>("SELECT MAX([ID]) FROM [dbo].[CostDomain]").First();
            Save(domain);
        }

        private void DoEdit()
        {
            // Requires fetch to have found a record, because element 0 is read. Ask changes that
            // object only on OK, so a cancel leaves it and the database untouched.
            if (Ask(ListCostDomain[0]))
                Save(ListCostDomain[0]);
        }

        // the period's fields, asked in a dialog; true (the period filled in) on OK with a name
        private bool Ask(clsViewCostDomain d)
        {
            // The values come back in the same order as the captions. Entries 5 and 6 are strings
            // converted by ClsNumber.ToInt, and entry 7 is a bool. A null result means the dialog
            // was dismissed.
            var v = CostFieldsDialog.Ask(this, "دوره زمانی هزینه", new[] { "نام دوره", "ساعت شروع", "ساعت پایان", "نوع هزینه", "نوع اثرگذاری", "تعداد روز", "تعداد زمان", "از فروردین" },
                d.DomainName, d.STRStartTime, d.STREndTime, d.Kh_forName, d.Factor, d.DomainDayCount, d.DomainTimeCount, d.IsFrevardin);
            if (v == null)
                return false;
            d.DomainName = (string)v[0]; d.STRStartTime = (string)v[1]; d.STREndTime = (string)v[2]; d.Kh_forName = (string)v[3]; d.Factor = (string)v[4];
            d.DomainDayCount = ClsNumber.ToInt((string)v[5]); d.DomainTimeCount = ClsNumber.ToInt((string)v[6]); d.IsFrevardin = (bool)v[7];
            return true;
        }

        private void Save(clsViewCostDomain d)
        {
            // Writes all eight fields to the row matching d.ID. It then rebinds and reloads, so
            // the labels and the grid show the stored values for CostDomainID.
            db.ExecuteCommand("UPDATE [dbo].[CostDomain] SET [DomainName] = {0}, [STRStartTime] = {1}, [STREndTime] = {2}, [Kh_forName] = {3}, [Factor] = {4}, " +
                "[DomainDayCount] = {5}, [DomainTimeCount] = {6}, [IsFrevardin] = {7} WHERE [ID] = {8}",
                d.DomainName, d.STRStartTime, d.STREndTime, d.Kh_forName, d.Factor, d.DomainDayCount, d.DomainTimeCount, d.IsFrevardin, d.ID);
            DefineKey();
            fetch(true);
        }

        private void DoEnter()
        {
  
        }

        // the period goes; the screen then shows the first period left, or closes when none is
        private void DoDelete()
        {
            // Any answer other than Yes returns before anything is deleted.
            if (MessageBox.Show(enMessage.آیا_از_حذف_رکورد_اطمینان_دارید__.GetDescription(), enMessage.حذف_اطلاعات__.GetDescription(), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                return;
            db.ExecuteCommand("DELETE FROM [dbo].[CostDomain] WHERE [ID] = {0}", CostDomainID);
            // FirstOrDefault gives 0 for an empty table, which the check below treats as no rows
            // left. For example, if IDs 3 and 7 remain, the screen moves to 3.
            CostDomainID = db.ExecuteQuery<long>("SELECT [ID] FROM [dbo].[CostDomain] ORDER BY [ID]").FirstOrDefault();
            if (CostDomainID == 0)
            {
                Close();
                return;
            }
            DefineKey();
            fetch(true);
        }

        /// <summary>
        /// Toggles the grid between header-cell sorting and combo sorting. The grid starts in combo
        /// mode, as set in InitializeComponent.
        /// </summary>
        private void DoSort()
        {
            if (!dgvCostDomain.ActiveSortBox)
            {
                dgvCostDomain.Select();

                dgvCostDomain.SortOption = Amin8DataGridView.EnSortOption.SortByHeaderCell;
                dgvCostDomain.ActiveSortBox = true;
            }
            else
            {
                dgvCostDomain.Select();

                dgvCostDomain.SortOption = Amin8DataGridView.EnSortOption.SortByCombo;
                dgvCostDomain.ActiveSortBox = false;
            }
        }

        /// <summary>
        /// Shows or hides the filter box. Its text is cleared either way, so the next fetch builds
        /// an always-true filter until the user types again.
        /// </summary>
        private void DoSearch()
        {
            dgvCostDomain.ActiveFilterBox = !dgvCostDomain.ActiveFilterBox;

            if (dgvCostDomain.GetActiveFilterBox.Visible)
            {
                dgvCostDomain.GetActiveFilterBox.Text = "";
                dgvCostDomain.GetActiveFilterBox.Select();
            }
            else
            {
                dgvCostDomain.GetActiveFilterBox.Text = "";
                dgvCostDomain.Select();
            }
        }


        #endregion

        #region KeyBoardEvents

        /// <summary>
        /// Loads the data without resetting the grid. It then marks the current row as selected but
        /// clears CurrentCell, so no cell is active when the form opens.
        /// </summary>
        private void frmCostDomain_Load(object sender, EventArgs e)
        {

            DefineKey();
            fetch(false);

            if (dgvCostDomain.CurrentRow != null)
            {
                dgvCostDomain.CurrentRow.Selected = true;
                dgvCostDomain.CurrentCell = null;
            }
        }

        /// <summary>
        /// SetGrid runs here rather than in Load, so the grid is already on screen when it takes
        /// focus.
        /// </summary>
        private void frmCostDomain_Shown(object sender, EventArgs e)
        {
            SetGrid();
        }


        #endregion

        /// <summary>
        /// Only RowEnter triggers work, by recomputing the layout through SetSize. The other
        /// notifications are ignored.
        /// </summary>
        private void dgvCostDomain_OnListChanged(Utilities.EnGridSummaryCall CallAs)
        {
            switch (CallAs)
            {
                case Utilities.EnGridSummaryCall.PositionChanged:
                    break;
                case Utilities.EnGridSummaryCall.RowEnter:
                    SetSize();
                    break;
                case Utilities.EnGridSummaryCall.CellValidated:
                    break;
            }
        }

        /// <summary>
        /// Each branch compares e.Item with one bubble bar button. The navigation branches also
        /// adjust which navigation buttons are enabled and restore the print caption to its
        /// current-row text.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            if (this.amin8BubbleBar1.btnHome.Equals(e.Item))
            {
                DoHome();
                amin8BubbleBar1.btnEnd.Enabled = true;
                amin8BubbleBar1.btnPrevious.Enabled = false;
                amin8BubbleBar1.btnNext.Enabled = true;
                amin8BubbleBar1.btnPrint.Text = "چاپ ردیف جاری ";
            }
            else if (this.amin8BubbleBar1.btnAdd.Equals(e.Item))
            {
                this.DoAdd();
            }
            else if (this.amin8BubbleBar1.btnEdit.Equals(e.Item))
            {
                DoEdit();
            }
            else if (this.amin8BubbleBar1.btnEnd.Equals(e.Item))
            {
                DoEnd();
                amin8BubbleBar1.btnEnd.Enabled = false;
                amin8BubbleBar1.btnPrevious.Enabled = true;
                amin8BubbleBar1.btnNext.Enabled = false;
                amin8BubbleBar1.btnPrint.Text = "چاپ ردیف جاری ";
            }
            else if (this.amin8BubbleBar1.btnNext.Equals(e.Item))
            {
                dgvCostDomain.MoveToNextRow(this);

                if(dgvCostDomain.CurrentRow != null)
                dgvCostDomain.CurrentRow.Selected = true;

                amin8BubbleBar1.btnHome.Enabled = true;
                amin8BubbleBar1.btnNext.Enabled = true;
                amin8BubbleBar1.btnPrevious.Enabled = true;
                amin8BubbleBar1.btnNext.Enabled = true;
                amin8BubbleBar1.btnPrint.Text = "چاپ ردیف جاری ";
            }
            else if (this.amin8BubbleBar1.btnPrevious.Equals(e.Item))
            {
                dgvCostDomain.MoveToPrevRow(this);
                
                if(dgvCostDomain.CurrentRow != null)
                dgvCostDomain.CurrentRow.Selected = true;

                amin8BubbleBar1.btnHome.Enabled = true;
                amin8BubbleBar1.btnEnd.Enabled = true;
                amin8BubbleBar1.btnNext.Enabled = true;
                amin8BubbleBar1.btnPrint.Text = "چاپ ردیف جاری ";
            }
            else if (this.amin8BubbleBar1.btnDelete.Equals(e.Item))
            {
                DoDelete();
            }
            else if (this.amin8BubbleBar1.btnRefresh.Equals(e.Item))
            {
                fetch(true);
            }
            else if (this.amin8BubbleBar1.btnSort.Equals(e.Item))
            {
                DoSort();
            }
            else if (this.amin8BubbleBar1.btnSearch.Equals(e.Item))
            {
                DoSearch();
            }
            else if (this.amin8BubbleBar1.btnImport.Equals(e.Item))
            {

            }
            else if (this.amin8BubbleBar1.btnExport.Equals(e.Item))
            {

            }
            else if (this.amin8BubbleBar1.btnExit.Equals(e.Item))
            {
                // Setting DialogResult to Cancel before closing tells a caller that opened this
                // form as a dialog that no choice was made.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
            else if (this.amin8BubbleBar1.btnPrint.Equals(e.Item))
            {
                // The caption acts as a two-state toggle. When it shows the current-row text, this
                // click prints that row and switches the caption to the all-rows text. The next
                // click prints every row and switches it back.
                if (this.amin8BubbleBar1.btnPrint.Text.Equals("چاپ ردیف جاری "))
                {
                    amin8BubbleBar1.btnPrint.Text = "چاپ همه ردیف ها";
                    // The current row's item is located in ListCostDomain; with no current row
                    // every row is printed.
                    Rpt_CostDomain_Group rpt = new Rpt_CostDomain_Group(StiPrintDestination.PrintImageDirect, this.dgvCostDomain.CurrentRow == null ? null : ListCostDomain.IndexOf((clsViewCostDomain)this.dgvCostDomain.CurrentRow.DataBoundItem), ListCostDomain);
                    rpt.txtCGZaman.Value = "";
                    rpt.txtCGDate.Value = "";
                    rpt.Show(this);
                }
                else
                {
                    amin8BubbleBar1.btnPrint.Text = "چاپ ردیف جاری ";
                    Rpt_CostDomain_Group rpt = new Rpt_CostDomain_Group(StiPrintDestination.PrintImageDirect, null, ListCostDomain);
                    rpt.txtCGZaman.Value = "";
                    rpt.txtCGDate.Value = "";
                    rpt.Show(this);
                }
            }
            else if (this.amin8BubbleBar1.btnPreview.Equals(e.Item))
            {

                // Preview shares the print button's caption as its mode flag, so a preview also
                // flips the mode the next print will use.
                if (this.amin8BubbleBar1.btnPrint.Text.Equals("چاپ ردیف جاری "))
                {
                    amin8BubbleBar1.btnPrint.Text = "چاپ همه ردیف ها";
                    Rpt_CostDomain_Group rpt = new Rpt_CostDomain_Group(StiPrintDestination.Preview, this.dgvCostDomain.CurrentRow == null ? null : ListCostDomain.IndexOf((clsViewCostDomain)this.dgvCostDomain.CurrentRow.DataBoundItem), ListCostDomain);
                    rpt.txtCGZaman.Value = "";
                    rpt.txtCGDate.Value = "";
                    rpt.Show(this);

                }
                else
                {
                    amin8BubbleBar1.btnPrint.Text = "چاپ ردیف جاری ";
                    Rpt_CostDomain_Group rpt = new Rpt_CostDomain_Group(StiPrintDestination.Preview, null, ListCostDomain);
                    rpt.txtCGZaman.Value = "";
                    rpt.txtCGDate.Value = "";
                    rpt.Show(this);
                }
            }
            else if (this.amin8BubbleBar1.btnClose.Equals(e.Item))
            {

                // Opens the report preview at zoom 1. An empty ListCostDomain leaves rpt null, and
                // otherwise an Rpt_CostDomain is created with A4 paper.
                FrmReportPreview RepFrm = new FrmReportPreview();
                RepFrm.PreviewCrystalRpt.Zoom(1);
                if (ListCostDomain.Count == 0)
                    RepFrm.rpt = null;
                else
                {
                    RepFrm.rpt = new Rpt_CostDomain();
                    RepFrm.rpt.PrintOptions.PaperSize = CrystalDecisions.Shared.PaperSize.PaperA4;
                }

                RepFrm.Text = "";
                RepFrm.Show();
            }


        }

    }
}
