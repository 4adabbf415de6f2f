/*
 * A form that lists viewTypeLevelAfloatInCreate rows in a grid, lets the user tick one or several
 * of them, and reports the ids of the ticked rows through ListCodeRowSelected. The constructor
 * builds the controls, shows the tick column only when MultiSelect is true, and registers the
 * grid's task. The Load handler then hooks the Enter key to the search and calls fetch, which
 * wraps the grid's binding list in an Amin8BindingList that uses filterMethod to build filters.
 * Toolbar buttons are routed by their Tag strings to print, select, unselect, finish, search and
 * exit actions. SelectAll, DoSelect and ListCodeRowSelected all read
 * BindingListViewTypeLevelAfloat, which fetch assigns during Load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Janus.Windows.GridEX;
using System.Linq;
using DataBaseControlers;
using System.Linq.Expressions;
using Utilities;
namespace Elsanex
{
    public class BrowseSelectTypeLevelAfloat : Amin8Form
    {
        private System.Windows.Forms.BindingSource ds;
        private NewAmin8DataGridView dataGridView1;
        private UserControls.NewUCGroupPanel gp;
        public UserControls.UCLabel lblSearch;
        private System.Windows.Forms.Panel panel1;
        private List<viewTypeLevelAfloatInCreate> listTypeLevelAfloat;
        private EnSelModeLevel selectAll;
        /// <summary>
        /// Built by fetch around the grid's own binding list, so a tick changed here is the same
        /// item the grid shows.
        /// </summary>
        private Amin8BindingList<viewTypeLevelAfloatInCreate> BindingListViewTypeLevelAfloat;
        /// <summary>
        /// Copied from the constructor argument. It sets whether the tick column is visible,
        /// whether DoSelectAll acts at all, and whether DoSelect finishes at once or ticks just the
        /// current row.
        /// </summary>
        private bool MultiSelect;

        private Amin8BubbleBar amin8BubbleBar1;
        private BubbleBarTab bubbleBarTab1;


        /// <summary>
        /// Walks the bound list on every read and returns, in list order, the id of each item whose
        /// IsSelected is true. For example, items with ids 4, 7 and 9, where only 7 and 9 are
        /// ticked, give [7, 9].
        /// </summary>
        public List<int> ListCodeRowSelected
        {
            get
            {
                List<int> lstcode = new List<int>();
                foreach (viewTypeLevelAfloatInCreate item in BindingListViewTypeLevelAfloat)
                {
                    if (item.IsSelected == true)
                        lstcode.Add(item.id);
                }
                return lstcode;
            }
        }
        private IContainer components;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }        base.Dispose(disposing);
        }

        /// <summary>
        /// The grid is read-only and has four fixed columns bound by DataPropertyName to
        /// IsSelected, id, astr_title and bstr_title. Any change to ds's list resets the row
        /// heights, and a double click on a cell calls DoEnd.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gp = new UserControls.NewUCGroupPanel();
            this.amin8BubbleBar1 = new Elsanex.Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab();
            this.ds = new System.Windows.Forms.BindingSource(this.components);
            this.dataGridView1 = new Elsanex.NewAmin8DataGridView();
            this.lblSearch = new UserControls.UCLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.gp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // gp
            // 
            this.gp.Controls.Add(this.amin8BubbleBar1);
            this.gp.Dock = System.Windows.Forms.DockStyle.Right;
            this.gp.FolderImageCellStyle.ForeColor = System.Drawing.Color.Black;
            this.gp.FolderImageCellStyle.Location = new System.Drawing.Point(0, 0);
            this.gp.FolderImageCellStyle.Padding = new System.Windows.Forms.Padding(5);
            this.gp.FolderImageCellStyle.Size = new System.Drawing.Size(200, 200);
            this.gp.Location = new System.Drawing.Point(703, 1);
            this.gp.Name = "gp";
            this.gp.Size = new System.Drawing.Size(210, 474);
            this.gp.TabIndex = 2;
            this.gp.Text = "نوار ابزار";
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.AccessibleDescription = "DotNetBar Bar (amin8BubbleBar1)";
            this.amin8BubbleBar1.AccessibleName = "DotNetBar Bar";
            this.amin8BubbleBar1.AccessibleRole = System.Windows.Forms.AccessibleRole.Outline;
            this.amin8BubbleBar1.Animated = false;
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8BubbleBar1.DockTabFont = new System.Drawing.Font("Tahoma", 10.25F, System.Drawing.FontStyle.Bold);
            this.amin8BubbleBar1.ItemAlignment = DevComponents.DotNetBar.eItemAlignment.Top;
            this.amin8BubbleBar1.LayoutType = DevComponents.DotNetBar.eLayoutType.TaskGroup;
            this.amin8BubbleBar1.Location = new System.Drawing.Point(0, 18);
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Stretch = true;
            this.amin8BubbleBar1.TabFont = new System.Drawing.Font("Tahoma", 10.25F, System.Drawing.FontStyle.Bold);
            this.amin8BubbleBar1.Tabs.AddRange(new DevComponents.DotNetBar.BubbleBarTab[] {
            this.bubbleBarTab1});
            this.amin8BubbleBar1.ThemeAware = true;
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Active = true;
            this.bubbleBarTab1.ItemSpacing = 15;
            this.bubbleBarTab1.Location = new System.Drawing.Point(1, 1);
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.bubbleBarTab1.Text = "یک مرحله";
            // 
            // ds
            // 
            this.ds.AllowNew = false;
            this.ds.ListChanged += (s, e) => this.dataGridView1_DataSourceChanged(s, e);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Silver;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.EnterAsTab = true;
            this.dataGridView1.Location = new System.Drawing.Point(1, 49);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView1.RowHeadersWidth = 15;
            this.dataGridView1.RowTemplate.Height = 45;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            new System.Windows.Forms.DataGridViewCheckBoxColumn { Name = "col_n", DataPropertyName = "IsSelected", HeaderText = "انتخاب", FillWeight = 20 },
            new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "col_id", DataPropertyName = "id", HeaderText = "کد", FillWeight = 20 },
            new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "col_astr_title", DataPropertyName = "astr_title", HeaderText = "عنوان", FillWeight = 80 },
            new System.Windows.Forms.DataGridViewTextBoxColumn { Name = "col_bstr_title", DataPropertyName = "bstr_title", HeaderText = "عنوان دوم", FillWeight = 80 }});
            this.dataGridView1.CellDoubleClick += (s, e) => this.DoEnd();
            // 
            // lblSearch
            // 
            this.lblSearch.backColorGroup = System.Drawing.Color.White;
            this.lblSearch.backColorIn = System.Drawing.Color.White;
            this.lblSearch.backColorInFocus = System.Drawing.Color.White;
            this.lblSearch.checkBorderColor = System.Drawing.Color.Black;
            this.lblSearch.colorFoucusGroup = System.Drawing.Color.Black;
            this.lblSearch.colorFoucusIn = System.Drawing.Color.Black;
            this.lblSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSearch.FontGroup = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSearch.FontIn = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSearch.labelHeight = 20;
            this.lblSearch.labelWidth = 100;
            this.lblSearch.Image = null;
            this.lblSearch.textMarginIn = new System.Windows.Forms.Padding(3);
            this.lblSearch.textTitle = "جستجو";
            // 
            // panel1
            // 
            this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel1.Location = new System.Drawing.Point(913, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(6, 474);
            this.panel1.TabIndex = 3;
            // 
            // BrowseSelectTypeLevelAfloat
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(920, 476);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.gp);
            this.Controls.Add(this.lblSearch);
            this.Location = new System.Drawing.Point(201, 180);
            this.Name = "BrowseSelectTypeLevelAfloat";
            this.Yekan = new System.Drawing.Font("Tahoma", 9.25F);
            this.MinimumSize = new System.Drawing.Size(920, 476);
            this.YekanBold = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.ariaBold = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.Load += new System.EventHandler(this.BrowseSelectTypeLevelAfloat_Load);
            this.gp.ResumeLayout(false);
            this.gp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #region Instance methods

        public BrowseSelectTypeLevelAfloat(EnSetrr pESetrr, user pCurrentUsers, List<ViewLevelAfloatHesabTitle> ListViewLevelAfloatHesabTitle, bool MultiSelect)
        {
            var GP = pESetrr;
            var CM = pCurrentUsers;
            // InitializeComponent runs first so the controls exist before fonts are applied across
            // this.Controls and before the col_n column is looked up by name.
            this.InitializeComponent();
            ConstructorStartDefine(GP, CM);
            this.EvenProperty();
            Utilities.Font_Forms.SetFontFormInControls(this.Controls, Yekan);
            this.Text = "لیست نوع سطوح آفلاین";
            this.MultiSelect = MultiSelect;
            if (MultiSelect)
                dataGridView1.Columns["col_n"].Visible = true;
            else
                dataGridView1.Columns["col_n"].Visible = false;
            // Releasing the mouse over the search label runs the same search that the Enter key
            // triggers once Load has hooked it.
            this.lblSearch.MouseUp += (s, e) => { this.DoSearch(); };
            SetGrid();
        }

        private void BrowseSelectTypeLevelAfloat_Load(Object sender, EventArgs e)
        {
            // The grid's container is hidden only when GetControlContainer finds one.
            if (UtilityElsanex.GetControlContainer(dataGridView1) != null)
                UtilityElsanex.GetControlContainer(dataGridView1).Visible = false;
            this.DoChangeTask(dataGridView1);
            var task = dataGridView1.GetTask();
            if (task != null)
            {
                // The Enter handler is attached only when the grid has a task after DoChangeTask.
                task.EvEnterKeyPress += () => { DoSearch(); };
            }
            this.lblSearch.Focus();
            // Data is loaded last, after the task and the search hooks are in place.
            fetch();
        }

        private void BrowseSelectTypeLevelAfloat_Shown(Object sender, EventArgs e)
        {
        }
        private void DoEnter()
        {
        }
        private void dataGridView1_DataSourceChanged(Object sender, EventArgs e)
        {
            // Each row is set back to the template height of 45 whenever the list changes, so
            // rebound or newly added rows keep the same height as the rest.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
                dataGridView1.Rows[i].Height = 45;
        }
        private void fetch()
        {
            var listFromGrid = this.dataGridView1.GetBindingList<viewTypeLevelAfloatInCreate>(null, null);

            BindingListViewTypeLevelAfloat = new Amin8BindingList<viewTypeLevelAfloatInCreate>(listFromGrid);
            // Gives the list a way to turn a property name and search text into a predicate.
            BindingListViewTypeLevelAfloat.filterMethod = filterMethod;
            BindingListViewTypeLevelAfloat.calcMethod = new Action<List<GridEXColumn>>((List<GridEXColumn> columns) =>
            {
            });
            this.fetchDg<viewTypeLevelAfloatInCreate>(this.dataGridView1, BindingListViewTypeLevelAfloat);
        }

        public Expression<Func<viewTypeLevelAfloatInCreate, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            // Null text becomes empty, and an empty Contains matches every row, so a null search
            // shows everything.
            if (filterString == null)
                filterString = "";
            switch (propertyName)
            {
                case "filterColsVTLAIC":
                    // The id is compared as text, so "12" matches ids 12 and 112 as well as any
                    // row whose title contains "12". The filterOperand argument is not used.
                    return (v) => v.id.ToString().Contains(filterString) || v.bstr_title.Contains(filterString) || v.astr_title.Contains(filterString) ;

                default:
                    // Any other property name throws, so a new searchable column needs its own
                    // case here.
                    throw new Exception("Search Expression Not Defined:" + propertyName);
            }
        }


        private void SetGrid()
        {
            dataGridView1.RegisterTask(this.task, GridConfigurationLocations.LocalXML);
            // Turning off auto-generation keeps the grid to the four columns set up in
            // InitializeComponent instead of one column per property.
            dataGridView1.AutoGenerateColumns = false;
        }
        public EnSelModeLevel SelectAll
        {
            get { return selectAll; }
            set
            {
                // InFilter ticks the items that the list's current filter accepts and unticks the
                // rest, and NotInFilter does the reverse. The filter is compiled again for each
                // item, and EndEdit and DoNotify run once per item inside the loop.
                foreach (viewTypeLevelAfloatInCreate item in BindingListViewTypeLevelAfloat)
                {
                    if (value == EnSelModeLevel.None)
                        item.IsSelected = false;
                    else if (value == EnSelModeLevel.All)
                        item.IsSelected = true;
                    else if (value == EnSelModeLevel.InFilter)
                        item.IsSelected = BindingListViewTypeLevelAfloat.anVMember.currentFilterMethod.Compile().Invoke(item) ? item.IsSelected = true : item.IsSelected = false;
                    else if (value == EnSelModeLevel.NotInFilter)
                        item.IsSelected = BindingListViewTypeLevelAfloat.anVMember.currentFilterMethod.Compile().Invoke(item) ? item.IsSelected = false : item.IsSelected = true;
                    BindingListViewTypeLevelAfloat.EndEdit();
                    this.DoNotify(false);
                }
            }
        }

        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            BubbleButton Bb = (BubbleButton)sender;
            // Tags that match none of the cases do nothing.
            switch (Bb.Tag.ToString())
            {
                case "0_0":
                    this.DoPrint(true);
                    break;
                case "0_1":
                    this.DoPrint(false);
                    break;
                case "1":
                    this.DoEnd();
                    break;
                case "2":
                    this.DoUnSelectAll();
                    break;
                case "3":
                    this.DoSelectAll();
                    break;
                case "4":
                    this.DoSelect();
                    break;
                case "5":
                    this.DoHome();
                    break;
                case "6":
                    this.DoSort();
                    break;
                case "7":
                    this.DoSearch();
                    break;
                case "8":
                    this.DoExit();
                    break;
            }
        }
        private void DoPrint(bool Preview)
        {
            // The form is disabled and shows a wait cursor while printing. The finally block
            // restores both even if PrintGrid throws.
            try
            {
                this.Cursor = Cursors.WaitCursor;
                this.Enabled = false;
                PrintGrid(dataGridView1, this.Text, Preview);
            }
            finally
            {
                this.Enabled = true;
                this.Cursor = Cursors.Default;
            }
        }
        private void DoEnd()
        {
            this.dataGridView1.DoEnd();
        }
        private void DoUnSelectAll()
        {
            SelectAll = EnSelModeLevel.None;
        }
        private void DoSelectAll()
        {
            // Select-all is ignored in single-select mode, while DoUnSelectAll clears ticks in
            // either mode.
            if (!MultiSelect)
                return;
            SelectAll = EnSelModeLevel.All;
        }
        private void DoSelect()
        {
            if (MultiSelect)
                this.DoEnd();
            else
            {
                // When the current row has no bound item, the items to untick come from the grid's
                // DataSource cast to a List. Otherwise they come from GetSource for the current
                // row index. The current row's item is then ticked.
                foreach (viewTypeLevelAfloatInCreate item in dataGridView1.CurrentRow.DataBoundItem as viewTypeLevelAfloatInCreate ==  null ?
                    (this.dataGridView1.DataSource as List<viewTypeLevelAfloatInCreate>) :
                    dataGridView1.GetSource<viewTypeLevelAfloatInCreate>(false, dataGridView1.CurrentRow.Index).ToList())
                    item.IsSelected = false;
                ((viewTypeLevelAfloatInCreate)(dataGridView1.CurrentRow.DataBoundItem)).IsSelected = true;
                // EndEdit is called before Refresh so the grid redraws the tick states that were
                // just changed.
                this.BindingListViewTypeLevelAfloat.EndEdit();
                this.dataGridView1.Refresh();
                this.DoNotify(false);
            }
        }
        private void DoHome()
        {
        }
        private void DoSort()
        {
        }
        private void DoSearch()
        {
            // In multi-select mode, the search matches ticked and unticked rows alike.
            if (MultiSelect)
                this.lblSearch.MakeSearch<viewTypeLevelAfloatInCreate>(c => c.filterColsVTLAIC(searchFullName), dataGridView1);
            else
                this.lblSearch.MakeSearch<viewTypeLevelAfloatInCreate>(c => c.filterColsVTLAIC(searchFullName), dataGridView1);
        }
        private void DoExit()
        {
            // Closing goes through CancelForm rather than DoEnd, so the form is left as a cancel,
            // not as a finished selection.
            this.CancelForm();
        }
        private void DefineKey()
        {
            // Only sets the isChangeRowSelect flag.
            isChangeRowSelect = true;
        }


        #endregion Instance methods
    }
}
