using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.Linq;
using Utilities;
using DataBaseControlers.Controlers;
using DataBaseControlers;
using LinqKit;
using DevComponents.DotNetBar;

namespace Elsanex
{
    /// <summary>
    /// Substation lookup. It loads all substations and keeps the last sort key in ProForSort and
    /// the last sort or search in FilterProperyt. Both are reapplied on reload.
    /// </summary>
    public partial class BrowseSubstation : Amin8Form
    {
        public List<DataBaseControlers.substation> ListSubstationSelected;
        private DataBaseControlers.Amin8BindingList<DataBaseControlers.substation> AListSubstation;

        private ClsColumnProperties ColPro__SubstationID = new ClsColumnProperties("SubstationID");
        private ClsColumnProperties ColPro__SubstationName = new ClsColumnProperties("SubstationName");

        #region Controls
        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private UserControls.UCLabel lblSearch;
        private NewAmin8DataGridView dataGridView1;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        #endregion

        public List<byte> ListSubstationID { get; set; }

        #region Constructor
        public BrowseSubstation(EnSetrr pESetrr,user pCurrentUsers,List<byte> ListSubstationID)
        {
            InitializeComponent();
            this.FormState = FormState.BROWSE;
            this.ESetrr = pESetrr;
            this.CurrentUser = pCurrentUsers;
            this.ListSubstationID = ListSubstationID;

            // Runs in the constructor before any data is bound. The grid must already have columns
            // named SubstationID and SubstationName, because a missing name gives a null column
            // here.
            SetGrid();
            SetDefaultValue();
        }

        #endregion

        #region Initial
        /// <summary>
        /// زمانی که فرم در حال بارگیری است
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BrowseGroup_Load(object sender, EventArgs e)
        {
            SetDefaultEditAndAddState(false, !this.IsFromReport, false, !this.IsFromReport, false, true);
            // Panel caption is built from FormName.
            this.newAmin8GroupPanel1.Text = string.Format("{0} گروه", FormName);
        }

        /// <summary>
        /// نمایش ردیف های موجود در گرید
        /// </summary>
        private void BrowseGroup_Shown(object sender, EventArgs e)
        {
            //عبور دادن رکورد های برتر به گرید
            fetch(true);

        }
        #endregion

        #region Event CellContentDoubleClick
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            switch (e.Button.Name)
            {
                case "btnReload":
                    fetch(true);
                    break;
                case "btnPrintPreview":
                    break;
                case "btnPrint":
                    break;
                case "btnRaw":
                    DoAdd();
                    break;
                case "btnDelete":
                    DoDelete();
                    break;
                case "btnSelectRow":
                    DoEdit();
                    break;
                case "mbtnEnter":
                    DoSearch();
                    break;
                case "btnExit":
                    DoExit();
                    break;
                case "btnSort":
                    DoSort();
                    break;
            }
        }
        #endregion Event CellContentDoubleClick

        #region Methods
        /// <summary>
        /// عبور دادن پست ها به گرید
        /// </summary>
        private void fetch(bool isLoade)
        {
            var List_byte = new Controller_T_Substation<substation>().GetRows().ToList();

            if (isLoade)
            {
                AListSubstation = new Amin8BindingList<substation>(List_byte);
            }

            // A sort key chosen in DoSort is kept across reloads; without one, rows are ordered by
            // SubstationID. Reloads always order ascending by the kept key, even after a
            // descending sort.
            if (ProForSort != null)
            {
                List_byte = List_byte.OrderBy(ProForSort).ToList();
            }
            else
            {
                List_byte = List_byte.OrderBy(p => p.SubstationID).ToList();
            }

            AListSubstation = new Amin8BindingList<substation>(List_byte);
            dataGridView1.DataSource = AListSubstation;

            // Only the first descriptor is reapplied, and only when its FilterOperand text is not
            // empty. That text must name a FilterOperand member, or Enum.Parse throws.
            if (this.FilterProperyt != null && this.FilterProperyt.Count != 0 && !string.IsNullOrEmpty(FilterProperyt[0].FilterOperand))
            {
                AListSubstation = new Amin8BindingList<substation>(AListSubstation.AsEnumerable().Where(filterMethod(FilterProperyt[0].ColumnName, FilterProperyt[0].FilterString, (FilterOperand)Enum.Parse(typeof(FilterOperand), FilterProperyt[0].FilterOperand)).Compile()).ToList());
                dataGridView1.DataSource = AListSubstation;
            }

            if (dataGridView1.CurrentRow != null)
            {
                // Shown one-based, so the first of 8 rows reads 1 of 8.
                lblRecordNo.Text = (dataGridView1.CurrentRow.Index + 1).ToString() + " از " + dataGridView1.RowCount.ToString() + "رکورد انتخاب شده";
            }
            newAmin8GroupPanel1.Header = dataGridView1.RowCount.ToString() + " ردیف نتیجه ";
        }

        /// <summary>
        /// جستجوی پویا
        /// </summary>
        /// <param name="propertyName">فیلترپراپرتی</param>
        /// <param name="filterString">نام</param>
        /// <param name="filterOperand">شرط پویا</param>
        /// <returns></returns>
        public System.Linq.Expressions.Expression<Func<substation, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            filterString = (filterString == null) ? string.Empty : filterString;


            // Starts as false, and each case Or-s one condition onto it. Returning it unchanged
            // matches no row, which is the result for an empty Auto, Equal or Like filter and for
            // LessThan.
            var PredicateResult = LinqKit.PredicateBuilder.New<substation>(false);

            if (filterOperand == FilterOperand.Auto || filterOperand == FilterOperand.Equal || filterOperand == FilterOperand.Like)
            {
                if (filterString == string.Empty)
                {
                    return PredicateResult;
                }

            }
            switch (filterOperand)
            {

                case FilterOperand.None:
                    return PredicateResult;

                case FilterOperand.Like:

                    // Contains match: "ab" becomes "%ab%".
                    return PredicateResult.Or(p => System.Data.Linq.SqlClient.SqlMethods.Like(property.GetProperty(p, propertyName), string.Format("%{0}%", filterString)));

                case FilterOperand.Equal:

                    return PredicateResult.Or(p => property.GetProperty(p, propertyName) == filterString);

                case FilterOperand.NotEqual:

                    return PredicateResult.Or(p => property.GetProperty(p, propertyName) != filterString);

                case FilterOperand.MoreThan:

                    return PredicateResult.Or(p => string.Compare(property.GetProperty(p, propertyName), filterString) > 0);

                case FilterOperand.LessThan:
                    break;
            }
            return PredicateResult;
        }

        /// <summary>
        /// تعیین پراپرتی ها برای گرید
        /// </summary>
        private void SetGrid()
        {
            dataGridView1.Dock = DockStyle.Fill;

            dataGridView1.Columns["SubstationID"].HeaderText = "کد پست";
            dataGridView1.Columns["SubstationName"].HeaderText = "نام پست";
        }

        /// <summary>
        /// تنظیمات فلگ های گرید در بارگیری
        /// </summary>
        private void SetDefaultValue()
        {
           

        }

        /// <summary>
        /// ابتدای سطر جاری و یا گرید
        /// </summary>
        private void DoHome()
        {

            dataGridView1.MoveFirst();

        }

        /// <summary>
        /// انتهای سطر جاری و یا گرید
        /// </summary>
        private void DoEnd()
        {

            if (dataGridView1.CurrentRow == null)
            {
                return;
            }
            if (dataGridView1.CurrentRow.Index + 1 >= dataGridView1.RowCount)
            {
                dataGridView1.MoveLast();
            }
            else
            {
                dataGridView1.MoveNext();
            }
        }

        /// <summary>
        /// بستن فرم جاری
        /// </summary>
        private void DoExit()
        {
            // OK is set only in SELECT state with the current row selected. An empty grid has no
            // CurrentRow and closes without OK.
            if (FormState == FormState.SELECT && dataGridView1.CurrentRow != null && dataGridView1.CurrentRow.Selected)
            {
                this.DialogResult = DialogResult.OK;
            }
            this.Close();
        }

        /// <summary>
        /// همگام سازی سورت جاری گرید با نوار ابزار
        /// </summary>
        private void DoSort()
        {
            if (FilterProperyt == null)
            {
                FilterProperyt = new List<FilterDescriptor>();
            }

            // Cleared so that a single descriptor remains for fetch to read.
            FilterProperyt.Clear();
            FilterDescriptor Fe;

            // Sorts a copy of the current list, so rows removed by a search stay out.
            var AListSubstation_Temp = AListSubstation.AsEnumerable().ToList();

            if (dataGridView1.SortOrder.ToString() == System.Windows.Forms.SortOrder.Ascending.ToString() || dataGridView1.SortOrder.ToString() == "Ascending")
            {
                // The lambda keeps the column sorted now, so a reload follows this sort key.
                string sortProperty = dataGridView1.SortedColumn.DataPropertyName;
                ProForSort = p => property.GetProperty(p, sortProperty);
                Fe = new FilterDescriptor(dataGridView1.SortedColumn.Name, "Ascending", "", "Select * from " + TbName + " ORDER BY " + dataGridView1.SortedColumn.Name + " ASC");

                AListSubstation = new Amin8BindingList<substation>(AListSubstation_Temp.OrderBy(dataGridView1.SortedColumn.DataPropertyName).ToList());
                
            }
            else if (dataGridView1.SortOrder.ToString() == System.Windows.Forms.SortOrder.Ascending.ToString() || dataGridView1.SortOrder.ToString() == "Descending")
            {
                string sortProperty = dataGridView1.SortedColumn.DataPropertyName;
                ProForSort = p => property.GetProperty(p, sortProperty);
                Fe = new FilterDescriptor(dataGridView1.SortedColumn.Name, "Descending", "", "Select * from " + TbName + " ORDER BY " + dataGridView1.SortedColumn.Name + " DESC");

                AListSubstation = new Amin8BindingList<substation>(AListSubstation_Temp.OrderByDescending(dataGridView1.SortedColumn.DataPropertyName).ToList());
                
            }
            else
            {
                ProForSort = null;
                Fe = new FilterDescriptor("SubstationID", "", "", "Select * from " + TbName + " ORDER BY " + "SubstationID" + " ASC");
            }
            
            FilterProperyt.Add(Fe);
            dataGridView1.DataSource = AListSubstation;
            // Run again after rebinding so the header captions are set on the new source.
            SetGrid();
            
        }

        /// <summary>
        /// عملیات جستجوی پویا
        /// </summary>
        private void DoSearch()
        {
            if (this.FilterProperyt == null)
            {
                this.FilterProperyt = new List<FilterDescriptor>();
            }

            string filterString = this.lblSearch.Text;

            this.FilterProperyt.Clear();
            FilterDescriptor Fe;
            if (SortedFlage == 1)
            {

                // Filters the current list, so searches narrow cumulatively until btnReload. Ids
                // are matched as text, so "3" also finds 13 and 30. SubstationName must be
                // non-null on every row.
                var V = AListSubstation.AsEnumerable().Where(p =>
                    p.SubstationName.Contains(filterString) ||
                    p.SubstationID.ToString().Contains(filterString) 
                    ).ToList();

                AListSubstation = new Amin8BindingList<substation>(V);
                dataGridView1.DataSource = AListSubstation;
            }
            else
            {

                var V = AListSubstation.AsEnumerable().Where(p =>
                     p.SubstationName.Contains(filterString) ||
                     p.SubstationID.ToString().Contains(filterString)
                    ).ToList();

                AListSubstation = new Amin8BindingList<substation>(V);
                dataGridView1.DataSource = AListSubstation;
            }

            // The search descriptor replaces any sort descriptor, since the list was cleared
            // above.
            Fe = new FilterDescriptor(this.lblSearch.Name, filterString, "", "");
            this.FilterProperyt.Add(Fe);
        }

        #region Do Edit and Delete and Exit and Enter and Add
        /// <summary>
        /// عملیات ویرایش رکورد جاری
        /// </summary>
        private void DoEdit()
        {
        }

        /// <summary>
        /// عملیات بستن فرم جاری
        /// </summary>
        /// <param name="DResult"></param>
        private void DoExit(DialogResult DResult)
        {
        }

        /// <summary>
        /// عملیات حذف رکورد جاری
        /// </summary>
        private void DoDelete()
        {
        }

        /// <summary>
        /// عملیات افزودن ردیف جدید
        /// </summary>
        private void DoAdd()
        {
        }

        private void DoEnter()
        {
        }
        #endregion

        #region Define Key
        private void DefineKey()
        {            
            amin8BubbleBar1.SetShortKeys(this, dataGridView1);            
        }
        #endregion
        #endregion

        #region Designer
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
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.lblSearch = new UserControls.UCLabel();
            this.dataGridView1 = new NewAmin8DataGridView();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.SuspendLayout();

            this.amin8BubbleBar1.Dock = DockStyle.Top;
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += this.amin8BubbleBar1_ButtonClick;

            this.lblSearch.Dock = DockStyle.Top;
            this.lblSearch.Name = "lblSearch";

            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.Columns.Add(new DataGridViewTextBoxColumn { Name = "SubstationID", DataPropertyName = "SubstationID" });
            this.dataGridView1.Columns.Add(new DataGridViewTextBoxColumn { Name = "SubstationName", DataPropertyName = "SubstationName" });

            this.newAmin8GroupPanel1.Dock = DockStyle.Fill;
            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            this.newAmin8GroupPanel1.Controls.Add(this.dataGridView1);

            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.lblSearch);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "BrowseSubstation";
            this.Load += this.BrowseGroup_Load;
            this.Shown += this.BrowseGroup_Shown;
            this.ResumeLayout(false);
        }
        #endregion
    }
}
