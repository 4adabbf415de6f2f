/*
 * Shows the rows of the viewSMSTemplate view in a grid bound through bndSMSTemplate and lets the
 * user pick one or several of them. The constructor sets up the data context, keys and grid
 * columns, then calls Fetch to load rows. Bubble bar clicks are routed by button name to the Do*
 * handlers. In SelectMulti state a checkbox column is shown, and DoEdit gathers the checked rows,
 * or the current row when none are checked, into LstSelected and closes with OK so the caller can
 * read them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utilities;
using DataBaseControlers;
using System.Linq.Expressions;
using System.Data.Linq.SqlClient;
using UserControls;
using DevComponents.DotNetBar;
namespace Elsanex
{
    /// <summary>
    /// Main
    /// </summary>
    public class BrowseSMSTemplate : Fennotro8Form
    {
        #region Define Component

        /// <summary>
        /// Owns the designer components created with it, such as the bubble bar tab and the binding
        /// source, so Dispose can release them together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private UserControls.NewUCGroupPanel grpAll;
        private NewFennotro8DataGridView grdSMSTemplate;
        public UserControls.UCLabel lblSearch;
        private Fennotro8BubbleBar fennotro8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        /// <summary>
        /// Sits between the query and the grid: Fetch sets its DataSource, DoHome and DoEnd move
        /// its position, and DoEdit reads its Current item.
        /// </summary>
        private System.Windows.Forms.BindingSource bndSMSTemplate;
        /// <summary>
        /// Designer instances of the column descriptions; SetGrid replaces all four with configured
        /// ones before it builds the grid columns.
        /// </summary>
        private Utilities.ClsColumnProperties ColTemplate_ID;
        private Utilities.ClsColumnProperties ColMmultiMode;
        private Utilities.ClsColumnProperties ColTemplate_Name;
        private Utilities.ClsColumnProperties ColTemplate_Text;
        /// <summary>
        /// When set, DoEnter copies its Template_Name into lblSearch.
        /// </summary>
        private viewSMSTemplate VSMSTemplate;
        /// <summary>
        /// Either the caller's context or one built from the shared connection string; it is handed
        /// to the base as TblDB, and Fetch replaces this field with a new instance on each run.
        /// </summary>
        private LinqDataBaseDataContext db;
        /// <summary>
        /// Null until DoEdit fills it with the chosen templates, just before the form closes with
        /// OK.
        /// </summary>
        private List<viewSMSTemplate> lstSelected;

        #endregion Define Component

        #region Designer

        /// <summary>
        /// Dispose
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// InitializeComponent
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpAll = new UserControls.NewUCGroupPanel();
            this.grdSMSTemplate = new NewFennotro8DataGridView();
            this.lblSearch = new UserControls.UCLabel();
            this.fennotro8BubbleBar1 = new Fennotro8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.bndSMSTemplate = new System.Windows.Forms.BindingSource(this.components);
            this.ColTemplate_ID = new Utilities.ClsColumnProperties();
            this.ColMmultiMode = new Utilities.ClsColumnProperties();
            this.ColTemplate_Name = new Utilities.ClsColumnProperties();
            this.ColTemplate_Text = new Utilities.ClsColumnProperties();
            this.grpAll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bndSMSTemplate)).BeginInit();
            this.SuspendLayout();
            // 
            // grpAll
            // 
            this.grpAll.Controls.Add(this.grdSMSTemplate);
            this.grpAll.Controls.Add(this.lblSearch);
            this.grpAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpAll.Name = "grpAll";
            // 
            // grdSMSTemplate
            // 
            this.grdSMSTemplate.DataSource = this.bndSMSTemplate;
            this.grdSMSTemplate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdSMSTemplate.Name = "grdSMSTemplate";
            // 
            // lblSearch
            // 
            this.lblSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(600, 21);
            // 
            // fennotro8BubbleBar1
            // 
            this.fennotro8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.fennotro8BubbleBar1.Name = "fennotro8BubbleBar1";
            this.fennotro8BubbleBar1.Size = new System.Drawing.Size(600, 50);
            this.fennotro8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.fennotro8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.fennotro8BubbleBar1_ButtonClick);
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            // 
            // ColTemplate_ID
            // 
            this.ColTemplate_ID.Visible = false;
            // 
            // BrowseSMSTemplate
            // 
            this.ClientSize = new System.Drawing.Size(600, 400);
            this.Controls.Add(this.grpAll);
            this.Controls.Add(this.fennotro8BubbleBar1);
            this.Name = "BrowseSMSTemplate";
            ((System.ComponentModel.ISupportInitialize)(this.bndSMSTemplate)).EndInit();
            this.grpAll.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Properties
        /// <summary>
        /// Read by the caller after the dialog returns OK; it then holds the checked rows' items,
        /// or a single entry for the current row.
        /// </summary>
        public List<viewSMSTemplate> LstSelected
        {
            get { return lstSelected; }
            set { lstSelected = value; }
        }
        #endregion
        #region Constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public BrowseSMSTemplate(Utilities.EnSetrr pESetrr, DataBaseControlers.user PCurrentUser, Utilities.FormState pFormState, LinqDataBaseDataContext pdb = null)
        {
            // InitializeComponent must run first because every later step sets properties on the
            // controls it creates; the grid columns are built before Fetch binds rows into them.
            InitializeComponent();
            SmallIcon = !(this.ScreenDesign.IsBigScreen);
            CurrentUser = PCurrentUser;
            ErpSetrrState = pESetrr;
            FormState = pFormState;
            db = (pdb == null) ? new LinqDataBaseDataContext(LinqDataBaseDataContext.ConnectionString) : pdb;
            TblDB = db;
            SetRunnerAccess();
            // The base key setup runs before this form's DefineKey, so the Enter and Escape
            // settings here are applied last.
            base.DefineKey();
            DefineKey();
            SetGrid();
            Fetch();
        }
        #endregion
        #region Normal Methods

        /// <summary>
        /// DefineKey
        /// </summary>
        private void DefineKey()
        {
            objKey.Ent.Key = Keys.Enter;
            objKey.Ent.IsMustIgnore = false;
            objKey.CancelKeyInfo.Key = Keys.Escape;
        }





        /// <summary>
        /// DoExit
        /// </summary>
        private void DoExit()
        {
            // Leaving takes the cancel path, which frees form resources and then sets DialogResult
            // to Cancel.
            btnCancel_Click(null, null);
        }


        #endregion

        #region Methods
        /// <summary>
        /// filterMethod
        /// </summary>
        public Expression<Func<viewSMSTemplate, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            // The predicate defaults to p => true. Only when the search text is non-empty and
            // propertyName equals the bubble bar search item's Name does it become
            // p.Template_Name.Contains(text) || p.Template_Text.Contains(text). Example: with
            // filterString "abc" and the search item's name, rows whose name or text contains abc
            // match; with any other propertyName every row is kept.
            var data = Expression.Parameter(typeof(viewSMSTemplate), @"p");
            Expression modeCondition = Expression.Constant(true);
            if (filterString != @"" && propertyName == this.fennotro8BubbleBar1.SearchItem.Name)
            {                      
                var pName1 = Expression.Property(data, typeof(viewSMSTemplate).GetProperty(@"Template_Name"));
                var pName2 = Expression.Property(data, typeof(viewSMSTemplate).GetProperty(@"Template_Text"));
                // Built as an expression tree, so LINQ to SQL can turn the Contains calls into SQL
                // instead of calling them in memory.
                Expression method1 = Expression.Call(pName1, typeof(String).GetMethod(@"Contains", new[] { typeof(string) }), Expression.Constant(filterString));;
                Expression method2 = Expression.Call(pName2, typeof(String).GetMethod(@"Contains", new[] { typeof(string) }), Expression.Constant(filterString)); ;
                modeCondition = Expression.OrElse(method1, method2);
            }
            return Expression.Lambda<Func<viewSMSTemplate, bool>>(modeCondition, data);
        
        }
        #endregion

        #region Events

        #region Button Events
        /// <summary>
        /// btnCancel_Click
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Resources are freed first, because setting DialogResult on a modal form closes it.
            FreeFormResources();
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            
        }
        #endregion

        #region fennotro8BubbleBar1

        /// <summary>
        /// fennotro8BubbleBar1_ButtonClick
        /// </summary>
        private void fennotro8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            // Dispatches on the clicked button's Name; a name with no case is ignored.
            switch (e.Button.Name)
            {
                case "btnGridSetting":
                    DoGridSetting();
                    break;
                case "btnExportToWord":
                    DoExportToWord();
                    break;
                case "btnExportToExcel":
                    DoExportToExcel();
                    break;
                case "btnHome":
                    DoHome();
                    break;
                case "btnEnd":
                    DoEnd();
                    break;
                case "btnAdd":
                    DoAdd();
                    break;
                case "btnEdit":
                    DoEdit();
                    break;
                case "btnDelete":
                    DoDelete();
                    break;
                case "btnSort":
                    DoSort();
                    break;
                case "btnSearch":
                    DoSearch();
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// DoExportToWord
        /// </summary>
        private void DoExportToWord()
        {
            // Each grid command refuses an empty grid with a GridEmpty message, because exporting
            // or moving with no rows has nothing to act on.
            if (grdSMSTemplate.RowCount == 0)
            {
                ShowMessageBox(EnMessageInfo.GridEmpty);
                return;
            }
            grdSMSTemplate.ExportToWord();
        }

        /// <summary>
        /// DoExportToExcel
        /// </summary>
        private void DoExportToExcel()
        {
            if (grdSMSTemplate.RowCount == 0)
            {
                ShowMessageBox(EnMessageInfo.GridEmpty);
                return;
            }
            grdSMSTemplate.ExportToExcel();
        }

        /// <summary>
        /// DoHome
        /// </summary>
        private void DoHome()
        {
            if (grdSMSTemplate.RowCount == 0)
            {
                ShowMessageBox(EnMessageInfo.GridEmpty);
                return;
            }
            this.bndSMSTemplate.MoveFirst();
            
        }

        /// <summary>
        /// DoEnd
        /// </summary>
        private void DoEnd()
        {
            if (grdSMSTemplate.RowCount == 0)
            {
                ShowMessageBox(EnMessageInfo.GridEmpty);
                return;
            }
            this.bndSMSTemplate.MoveLast();
           
        }

        /// <summary>
        /// DoAdd
        /// </summary>
        private void DoAdd()
        {
        }

        /// <summary>
        /// DoEdit
        /// </summary>
        private void DoEdit()
        {
            if (grdSMSTemplate.RowCount == 0)
            {
                ShowMessageBox(EnMessageInfo.GridEmpty);
                return;
            }
            
            // A fresh list on each call, so an earlier selection never carries over.
            lstSelected = new List<viewSMSTemplate>();

            // Checked rows take precedence: if any row is checked, every checked row's bound item
            // is returned and the current row is ignored. Example: with rows 2 and 5 checked and
            // row 7 current, LstSelected gets the templates of rows 2 and 5.
            if (grdSMSTemplate.GetCheckedRows().Count > 0)
            {
                for (int i = 0; i < grdSMSTemplate.GetCheckedRows().Count; i++)
                {
                   
                   lstSelected.Add((viewSMSTemplate)grdSMSTemplate.GetCheckedRows()[i].DataBoundItem);
                  
                }
                FreeFormResources();
                DialogResult = DialogResult.OK;
            }
            else
            {
                 // The empty grid was rejected above, so the binding source has rows here.
                 lstSelected.Add((viewSMSTemplate)bndSMSTemplate.Current);
                FreeFormResources();
                DialogResult = DialogResult.OK;            
            }          
           
        }

        /// <summary>
        /// DoDelete
        /// </summary>
        private void DoDelete()
        {
            if (grdSMSTemplate.RowCount == 0)
            {
                ShowMessageBox(EnMessageInfo.GridEmpty);
                return;
            }
           
        }

        /// <summary>
        /// DoSort
        /// </summary>
        private void DoSort()
        {
            grdSMSTemplate.SortGrid();
        }

        /// <summary>
        /// DoSearch
        /// </summary>
        private void DoSearch()
        {
            // Search reruns Fetch, which reloads the view and restores the row position.
            Fetch();
        }
        #endregion
        #endregion
        // Moved from BrowseSMSTemplate.Copy.cs, which stays out of the build: the fuller copies of these members.
        private void DoEnter()
        {
            // On re-entry the keys are reset, OrderByColumnIndex is set to -1 and the rows are
            // reloaded; the label then shows the held template's name if one is set.
            this.DefineKey();
            this.OrderByColumnIndex = -1;
            this.Fetch();
            if (this.VSMSTemplate != null)
                this.lblSearch.Text = this.VSMSTemplate.Template_Name;
        }
        private void SetGrid()
        {
            // Base grid properties are applied first. The gridSetting flags below then turn off
            // the selector, editing and column auto-generation, so only the four columns added
            // here appear.
            SetGridProperties();
            this.ColTemplate_ID = new ClsColumnProperties("Template_Id") { ColumnHidden = true };
            this.ColTemplate_Name = new ClsColumnProperties("Template_Name") { HeaderText = "عنوان الگوی پیامک" };
            this.ColTemplate_Text = new ClsColumnProperties("Template_Text") { HeaderText = "متن الگوی پیامک" };
            // Named after the form state, for example col_SelectMulti, and headed with the state
            // name. It is shown only in SelectMulti; states with no case keep the default
            // ColumnHidden.
            this.ColMmultiMode = new ClsColumnProperties() { ColumnName = "col_" + FormState, HeaderText = this.FormState.ToString(), CellType = ColType.CheckBox };
            switch (this.FormState)
            {
                case Utilities.FormState.Browse:
                    this.ColMmultiMode.ColumnHidden = true;
                    break;
                case Utilities.FormState.SelectOne:
                    this.ColMmultiMode.ColumnHidden = true;
                    break;
                case Utilities.FormState.SelectMulti:
                    this.ColMmultiMode.ColumnHidden = false;
                    break;
            }

            this.gridSetting.ShowSelector = false;
            this.gridSetting.AllowEditing = false;
            this.gridSetting.AutoGenerateColumns = false;

            // Clearing first keeps a second call from duplicating columns. The order of the Add
            // calls fixes the indexes used below: 0 is the ID, 1 the name, 2 the text and 3 the
            // checkbox.
            this.grdSMSTemplate.Columns.Clear();
            this.grdSMSTemplate.Data = this.bndSMSTemplate;
            this.grdSMSTemplate.Columns.Add(this.ColTemplate_ID.SetGridColumnProperty());
            this.grdSMSTemplate.Columns.Add(this.ColTemplate_Name.SetGridColumnProperty());
            this.grdSMSTemplate.Columns.Add(this.ColTemplate_Text.SetGridColumnProperty());
            this.grdSMSTemplate.Columns.Add(this.ColMmultiMode.SetGridColumnProperty());
            this.grdSMSTemplate.ItemCount = 10;

            
            // Index 0 is the hidden ID column; it and the checkbox column at index 3 get the
            // control background.
            this.grdSMSTemplate.RootTable.Columns[0].BackColor = SystemColors.Control;
            this.grdSMSTemplate.RootTable.Columns[0].FormatStyle.BackColor = SystemColors.Control;
            this.grdSMSTemplate.RootTable.Columns[0].CellStyle.BackColor = SystemColors.Control;

           
            this.grdSMSTemplate.RootTable.Columns[3].FormatStyle.BackColor = SystemColors.Control;
            this.grdSMSTemplate.RootTable.Columns[3].CellStyle.BackColor = SystemColors.Control;

            // In SelectMulti, column 1, the name column, is made editable and highlighted.
            if (this.FormState == FormState.SelectMulti)
            {
                this.grdSMSTemplate.RootTable.Columns[1].ReadOnly = false;
                this.grdSMSTemplate.RootTable.Columns[1].BackColor = Color.AntiqueWhite;
                this.grdSMSTemplate.RootTable.Columns[1].FormatStyle.BackColor = Color.AntiqueWhite;
                this.grdSMSTemplate.RootTable.Columns[1].CellStyle.BackColor = Color.AntiqueWhite;
            }

        }
        private void Fetch()
        {
            // The current row index is saved before rebinding so the cursor can return near it
            // afterwards.
            int rowid = 0;

            if (this.grdSMSTemplate.CurrentRow != null)
                rowid = this.grdSMSTemplate.CurrentRow.Index;

            this.db = new LinqDataBaseDataContext();
            
            // Every row gets the same key, so this sort changes neither which rows are returned
            // nor their order.
            var query = db.viewSMSTemplate.OrderBy(Enredis => false);

            // Assigning the query makes the binding source enumerate it, so the rows are read from
            // the database here.
            this.bndSMSTemplate.DataSource = query;
            

            // Example: if the cursor was on row 8 and the reload returns 5 rows, rowid is clamped
            // to 4. A saved index of 0, or no current row at all, takes the else branch and
            // selects row 0.
            if (rowid > 0)
            {
                if (rowid >= this.bndSMSTemplate.Count)
                    rowid = this.bndSMSTemplate.Count - 1;
                this.grdSMSTemplate.CurrentRow = this.grdSMSTemplate.GetRow(new ColumnActionEventArgs(rowid));

                this.grdSMSTemplate.Row = rowid;
            }
            else
            {
                this.grdSMSTemplate.CurrentRow = this.grdSMSTemplate.GetRow(new ColumnActionEventArgs(0));
                this.grdSMSTemplate.Row = 0;
            }
            
        }
        private void DoGridSetting()
        {
            // Builds the options offered by the grid setting window, from None through Print, and
            // opens it on this grid for the current user.
            List<Amin8GridSetting> list = new List<Amin8GridSetting>();
            list.Add(Amin8GridSetting.None);
            list.Add(Amin8GridSetting.Excel);
            list.Add(Amin8GridSetting.Html);
            list.Add(Amin8GridSetting.Word);
            list.Add(Amin8GridSetting.SelectColumns);
            list.Add(Amin8GridSetting.SetColumnsWidthSize);
            list.Add(Amin8GridSetting.Print);
            NewAmin8GridSetting GridSetting = new NewAmin8GridSetting(this.CurrentUser, this.grdSMSTemplate, list);
            GridSetting.Show();
        }
    }
}
