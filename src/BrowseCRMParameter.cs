/*
 * A Windows Forms browser that lists CRM parameter rows from the viewCRMParameters view in a grid,
 * optionally limited to a set of template IDs. The constructor builds the grid columns and
 * registers the toolbar keys, while the query itself waits until the form is shown. Fetch fills
 * the binding source that the grid is bound to. The bubble-bar click handler then dispatches, by
 * button name, to small helpers for export, sorting, searching and moving to the first or last
 * row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Linq.Expressions;
using Utilities;
using DataBaseControlers;
using DevComponents.DotNetBar;
using Elsanex.Properties;

namespace Elsanex
{
    public partial class BrowseCRMParameter : Amin8Form
    {
        #region Constructors
        /// <summary>
        /// The caller may pass its own data context so that this window shares it; when none is
        /// given, a new one is opened on LinqDataBaseDataContext.ConnectionString.
        /// </summary>
        public BrowseCRMParameter(FormState PFormState, EnSetrr pESetrr, user PCurrentUser, List<int> plstTemplateIDs = null, LinqDataBaseDataContext pdb = null)
        {
            // Must run first: every line below uses the grid and column objects that
            // InitializeComponent creates.
            InitializeComponent();
            grdCRMParameter.CurrentUser = PCurrentUser;
            if (pdb == null)
                db = new DataBaseControlers.LinqDataBaseDataContext(LinqDataBaseDataContext.ConnectionString);
            else
                db = pdb;
            // A null list means no filter, so Fetch loads every row of the view.
            lstTemplateIDs = plstTemplateIDs;
            // Loading waits until the form is first displayed, so building the window does not hit
            // the database.
            Shown += (s, e) => Fetch();
            DefineKey();

            //Set Language
            grpAll.GroupTitle = Language._("");
            grdCRMParameter.LanguageFa = ClsLanguage.English;
            grdCRMParameter.ContextMenu = grdCRMParameter.contMnuFinancial;
            grdCRMParameter.BuildMenu();
            // The third argument is the property name the column binds to (radif, ParameterName,
            // strType, TemplateName), and the 1 to 4 after the style set the column order.
            ColProRadif.AddColumn(grdCRMParameter, "", "radif", "ردیف", 50, Infragistics.Win.UltraWinGrid.HAlign.Center, Infragistics.Win.UltraWinGrid.UltraGridColumn.UltraGridColumnStyle.Edit, 1, DataBaseControlers.viewCRMParameter.EnTypeFeild.all, false);
            ColProParametername.AddColumn(grdCRMParameter, "", "ParameterName", "عنوان پارامتر", 150, Infragistics.Win.UltraWinGrid.HAlign.Center, Infragistics.Win.UltraWinGrid.UltraGridColumn.UltraGridColumnStyle.Edit, 2, DataBaseControlers.viewCRMParameter.EnTypeFeild.all, false);
            ColProParameterType.AddColumn(grdCRMParameter, "نوع داده", "strType", "نوع داده", 150, Infragistics.Win.UltraWinGrid.HAlign.Center, Infragistics.Win.UltraWinGrid.UltraGridColumn.UltraGridColumnStyle.Edit, 3, DataBaseControlers.viewCRMParameter.EnTypeFeild.all, false);
            ColProTemplateName.AddColumn(grdCRMParameter, "عنوان الگو", "TemplateName", "عنوان الگو", 150, Infragistics.Win.UltraWinGrid.HAlign.Center, Infragistics.Win.UltraWinGrid.UltraGridColumn.UltraGridColumnStyle.Edit, 4, DataBaseControlers.viewCRMParameter.EnTypeFeild.all, false);
        }

        #endregion

        #region Designer
        /// <summary>
        /// components owns the items built with it in InitializeComponent, such as bndCRMParameter
        /// and bubbleBarTab1, so disposing it releases them.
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
        /// grpAll (Dock Fill) is added before the bubble bar (Dock Top); WinForms docks the
        /// last-added control first, so the bar takes the top strip and the group fills what is
        /// left.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpAll = new UserControls.NewUCGroupPanel();
            this.grdCRMParameter = new NewAmin8DataGridView();
            this.lblSearch = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.bndCRMParameter = new System.Windows.Forms.BindingSource(this.components);
            this.ColProRadif = new Utilities.ClsColumnProperties();
            this.ColProParametername = new Utilities.ClsColumnProperties();
            this.ColProParameterType = new Utilities.ClsColumnProperties();
            this.ColProTemplateName = new Utilities.ClsColumnProperties();
            ((System.ComponentModel.ISupportInitialize)(this.bndCRMParameter)).BeginInit();
            this.SuspendLayout();
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            // 
            // lblSearch
            // 
            this.lblSearch.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblSearch.Name = "lblSearch";
            // 
            // grdCRMParameter
            // 
            this.grdCRMParameter.DataSource = this.bndCRMParameter;
            this.grdCRMParameter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdCRMParameter.Name = "grdCRMParameter";
            // 
            // grpAll
            // 
            this.grpAll.Controls.Add(this.grdCRMParameter);
            this.grpAll.Controls.Add(this.lblSearch);
            this.grpAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpAll.Name = "grpAll";
            // 
            // BrowseCRMParameter
            // 
            this.Controls.Add(this.grpAll);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "BrowseCRMParameter";
            ((System.ComponentModel.ISupportInitialize)(this.bndCRMParameter)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region Methods
        private void DefineKey()
        {
            // the bar's buttons, by the names its click handler reads
            MyButton.Add("btnSearch", "Search", "جستجو", Keys.F3);
            MyButton.Add("btnSort", "Sort", "مرتب سازی", Keys.F6);
            MyButton.Add("btnWord", "Word", "خروجی ورد", Keys.F7);
            MyButton.Add("btnExcel", "Excel", "خروجی اکسل", Keys.F8);
            MyButton.Add("btnSetting", "Setting", "تنظیم ستون ها", Keys.F9);
        }

        private void DoEnter()
        {
            btnSelect.Value = true;
        }

        private void DoExit()
        {
            btnCancel_Click(null, null);
        }

        private void SetGrid()
        {
            grdCRMParameter.ColumnsSetting(bndCRMParameter);
        }

        /// <summary>
        /// ToList runs the query at once, so the grid shows a snapshot; later database changes
        /// appear only when Fetch runs again. With lstTemplateIDs {3, 5}, only rows whose
        /// TemplateID is 3 or 5 are kept.
        /// </summary>
        private void Fetch()
        {
            if (lstTemplateIDs == null)
                bndCRMParameter.DataSource = db.viewCRMParameters.ToList();
            else
                bndCRMParameter.DataSource = db.viewCRMParameters.Where(t => lstTemplateIDs.Contains(t.TemplateID)).ToList();
            // Column settings are applied after the data source is set, so they act on the columns
            // of the newly bound rows.
            SetGrid();
        }

        /// <summary>
        /// The result depends only on filterString: with "Rate", a row is kept when its
        /// ParameterName contains "Rate", whatever propertyName or filterOperand hold.
        /// </summary>
        public Expression<Func<viewCRMParameter, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            return (viewCRMParameter) => (
            (viewCRMParameter.ParameterName.Contains(filterString)));
        }
        #endregion

        #region Events
        /// <summary>
        /// The form is hidden, not closed, so the caller can still read FormResult and LstSelected
        /// afterwards.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            FormResult kntRes = FormResult.Ok;
            FormResult = kntRes;
            this.Hide();
        }

        /// <summary>
        /// The match is on the exact Name string, so a button added under another name is ignored,
        /// and a name with no branch does nothing.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            if (e.Button.Name == "btnSetting")
            {
                DoGridSetting();
            }

            else if (e.Button.Name == "btnWord")
            {
                DoExportToWord();
            }

            else if (e.Button.Name == "btnExcel")
            {
                DoExportToExcel();
            }

            else if (e.Button.Name == "btnHome")
            {
                DoHome();
            }

            else if (e.Button.Name == "btnEnd")
            {
                DoEnd();
            }

            else if (e.Button.Name == "btnSort")
            {
                DoSort();
            }

            else if (e.Button.Name == "btnSearch")
            {
                DoSearch();
            }

        }

        private void DoGridSetting()
        {
            grdCRMParameter.GridSetting();
        }

        private void DoExportToWord()
        {
            // ExportFormat is set on every call before Export, so the Word and Excel buttons share
            // one export path and differ only in format.
            grdCRMParameter.ExportFormat = FileFormat.Word;
            grdCRMParameter.Export();
        }

        private void DoExportToExcel()
        {
            grdCRMParameter.ExportFormat = FileFormat.Excel;
            grdCRMParameter.Export();
        }

        private void DoHome()
        {
            // The grid is bound to bndCRMParameter, so moving the binding source's position also
            // moves the grid's current row.
            bndCRMParameter.MoveFirst();
        }

        private void DoEnd()
        {
            bndCRMParameter.MoveLast();
        }

        private void DoSort()
        {
            grdCRMParameter.ColumnSort();
        }

        private void DoSearch()
        {
            grdCRMParameter.ColumnSearch(false);
        }


        #endregion

        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel grpAll;
        private NewAmin8DataGridView grdCRMParameter;
        public UserControls.UCLabel lblSearch;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private System.Windows.Forms.BindingSource bndCRMParameter;
        private Utilities.ClsColumnProperties ColProRadif;
        private Utilities.ClsColumnProperties ColProParametername;
        private Utilities.ClsColumnProperties ColProParameterType;
        private Utilities.ClsColumnProperties ColProTemplateName;
        private DataBaseControlers.viewCRMParameter VCRMBasketParameter;
        /// <summary>
        /// This context is either the one passed in by the caller, and so shared with it, or a new
        /// one opened in the constructor.
        /// </summary>
        private DataBaseControlers.LinqDataBaseDataContext db;
        private System.Collections.Generic.List<int> lstTemplateIDs;
        private System.Collections.Generic.List<viewCRMParameter> lstSelected;

        /// <summary>
        /// Public so that code holding this form can read or assign the selected rows.
        /// </summary>
        public List<viewCRMParameter> LstSelected
        {
            get { return lstSelected; }
            set { lstSelected = value; }
        }
    }
}
