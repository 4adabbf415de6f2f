/*
 * Browses the government tax view of invoice headers (clsViewFactorHeaderGovTaxe) for the buy/sell
 * mode kh_for and invoice kind Factor given to the constructor. Load prepares the Excel column
 * properties and the button permissions, and Shown runs fetch, which loads the list, sorts it by
 * SELLERID, binds it and relabels the grid columns and title from kh_for and Factor. The search
 * row combines a text box, four radio buttons and a filter control: switching a radio button
 * reruns fetch without a reload, and DoSearch builds a filter string from the text or falls back
 * to ctlFilter1. Other actions print the grid, open the selected invoice, set a header's
 * TaxBillParentID, or create a new or copied bill for the current row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using UserControls;
using DataBaseControlers.Class.F_Factor.View;
using DataBaseControlers.Class.F_Factor.View.Report;
using System.Drawing.Printing;
using System.Linq.Expressions;
using DataBaseControlers.Class.F_Factor;
using enMessage = Elsanex.Menu__Cost.enMessage;

namespace Elsanex.Menu__Modiriyati.F_TaxStuff
{
    public class Browse_ListViewFactorHeaderGovTaxe : Amin8Form
    {
        #region Controls
        private System.ComponentModel.IContainer components;
        private NewAmin8DataGridView dataGridView1;
        private System.Windows.Forms.BindingSource ds;
        public UserControls.UCLabel lab_Search;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private System.Windows.Forms.Panel panel1;
        private UserControls.NewUCGroupPanel amin8GroupPanel1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private DevComponents.DotNetBar.BubbleButton mbtnMyExportToExcel;
        private UserControls.UCLabel TitleVaredSabtContraction;
        private UserControls.UCLabel CurrentRow;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.ErrorProvider ErrTxtSearch;
        private System.Windows.Forms.RadioButton rbnSearch1;
        private System.Windows.Forms.RadioButton rbnSearch2;
        private System.Windows.Forms.RadioButton rbnSearch3;
        private System.Windows.Forms.RadioButton rbnSearch4;
        private UserControls.UCButton UCButton_Filter;
        private UserControls.CtlFilter ctlFilter1;
        private CtlFactorGovTaxeAddressInformation ctlFactorGovTaxeAddressInformation2;
        #endregion Controls

        #region Vars
        /// <summary>
        /// Assigned nowhere in the shown methods; SetGrid declares its own local v.
        /// </summary>
        private DataBaseControlers.Class.F_Factor.View.clsViewFactorHeaderGovTaxe v;
        private decimal ID;
        /// <summary>
        /// kh_for 1 is treated as sale by SetGrid; any other value gets the purchase labels.
        /// </summary>
        private decimal kh_for;
        /// <summary>
        /// Passed to clsSetTaxSetting.GetFactorTypeForVisible in SetGrid to choose between the
        /// service name and the goods name in the title.
        /// </summary>
        private decimal Factor;
        private clsShowMessage objShowMessage;
        /// <summary>
        /// A snapshot taken by fetch after sorting, so later edits to AList do not change it.
        /// </summary>
        private List<DataBaseControlers.Class.F_Factor.View.clsViewFactorHeaderGovTaxe> ListView;
        /// <summary>
        /// AList is set to the same list object as lstbndF on each fetch.
        /// </summary>
        private DataBaseControlers.Amin8BindingList<DataBaseControlers.Class.F_Factor.View.clsViewFactorHeaderGovTaxe> AList;
        private DataBaseControlers.Amin8BindingList<DataBaseControlers.Class.F_Factor.View.clsViewFactorHeaderGovTaxe> lstbndF = new DataBaseControlers.Amin8BindingList<clsViewFactorHeaderGovTaxe>();
        /// <summary>
        /// Toggled by the filter button's click handler to match its Selected state; when true,
        /// DoSearch skips the text box and uses ctlFilter1.
        /// </summary>
        private bool DoSearchInCtlFilter;

        /// <summary>
        /// Built in SetDefault for Excel output from kh_for and Factor as strings, each with its
        /// own caption.
        /// </summary>
        private ClsColumnProperties ColPro__kh_for;
        private ClsColumnProperties ColPro__Factor;

        #endregion Vars 

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataGridView1 = new NewAmin8DataGridView();
            this.ds = new System.Windows.Forms.BindingSource(this.components);
            this.lab_Search = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.mbtnMyExportToExcel = new DevComponents.DotNetBar.BubbleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.amin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.TitleVaredSabtContraction = new UserControls.UCLabel();
            this.CurrentRow = new UserControls.UCLabel();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.ErrTxtSearch = new System.Windows.Forms.ErrorProvider(this.components);
            this.rbnSearch1 = new System.Windows.Forms.RadioButton();
            this.rbnSearch2 = new System.Windows.Forms.RadioButton();
            this.rbnSearch3 = new System.Windows.Forms.RadioButton();
            this.rbnSearch4 = new System.Windows.Forms.RadioButton();
            this.UCButton_Filter = new UserControls.UCButton();
            this.ctlFilter1 = new UserControls.CtlFilter();
            this.ctlFactorGovTaxeAddressInformation2 = new CtlFactorGovTaxeAddressInformation();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            this.panel1.SuspendLayout();
            this.amin8GroupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridView1_CurrentCellDirtyStateChanged);
            this.dataGridView1.CurrentCellChanged += new System.EventHandler(this.dataGridView1_CurrentCellChanged);
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            // 
            // lab_Search
            // 
            this.lab_Search.Dock = System.Windows.Forms.DockStyle.Top;
            this.lab_Search.Name = "lab_Search";
            this.lab_Search.Text = "";
            // 
            // mbtnMyExportToExcel
            // 
            this.mbtnMyExportToExcel.Name = "mbtnMyExportToExcel";
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Buttons.AddRange(new DevComponents.DotNetBar.BubbleButton[] { this.mbtnMyExportToExcel });
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // TitleVaredSabtContraction, CurrentRow, the search (txtSearch, rbnSearch1-4), the filter and the parties
            // 
            this.TitleVaredSabtContraction.Dock = System.Windows.Forms.DockStyle.Top;
            this.TitleVaredSabtContraction.Name = "TitleVaredSabtContraction";
            this.CurrentRow.Dock = System.Windows.Forms.DockStyle.Left;
            this.CurrentRow.Name = "CurrentRow";
            this.txtSearch.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Width = 150;
            this.rbnSearch1.Text = "شناسه";
            this.rbnSearch2.Text = "نام کالا/خدمات";
            this.rbnSearch3.Text = "شرح";
            this.rbnSearch4.Text = "همه";
            foreach (var rbn in new[] { this.rbnSearch1, this.rbnSearch2, this.rbnSearch3, this.rbnSearch4 })
            {
                rbn.Dock = System.Windows.Forms.DockStyle.Right;
                rbn.AutoSize = true;
                rbn.CheckedChanged += new System.EventHandler(this.RBtn_CheckedChanged);
            }
            this.rbnSearch1.Name = "rbnSearch1";
            this.rbnSearch2.Name = "rbnSearch2";
            this.rbnSearch3.Name = "rbnSearch3";
            this.rbnSearch4.Name = "rbnSearch4";
            this.UCButton_Filter.Dock = System.Windows.Forms.DockStyle.Right;
            this.UCButton_Filter.Name = "UCButton_Filter";
            this.UCButton_Filter.Text = "فیلتر";
            this.UCButton_Filter.Click += (s, e) => { this.UCButton_Filter.Selected = !this.UCButton_Filter.Selected; this.DoSearchInCtlFilter = this.UCButton_Filter.Selected; };
            this.ctlFilter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ctlFilter1.Name = "ctlFilter1";
            this.ctlFilter1.Grid = this.dataGridView1;
            this.ctlFactorGovTaxeAddressInformation2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ctlFactorGovTaxeAddressInformation2.Name = "ctlFactorGovTaxeAddressInformation2";
            // 
            // amin8GroupPanel1
            // 
            this.amin8GroupPanel1.Controls.Add(this.CurrentRow);
            this.amin8GroupPanel1.Controls.Add(this.UCButton_Filter);
            this.amin8GroupPanel1.Controls.Add(this.rbnSearch4);
            this.amin8GroupPanel1.Controls.Add(this.rbnSearch3);
            this.amin8GroupPanel1.Controls.Add(this.rbnSearch2);
            this.amin8GroupPanel1.Controls.Add(this.rbnSearch1);
            this.amin8GroupPanel1.Controls.Add(this.txtSearch);
            this.amin8GroupPanel1.Controls.Add(this.ctlFilter1);
            this.amin8GroupPanel1.Controls.Add(this.lab_Search);
            this.amin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8GroupPanel1.Name = "amin8GroupPanel1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dataGridView1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "";
            // 
            // Browse_ListViewFactorHeaderGovTaxe
            // 
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.amin8GroupPanel1);
            this.Controls.Add(this.TitleVaredSabtContraction);
            this.Controls.Add(this.ctlFactorGovTaxeAddressInformation2);
            this.Controls.Add(this.amin8BubbleBar1);
            this.KeyPreview = true;
            this.Name = "Browse_ListViewFactorHeaderGovTaxe";
            this.Load += new System.EventHandler(this.Browse_ListViewFactorHeaderGovTaxe_Load);
            this.Shown += new System.EventHandler(this.Browse_ListViewFactorHeaderGovTaxe_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Browse_ListViewFactorHeaderGovTaxe_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.amin8GroupPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion Designer

        #region Constructor
        /// <summary>
        /// Only stores the three values; nothing is loaded until the Shown event calls fetch.
        /// </summary>
        public Browse_ListViewFactorHeaderGovTaxe(EnSetrr ESetrr, DataBaseControlers.user CurrentUsers, decimal ID, decimal kh_for, decimal Factor)
            : base(ESetrr, CurrentUsers)
        {
            InitializeComponent();
            this.ID = ID;
            this.kh_for = kh_for;
            this.Factor = Factor;
        }
        #endregion Constructor 

        #region EventHandlers

        /// <summary>
        /// Load enables buttons and applies the configurables; the data itself is fetched later, in
        /// the Shown handler.
        /// </summary>
        private void Browse_ListViewFactorHeaderGovTaxe_Load(object sender, EventArgs e)
        {
            SetDefault();
            Evaluate();
        }
        private void Browse_ListViewFactorHeaderGovTaxe_Shown(object sender, EventArgs e)
        {
            // Passing true forces GetList to run even when the form already has a Datasource.
            fetch(true);
        }

        private void Browse_ListViewFactorHeaderGovTaxe_KeyDown(object sender, KeyEventArgs e)
        {
            // Calls DefineKey on every key press.
            DefineKey();
        }
        /// <summary>
        /// A checkbox change stays pending while the cell keeps focus, so it is committed at once
        /// to reach the bound item; other cell types are left to commit normally.
        /// </summary>
        private void dataGridView1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if ((lstbndF.Current != null))
            {
                if ((dataGridView1.CurrentCell != null) && (dataGridView1.CurrentCell is DataGridViewCheckBoxCell))
                    dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
            } 
        }

        private void dataGridView1_CurrentCellChanged(object sender, EventArgs e)
        {
            // Shows the position as row/total, for example the third of 20 rows as 3/20.
            if (AList != null && dataGridView1.CurrentRow != null)
                CurrentRow.Text = (dataGridView1.CurrentRow.Index + 1) + "/" + AList.Count;
        }

        /// <summary>
        /// CheckedChanged fires for the button being cleared as well as the one being set, so the
        /// Checked test runs DoSort only once per switch.
        /// </summary>
        private void RBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked)
                DoSort();
        }
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            TabMenu_ButtenClick(sender, e);
        }
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative RowIndex is the header row, so double-clicking a header does not open an
            // invoice.
            if (e.RowIndex >= 0)
                DoShowFactor();
        }
        #endregion EventHandlers 

        #region Methods

        /// <summary>
        /// For a Contains filter on any of the seven text fields, the predicate matches
        /// filterString in any of the seven, not only in propertyName. For example, filtering GOV
        /// on "12" also keeps a row whose codefactor contains "12". BillingID is matched through
        /// ToString, and each field is null-checked before Contains. All other cases go to a new
        /// clsViewFactorHeaderGovTaxe's filterMethod.
        /// </summary>
        public Expression<Func<clsViewFactorHeaderGovTaxe, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            if ((propertyName == "codefactor" || propertyName == "Number_Of_Return_Factor_Short"
||propertyName=="GOV" || propertyName=="supply_name"
|| propertyName == "CNT_NUMBER" || propertyName == "BillingID"
|| propertyName == "VENDORNAME1")
&& filterOperand == FilterOperand.Contains)
            {
                return z => z.codefactor != null && z.codefactor.Contains(filterString)
|| z.Number_Of_Return_Factor_Short != null && z.Number_Of_Return_Factor_Short.Contains(filterString)
|| z.GOV != null && z.GOV.Contains(filterString)
|| z.supply_name != null && z.supply_name.Contains(filterString)
|| z.CNT_NUMBER != null && z.CNT_NUMBER.Contains(filterString)
|| z.BillingID != null && z.BillingID.ToString().Contains(filterString)
|| z.VENDORNAME1 != null && z.VENDORNAME1.Contains(filterString);
            }
            else
                return new clsViewFactorHeaderGovTaxe().filterMethod(propertyName, filterString, filterOperand);
        }

        /// <summary>
        /// Creates the message helper that the catch blocks in DoSort, DoSearch and DoPrint use, so
        /// it must run before any of them.
        /// </summary>
        private void SetDefault()
        {
            objShowMessage = new clsShowMessage();

            ColPro__kh_for = new ClsColumnProperties(EnPrintDevice.Excel, kh_for.ToString(), "ﺧﺮﻳﺪ/ﻓﺮوش");
            ColPro__Factor = new ClsColumnProperties(EnPrintDevice.Excel, Factor.ToString(), "ﻓﺎﮐﺘﻮر/ﺑﺮﮔﺸﺘﻲ");
        }
        private void Evaluate()
        {
            // Each button follows the user's access for this form's Name: EDIT for Edit, DELETE
            // for Delete and NEW for Add.
            UCButton_Edit.Enabled = AllowToAccess(this.Name, EnSetrr.EDIT);
            UCButton_Delete.Enabled = AllowToAccess(this.Name, EnSetrr.DELETE);
            UCButton_Add.Enabled = AllowToAccess(this.Name, EnSetrr.NEW);
            this.LoadConfigurables();
        }
        private void fetch(bool IsLoad)
        {
            lab_Search.Text = "";
            txtSearch.Text = "";
            // With IsLoad false, as from DoSort, the existing list is kept and only sorted and
            // rebound again.
            if ((this.Datasource == null) || (IsLoad))
            {

                lstbndF.DataSource =
new clsViewFactorHeaderGovTaxe(CurrentUsers).GetList("");

                // An empty result gets one blank row, so DoEnd and DoHome always find a row 0.
                if (lstbndF.Count == 0)
                {
                    this.lstbndF.AddNew();
                }
            }

            AList = lstbndF;
            // The sort runs on every fetch, so switching the search radio buttons sets the order
            // back to SELLERID ascending.
            AList.SortCollection("SELLERID", Amin8SortDirection.Ascending);
            dataGridView1.DataSource = lstbndF;
            ListView = AList.ToList();
            // SetGrid looks up columns by name, so it runs only after the DataSource has been
            // assigned.
            SetGrid();
        }

        private void SetGrid()
        {
            dataGridView1.Columns["SID"].Visible = false;
            dataGridView1.Columns["Cost_Owner"].Visible = false;

            DataBaseControlers.Class.F_Factor.View.clsViewFactorHeaderGovTaxe v = new clsViewFactorHeaderGovTaxe();
            // First fills the title with empty role and action text; one of the four branches
            // below replaces it.
            TitleVaredSabtContraction.Text = string.Format(v.GetTitleVaredSebt(), "", VarSet.KhadamatName, "");

            // In sale mode SELLER columns are labelled as the seller and VENDOR columns as the
            // buyer; the else branch swaps these labels for purchases.
            if (kh_for == 1)// خدمات فروش
            {
                dataGridView1.Columns["SELLERID"].HeaderText = "کد فروشنده ";
                dataGridView1.Columns["SELLERNAME"].HeaderText = "نام فروشنده ";
                dataGridView1.Columns["VENDOR"].HeaderText = " کد خریدار ";
                dataGridView1.Columns["VENDORNAME1"].HeaderText = "نام خریدار";
            }
            else// خریدی
            {
                dataGridView1.Columns["SELLERID"].HeaderText = "کد خریدار ";
                dataGridView1.Columns["SELLERNAME"].HeaderText = "نام خریدار ";
                dataGridView1.Columns["VENDOR"].HeaderText = "کد فروشنده";
                dataGridView1.Columns["VENDORNAME1"].HeaderText = "نام فروشنده";
            }

            // True selects the service name (VarSet.KhadamatName) for the title, false the goods
            // name (VarSet.KalaName).
            bool FType = clsSetTaxSetting.GetFactorTypeForVisible(Factor);//فاکتور خدمات

            if (FType)//فاکتور خدمات
            {
                // For example, kh_for 1 with a service invoice formats the title with the sellers'
                // label, KhadamatName and the sale word.
                if (kh_for == 1)// خدمات فروش
                    TitleVaredSabtContraction.Text = string.Format(v.GetTitleVaredSebt(), "فروشندگان", VarSet.KhadamatName, "فروش");
                else// خدمات خرید
                    TitleVaredSabtContraction.Text = string.Format(v.GetTitleVaredSebt(), "خریداران", VarSet.KhadamatName, "خرید");
            }
            else
            {
                if (kh_for == 1)// خدمات فروش
                    TitleVaredSabtContraction.Text = string.Format(v.GetTitleVaredSebt(), "فروشندگان", VarSet.KalaName, "فروش");
                else// خدمات خرید
                    TitleVaredSabtContraction.Text = string.Format(v.GetTitleVaredSebt(), "خریداران", VarSet.KalaName, "خرید");
            }

        }
        /// <summary>
        /// Rebinds without a reload, focuses the search box and clears the error mark, the filter
        /// button, the filter control and the search label.
        /// </summary>
        private void DoSort()
        {
            try
            {
                fetch(false);
                txtSearch.Focus();
                ErrTxtSearch.Clear();
                UCButton_Filter.UnPressed();
                ctlFilter1.Clear();
                lab_Search.Text = "";
            }
            catch (Exception ee) { objShowMessage.ShowError(ee.ToString()); }
        }
        private void DoSearch()
        {
            try
            {
                // When the filter button is not pressed, the checked radio button picks the filter
                // field, and an empty box with rbnSearch1 to rbnSearch3 also falls through to
                // ctlFilter1.
                if (!DoSearchInCtlFilter)
                {
                    if (txtSearch.Text != "" && rbnSearch1.Checked)
                    {
                        string filter;
                        // The ID filter uses the raw text, so "42" gives ID=42; the name and
                        // description branches quote the text with ToQuotedStr.
                        filter = "ID=" + txtSearch.Text;
                        BrowsListBinding(filter);
                        txtSearch.Focus();
                        ErrTxtSearch.Clear();
                        UCButton_Filter.UnPressed();
                        ctlFilter1.Clear();
                        lab_Search.Text = "";
                    }
                    else if (txtSearch.Text != "" && rbnSearch2.Checked)
                    {
                        // The name filter is built only when validityvarchar accepts the text for
                        // length 15 with tvMustFilled; otherwise it is not applied.
                        if (validitycheck.validityvarchar(ErrTxtSearch, txtSearch, 15, EnTxtValidatityCheck.tvMustFilled))
                        {
                            string filter;
                            filter = "nkalayekhadamat=" + txtSearch.Text.ToQuotedStr();
                            BrowsListBinding(filter);
                        }
                    }
                    else if (txtSearch.Text != "" && rbnSearch3.Checked)
                    {
                        {
                            string filter;
                            filter = "dsc=" + txtSearch.Text.ToQuotedStr();
                            BrowsListBinding(filter);
                        }
                    }
                    else if (rbnSearch4.Checked)
                    {
                        // Any text is compared with ID, nkalayekhadamat and dsc joined by or, and
                        // this branch runs even when the box is empty.
                        string txt = txtSearch.Text.ToQuotedStr();
                        string filter;
                        filter = "ID = " + txt
                            + " or nkalayekhadamat=" + txt
                            + " or dsc=" + txt;

                        BrowsListBinding(filter);
                    }
                    else { ctlFilter1.Filter(); ctlFilter1.FilterList(); }
                }
                else { ctlFilter1.Filter(); ctlFilter1.FilterList(); }
                  
            }
            catch (Exception ee) { objShowMessage.ShowError(ee.ToString()); }


        }
        private void DoPrint(bool Preview)
        {
            try
            {
                PrintDataSearchCti fprint = GetPrint();

                DataBaseControlers.CorePrinting.VBaseDocument v =
              new DataBaseControlers.Class.F_Factor.View.Report.clsViewReportFactorHeaderGovTaxe
              (dataGridView1);

                // The report takes its heading from the title label set by SetGrid, so the
                // printout matches the current buy/sell and goods/service mode.
                v.GovTitle = TitleVaredSabtContraction.Text;
                fprint.AddBaseDocument(v);

                fprint.SetReportPageItemsWidth += GetReportPageItemsWidth;
                // Both paths pass the same document and width handler to Navigate; only PrintType
                // differs.
                if (Preview)
                    fprint.Navigate(PrintType.Preview, this, true);
                else
                    fprint.Navigate(PrintType.Print, this, true);

            }
            catch (Exception ee)
            {
                objShowMessage.ShowError(ee.ToString());
            }

        }

        private void DoPrintWithPreview()
        {
            DoPrint(true);
        }
        private void DoPrintWithOutPreview()
        {
            DoPrint(false);
        }

        private void DoExit() { if (ShowMessage(enMessage.ConfirmExit)) return; this.Close(); }
        private void DoEnd() { dataGridView1.CurrentCell = dataGridView1[0, dataGridView1.RowCount - 1]; dataGridView1.Focus(); }
        private void DoHome() { dataGridView1.CurrentCell = dataGridView1[0, 0]; dataGridView1.Focus(); }
        private void DoSelectRow() { ClsDataGridView.SelectAUnSelect(dataGridView1.CurrentRow); }
        private void DoSelectAll() { ClsDataGridView.SelectAllRow(dataGridView1); }
        private void DoReverseSelect() { ClsDataGridView.SelectAUnSelectAll(dataGridView1); }
        /// <summary>
        /// Unlike the other buttons, the Previous and Next slots are passed as null.
        /// </summary>
        private void DefineKey() { if (!this.IsMinimaxClicked) { this.ProccessKey(UCButton_Save, UCButton_Delete, UCButton_Add, UCButton_Edit, UCButton_Search, UCButton_New, UCButton_List, UCButton_Exit, UCButton_Print, UCButton_PrintSetting, UCButton_End, UCButton_Home, null, null); } }


        private void DoShowFactor()
        {
            // Opening an invoice requires exactly one selected row; any other count shows a
            // message instead.
            int rowselected = dataGridView1.SelectedRows.Count;
            if (rowselected == 1)
            {
                // Access is checked against the footer menu's shop-invoice button with RUN rights,
                // not against this form.
                if (!Utilities.AllowToAccess.Allow(CurrentUsers.UsName.ToString(), "Elsanex.Menu__Modiriyati.Menu_Footer_Modiriyati", "UCButton_Footer_Shop_Factor", EnSetrr.RUN, CurrentUsers.AccessTools))
                {
                    ShowMessage(enMessage.AccessDenied);
                    return;
                }

                DataBaseControlers.Class.F_Factor.View.clsViewFactorHeaderGovTaxe ViewGovTaxe
                     = new DataBaseControlers.Class.F_Factor.View.clsViewFactorHeaderGovTaxe(dataGridView1);
                clsViewListsFactorGov frm = new clsViewListsFactorGov(ViewGovTaxe);

                // The invoice list window opens with Show, so this form stays usable while it is
                // open.
                frm.Show();
            }
            else
                System.Windows.Forms.MessageBox.Show(" انتخاب یک ردیف می باید صورت پذیرد ");
        }

        private void DoSetTaxBillParentID()
        {
            // Rows not bound to a clsViewFactorHeaderGovTaxe are ignored.
            var v = dataGridView1.CurrentRow.DataBoundItem as clsViewFactorHeaderGovTaxe;
            if (v != null)
            {
                LinqDataBaseDataContext cntx = new LinqDataBaseDataContext();
                try
                {
                    // Single throws unless exactly one header has this ID, and the catch block
                    // rethrows the exception.
                    var headerFactor = cntx.headerfactor.Single(z => z.ID == v.ID);
                    headerFactor.TaxBillParentID = v.BillingID;
                    // Pending updates are counted before SubmitChanges, since LINQ to SQL clears
                    // the change set once it has submitted. When BillingID already equals
                    // TaxBillParentID there is no update, and the row is not refreshed.
                    int changes = cntx.GetChangeSet().Updates.Count;
                    cntx.SubmitChanges();
                    if (changes > 0)
                    {
                        var vnew = DataBaseControlers.Class.F_Factor.View.clsViewFactorHeaderGovTaxe.GetByID(v.ID);

                        // vnew.CopyTo is called with the row object already bound to the grid, so
                        // that same object is marked selected, sent to document generation and
                        // shown in the address panel.
                        vnew.CopyTo(v);
                        v.Is_Selected = true;

                        DataBaseControlers.clsClassIncDecAsasiAutomaticDocHeader.GerenareDocumentGov_Reg(v);
                        ctlFactorGovTaxeAddressInformation2.CurrentItem = v;
                    }
                }
                catch (Exception) { throw; }
            }
        }
        private void DoSetTaxeSerial()
        {
        }
        private void DoSetNewDeleteTaxe() {

            // Runs only when the list has a current item and the grid does not have focus.
            if ((lstbndF.Current != null) && !dataGridView1.Focused)
            {
                using (LinqDataBaseDataContext db = new LinqDataBaseDataContext())
                {

                    headerfactor currentHeaderFactor = lstbndF.Current.ID.GetHeaderFactor(db);


                    int ID = currentHeaderFactor.ID;

                    // When TaxBillParentID equals the header's own ID, the user is asked about a
                    // new bill and DoNewDeleteFactorBillOnView runs; otherwise
                    // DoNewCopyFactorBillOnView runs after its own prompt. Both get the same
                    // context db, which is disposed when the using block ends.
                    if ((int)currentHeaderFactor.TaxBillParentID == ID)
                    {
                        if (ShowMessage(enMessage.AskForYesNo, "آیا واقعا صورت حساب جدید ایجاد شود؟") == System.Windows.Forms.DialogResult.Yes)
                        {
                            HeaderFactor_DocDetailBridge.DoNewDeleteFactorBillOnView(this, lstbndF, db);
                        }
                    }
                    else {
                        if (ShowMessage(enMessage.AskForYesNo, "آیا واقعا عملیات برقراری مجدد صورت حساب " + currentHeaderFactor.ID.ToString() + " الحاق فاکتور " + ID.ToString() + " می گردد؟") == System.Windows.Forms.DialogResult.Yes)
                        {
                            HeaderFactor_DocDetailBridge.DoNewCopyFactorBillOnView(this, lstbndF, db);
                        }
                    }

                    
                }
            }
        }

        #endregion Methods 
    }
}
