/*
 * Shows SMS templates in a grid, with a bubble bar at the bottom whose button names route to grid
 * settings, Word and Excel export, and first-row and last-row moves. filterMethod builds search
 * predicates that compare one named property of each template row, as text, to the typed filter.
 * lstSelected holds the chosen templates and is exposed through LstSelected. The constructor
 * builds the controls first, then applies the form state and the grid settings, then keeps the
 * given data context.
 */
#region Using
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using DataBaseControlers;
using UserControls;
using Utilities;
using DevComponents.DotNetBar;

#endregion
namespace Elsanex
{
    /// <summary>
    /// Grid browser for SMS templates, with grid settings, Excel and Word export, and first/last
    /// row navigation from the bubble bar.
    /// </summary>
    public class BrowseSMSTemplate : Amin8Form
    {
        #region Controls
        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel grpAll;
        private NewAmin8DataGridView grdSMSTemplate;
        public UserControls.UCLabel lblSearch;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private System.Windows.Forms.BindingSource bndSMSTemplate;
        #endregion

        #region Class Members

        #region ClmnDgProp
        private Utilities.ClsColumnProperties ColTemplate_ID;
        private Utilities.ClsColumnProperties ColMmultiMode;
        private Utilities.ClsColumnProperties ColTemplate_Name;
        private Utilities.ClsColumnProperties ColTemplate_Text;
        private viewSMSTemplate VSMSTemplate;
        private LinqDataBaseDataContext db;
        /// <summary>
        /// Starts as an empty list rather than null. LstSelected returns this same instance, and
        /// its setter swaps in the caller's list.
        /// </summary>
        List<viewSMSTemplate> lstSelected = new List<viewSMSTemplate>();
        #endregion

        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            // Managed resources are released only on an explicit Dispose call. The container also
            // owns the bubble-bar tab and the binding source that were created with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The group panel fills the form and holds the grid and the search label, while the bubble
        /// bar docks at the bottom and sends its clicks to amin8BubbleBar1_ButtonClick. Layout
        /// stays suspended until every control has been added.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpAll = new UserControls.NewUCGroupPanel();
            this.grdSMSTemplate = new NewAmin8DataGridView();
            this.lblSearch = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.bndSMSTemplate = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bndSMSTemplate)).BeginInit();
            this.SuspendLayout();

            this.grpAll.Controls.Add(this.grdSMSTemplate);
            this.grpAll.Controls.Add(this.lblSearch);
            this.grpAll.Dock = System.Windows.Forms.DockStyle.Fill;

            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);

            this.Controls.Add(this.grpAll);
            this.Controls.Add(this.amin8BubbleBar1);
            ((System.ComponentModel.ISupportInitialize)(this.bndSMSTemplate)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region Property
        public List<viewSMSTemplate> LstSelected
        {
            get { return lstSelected; }
            set { lstSelected = value; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// The pdb argument is stored, but every Fetch replaces db with a new context.
        /// </summary>
        public BrowseSMSTemplate(EnSetrr pESetrr, user PCurrentUser, FormState pFormState, LinqDataBaseDataContext pdb = null)
            : base(PCurrentUser, pESetrr)
        {
            // The controls must exist before the form state and the grid properties are applied,
            // so this call comes first.
            InitializeComponent();
            this.FormState = pFormState;
            this.SetGridProperties();
            this.db = pdb;
        }
        #endregion

        #region Methods

        #region Define key
        /// <summary>
        /// ایجاد کلید های عملیاتی فرم
        /// </summary>
        private void DefineKey()
        {
            // Every call replaces K with a new key set.
            this.K = new clsPublicFunction.clsKeys();
        }
        #endregion

        #region Do Enter

        #endregion

        #region Do exit

        private void DoExit()
        {
        }
        #endregion

        #region Set grid
       
        #endregion

        #region Fetch
        #endregion

        #region FiltermethodSearch
        /// <summary>
        /// propertyName is read inside the lambda, so it is looked up on each row when the
        /// predicate runs. Each row value is turned to text and normalized the same way as the
        /// filter before it is compared.
        /// </summary>
        public Expression<Func<viewSMSTemplate, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            // Arabic kaf and yeh are mapped to their Persian forms in both the filter and each
            // value, so text typed with either keyboard matches.
            filterString = filterString.Replace("ی", "ی").Replace("ك", "ک").Replace("ي", "ی").Replace("ت", "ت");
            switch (filterOperand)
            {
                case FilterOperand.StartWith:
                    
                    // A filter of "ab" matches the value "abc" but not "cab". The match is
                    // ordinal-case as string.StartsWith applies it.
                    return profile => profile.PropertyValue(propertyName).ToString().Replace("ی", "ی").Replace("ك", "ک").Replace("ي", "ی").Replace("ت", "ت").StartsWith(filterString);

                case FilterOperand.Contains:

                    // Unlike StartWith, a filter of "ab" matches both "abc" and "cab".
                    return profile => profile.PropertyValue(propertyName).ToString().Replace("ی", "ی").Replace("ك", "ک").Replace("ي", "ی").Replace("ت", "ت").Contains(filterString);

                // An operand other than StartWith or Contains yields no filter (null).
                default:
                    return null;

            }
        }


        #endregion
        #endregion

        #region Events

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // DialogResult is set before Close, so a caller using ShowDialog reads Cancel as the
            // result.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        
        #endregion

        #region BubbleBar
        /// <summary>
        /// Dispatch matches the bubble-bar button names exactly; an unknown name does nothing.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            switch (e.ButtonName)
            {
                case "Setting":
                    this.DoGridSetting();
                    break;
                case "Excel":
                    this.DoExportToExcel();
                    break;
                case "Word":
                    this.DoExportToWord();
                    break;
                case "Home":
                    this.DoHome();
                    break;
                case "End":
                    this.DoEnd();
                    break;
            }
        }
        #region DoGridSetting

        #endregion
        private void DoExportToWord()
        {
            // Exports the grid under the form's FormTitle. Excel export below differs only in the
            // format value.
            NewAmin8Tools.Export(Elsanex_Export.Word, this.grdSMSTemplate, this.FormTitle);
        }

        private void DoExportToExcel()
        {
            NewAmin8Tools.Export(Elsanex_Export.Excel, this.grdSMSTemplate, this.FormTitle);
        }

        private void DoHome()
        {
            // CurrentRow is taken from GetRow for index 0, and Row is set to 0 so the two stay in
            // step.
            this.grdSMSTemplate.CurrentRow = this.grdSMSTemplate.GetRow(new ColumnActionEventArgs(0));
            this.grdSMSTemplate.Row = 0;
        }

        private void DoEnd()
        {
            // The last index is RowCount - 1: with 10 rows it is 9, and on an empty grid it is -1.
            this.grdSMSTemplate.SetCurrentRow(this.grdSMSTemplate.RowCount - 1);
            this.grdSMSTemplate.Row = this.grdSMSTemplate.RowCount - 1;
        }

        private void DoAdd()
        {
        }

        private void DoEdit()
        {
        }

        private void DoDelete()
        {
        }

        private void DoSort()
        {
        }

        private void DoSearch()
        {
        }


        #endregion
    }
}
