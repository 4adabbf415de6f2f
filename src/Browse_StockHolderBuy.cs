/*
 * A window lists the purchase rows of one stock holder and one EnStockHolderBuy kind, kept to
 * those matching ESetrr, with a totals row under the grid for summed quantity and purchase amount.
 * The constructor loads nothing; the Shown handler runs the setup steps in a fixed order, because
 * the filter value, the column settings and the language strings each come from an earlier step.
 * The bubble bar's buttons dispatch by their MenuKey tag. Add, edit and delete each open
 * Browse_StockHolderBuy_Edit as a dialog over the same binding list, then restore the grid's
 * current row and recompute the totals. Sort and search are handed to the grid, whose column list
 * is given filterMethod.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using System.Linq.Expressions;
using BubbleButton = Elsanex.Amin8BubbleBarButton;

namespace Elsanex
{
    public class Browse_StockHolderBuy : Elsanex.Amin8Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.BindingSource ds;
        private UserControls.NewUCGroupPanel gp;
        private Elsanex.NewAmin8DataGridView dataGridView1;
        public UserControls.UCLabel lblSearch;
        private Elsanex.Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private UserControls.UCTableLayoutPanel tableLayoutPanel1;
        private UserControls.UCLabel labMablag;
        private UserControls.UCLabel labTedad;
        private UserControls.UCLabel laMablag;
        private UserControls.UCLabel laTedad;
        /// <summary>
        /// The binding list the grid shows through ds. The edit dialog receives this same instance,
        /// and the totals are summed from it, so totals computed after a dialog closes match its
        /// current contents.
        /// </summary>
        private Amin8BindingList<DataBaseControlers.ViewStockHolderBuy> BListViewStockHolderBuy;
        /// <summary>
        /// The filtered rows as fetched. Besides the copy into the binding list, only the print
        /// without preview reads it; add, edit and delete never touch it.
        /// </summary>
        private List<DataBaseControlers.ViewStockHolderBuy> ListViewStockHolderBuy;
        private Utilities.EnStockHolderBuy EStockHolderBuy;
        /// <summary>
        /// The stock holder whose purchases fetch requests; set once in the constructor.
        /// </summary>
        private int ID_StockHolder;
        /// <summary>
        /// Built in fetch and reused by SetGrid, so fetch must run first or SetGrid dereferences
        /// null.
        /// </summary>
        private Utilities.ClsColumnProperties ColPro__RecIndex;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Browse_StockHolderBuy));
            this.ds = new System.Windows.Forms.BindingSource(this.components);
            this.gp = new UserControls.NewUCGroupPanel();
            this.lblSearch = new UserControls.UCLabel();
            this.dataGridView1 = new Elsanex.NewAmin8DataGridView();
            this.amin8BubbleBar1 = new Elsanex.Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.tableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.labMablag = new UserControls.UCLabel();
            this.labTedad = new UserControls.UCLabel();
            this.laMablag = new UserControls.UCLabel();
            this.laTedad = new UserControls.UCLabel();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            this.gp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gp
            // 
            this.gp.Controls.Add(this.lblSearch);
            this.gp.createGradientRectangle = false;
            this.gp.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(224)))), ((int)(((byte)(206)))));
            this.gp.FillInside = false;
            this.gp.FixedBorderColor = System.Drawing.Color.Transparent;
            this.gp.FixedBorderSize = new System.Windows.Forms.Padding(0);
            resources.ApplyResources(this.gp, "gp");
            this.gp.ForeColor = System.Drawing.Color.DarkRed;
            this.gp.GradientType = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.gp.Name = "gp";
            this.gp.NoRounding = false;
            this.gp.Radious = 10;
            this.gp.RoundedHeaderColor = System.Drawing.Color.DimGray;
            this.gp.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(189)))), ((int)(((byte)(190)))), ((int)(((byte)(186)))));
            // 
            // lblSearch
            // 
            this.tableLayoutPanel1.SetColumn(this.lblSearch, 2);
            this.lblSearch.lockUCLanguage = false;
            resources.ApplyResources(this.lblSearch, "lblSearch");
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.useWhitchLanguageString = false;
            // 
            // dataGridView1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.dataGridView1, 4);
            this.dataGridView1.CaptionText = null;
            this.dataGridView1.CurrentCell = null;
            this.dataGridView1.DataSource = this.ds;
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.FirstScrollingRowIndex = -1;
            this.dataGridView1.IntegralHeight = false;
            this.dataGridView1.IsCurrencyManagerRowChanged = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.OldRowCount = 0;
            this.dataGridView1.PartnerDataGridViewStyle = null;
            this.dataGridView1.PartnerNewAmin8DataGridView = null;
            this.dataGridView1.PreviousRowIndex = -1;
            this.dataGridView1.SelectedRowIndex = -1;
            this.dataGridView1.SetHelpState = Elsanex.NewAmin8DataGridView.HelpState.None;
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.AnimationSpeed = 90;
            this.amin8BubbleBar1.BottomCenter = null;
            resources.ApplyResources(this.amin8BubbleBar1, "amin8BubbleBar1");
            this.amin8BubbleBar1.FadeOverlayColor2 = System.Drawing.Color.LightGray;
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Size = new System.Drawing.Size(823, 56);
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Text = "bubbleBarTab1";
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.labMablag, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.gp, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labTedad, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.laMablag, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.laTedad, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.dataGridView1, 0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            // the layout its resources don't hold: the list fills the window over a row of its totals
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labMablag
            // 
            this.labMablag.lockUCLanguage = false;
            resources.ApplyResources(this.labMablag, "labMablag");
            this.labMablag.Name = "labMablag";
            this.labMablag.useWhitchLanguageString = false;
            // 
            // labTedad
            // 
            this.labTedad.lockUCLanguage = false;
            resources.ApplyResources(this.labTedad, "labTedad");
            this.labTedad.Name = "labTedad";
            this.labTedad.useWhitchLanguageString = false;
            // 
            // laMablag
            // 
            this.laMablag.lockUCLanguage = false;
            resources.ApplyResources(this.laMablag, "laMablag");
            this.laMablag.Name = "laMablag";
            this.laMablag.useWhitchLanguageString = false;
            // 
            // laTedad
            // 
            this.laTedad.lockUCLanguage = false;
            resources.ApplyResources(this.laTedad, "laTedad");
            this.laTedad.Name = "laTedad";
            this.laTedad.useWhitchLanguageString = false;
            // 
            // Browse_StockHolderBuy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.amin8BubbleBar1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "Browse_StockHolderBuy";
            this.TabText = "Browse_StockHolderBuy";
            this.Load += new System.EventHandler(this.Browse_StockHolderBuy_Load);
            this.Shown += new System.EventHandler(this.Browse_StockHolderBuy_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.gp.ResumeLayout(false);
            this.gp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }


        #endregion

        #region Constract

        /// <summary>
        /// After an add or edit, the dialog's RecIndexBuy list; a delete leaves it as it was. It is
        /// null until the first add or edit.
        /// </summary>
        public List<int> ListRecIndexBuy { get; set; }
        List<int> recIndexList = null;

        /// <summary>
        /// The constructor only stores its arguments. The ESetrr argument goes to existSetrr, and
        /// the ESetrr member is settled from it later in SetEvaluateForm. Loading waits for the
        /// Shown event.
        /// </summary>
        public Browse_StockHolderBuy(Utilities.EnSetrr ESetrr, Utilities.EnStockHolderBuy EStockHolderBuy, Utilities.FormState EFormState, int ID_StockHolder)
        {
            InitializeComponent();

            Text = "برآوردهای استعلامی خرید سهمداران";
            amin8BubbleBar1.BringToFront();
            this.existSetrr = ESetrr;
            this.EStockHolderBuy = EStockHolderBuy;
            this.ID_StockHolder = ID_StockHolder;
        }
        #endregion

        #region Event

        private void Browse_StockHolderBuy_Load(object sender, EventArgs e)
        {
        }

        private void Browse_StockHolderBuy_Shown(object sender, EventArgs e)
        {
            try
            {
                // The binding list is created empty here rather than at construction; fetch
                // appends to it.
                BListViewStockHolderBuy = new Amin8BindingList<DataBaseControlers.ViewStockHolderBuy>();


                // Order matters: SetEvaluateForm settles ESetrr, which setDefaultValue puts on the
                // buttons and fetch filters by; fetch builds ColPro__RecIndex and loads the
                // language strings that SetGrid reads.
                SetEvaluateForm();
                setDefaultValue();
                fetch();
                SetGrid();
                DefineKey();
            }
            catch (Exception ex)
            {
                // A failure in any step above is reported with message code 700, and the form
                // stays open with whatever had been set up before it.
                this.ShowMessage(ex, SetMessage, "700");
            }
        }


        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            // Every button on the bar carries its MenuKey in Tag; a key with no case below does
            // nothing.
            MenuKey _MenuKey = (MenuKey)e.Button.Tag;

            switch (_MenuKey)
            {
                case MenuKey.New:
                    DoAdd();
                    break;
                case MenuKey.Edit:
                    DoEdit();
                    break;
                case MenuKey.Delete:
                    DoDelete();
                    break;
                case MenuKey.Sort:
                    DoSort();
                    break;
                case MenuKey.Search:
                    DoSearch();
                    break;
                case MenuKey.Print:
                    DoPrint(true);
                    break;
                case MenuKey.Exit:
                    DoExit();
                    break;
                default:
                    break;
            }
        }

        #endregion

        #region Methods

        private void SetEvaluateForm()
        {
            // ESetrr takes existSetrr when that is Buys (the menu's use), the use the list reads.
            if (existSetrr == EnSetrr.Buys) { ESetrr = existSetrr; }
        }
        private void setDefaultValue()
        {
            // For the Pharmacy kind the whole bar is hidden, so none of its commands can be
            // clicked.
            if (EStockHolderBuy == EnStockHolderBuy.Pharmacy) { amin8BubbleBar1.Visible = false; }
            else
            {
                // Run again so that the buttons built below carry the settled ESetrr; it only
                // copies a Buys value, so repeating it changes nothing.
                SetEvaluateForm();

                // The bar is cleared before the seven buttons are added; only New, Edit and Delete
                // are given ESetrr.
                amin8BubbleBar1.Items.Clear();
                amin8BubbleBar1.Items.Add(new BubbleButton(Messages.CurrentLanguageValues.CommandNew, Elsanex.Properties.Resources.NewKala, MenuKey.New, ESetrr));
                amin8BubbleBar1.Items.Add(new BubbleButton(Messages.CurrentLanguageValues.CommandEdit, Elsanex.Properties.Resources.ModifyKala, MenuKey.Edit, ESetrr));
                amin8BubbleBar1.Items.Add(new BubbleButton(Messages.CurrentLanguageValues.CommandDelete, Elsanex.Properties.Resources.DeleteKala, MenuKey.Delete, ESetrr));
                
                amin8BubbleBar1.Items.Add(new BubbleButton(Messages.CurrentLanguageValues.CommandSort, Elsanex.Properties.Resources.sort, MenuKey.Sort));
                amin8BubbleBar1.Items.Add(new BubbleButton(Messages.CurrentLanguageValues.CommandSearch, Elsanex.Properties.Resources.search, MenuKey.Search));
                amin8BubbleBar1.Items.Add(new BubbleButton(Messages.CurrentLanguageValues.CommandPrint, Elsanex.Properties.Resources.Print, MenuKey.Print));
                amin8BubbleBar1.Items.Add(new BubbleButton(Messages.CurrentLanguageValues.CommandExit, Elsanex.Properties.Resources.back, MenuKey.Exit));                
            }
        }

        private void fetch()
        {
            ListViewStockHolderBuy = new List<ViewStockHolderBuy>();
            // Rows come back for this stock holder and kind, and only those whose ID_Setrr equals
            // ESetrr are kept; when none match, the grid and the totals are empty.
            ListViewStockHolderBuy = ViewStockHolderBuy.ViwStockHolderBuy_Fetch(Utilities.AccessStockHolderBuy.Barcode, ID_StockHolder, EStockHolderBuy).Where(p => p.ID_Setrr == ESetrr).ToList();
            foreach (var row in ListViewStockHolderBuy) BListViewStockHolderBuy.Add(row);
            // The grid's DataSource is ds, so this assignment is what puts the rows on screen.
            ds.DataSource = BListViewStockHolderBuy;
            

            // Loads this form's strings into CurrentLanguageValues; the captions read below and in
            // SetGrid take these values.
            Elsanex.Messages.CurrentLanguageValues.SetLanguageValues(Elsanex.Messages.Forms.Browse_StockHolderBuy.ToString());
            ColPro__RecIndex = new ClsColumnProperties(Messages.CurrentLanguageValues.Code, AmiWrtCol.NONE, 100, DataGridViewContentAlignment.MiddleCenter, false, DataGridViewColumnSortMode.Automatic, true, false);

            lblSearch.Text = Messages.CurrentLanguageValues.SearchTilte;
            laTedad.Text = Messages.CurrentLanguageValues.Quantity;
            laMablag.Text = Messages.CurrentLanguageValues.CostTotal;
            SetSums();
        }

        /// <summary>The totals row: the quantity and the purchase amount of the rows listed.</summary>
        private void SetSums()
        {
            // The sum runs over the binding list, so it reflects changes made through the dialogs;
            // an empty list gives 0. Up to two decimals are kept: 1234.5 shows as 1,234.5.
            labTedad.Text = BListViewStockHolderBuy.Sum(p => p.UnitNumber).ToString("#,0.##");
            // No decimals are shown: 1234567.6 shows as 1,234,568.
            labMablag.Text = BListViewStockHolderBuy.Sum(p => p.PriceBuy).ToString("#,0");
        }

        /// <summary>
        /// Builds the row predicate for a filter on one property; a null result means no filter was
        /// built.
        /// </summary>
        public Expression<Func<DataBaseControlers.ViewStockHolderBuy, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            Expression<Func<ViewStockHolderBuy, bool>> filter = null;
            switch (propertyName)
            {
                case "RecIndex":
                    // RecIndex supports only Equals, and only with text that parses as an int:
                    // "42" gives p.RecIndex == 42, while "4a" or any other operand gives null.
                    if (filterOperand == FilterOperand.Equals)
                    {
                        int RecIndex;
                        if (int.TryParse(filterString, out RecIndex))
                        {
                            filter = p => p.RecIndex == RecIndex;
                        }
                    }
                    break;
                case "NameGood":
                    // Both sides are upper-cased, so "ab" matches a NameGood of "xABy". The
                    // operand is ignored here and the test is always a contains test. A row whose
                    // NameGood is null throws when the predicate runs.
                    filterString = filterString.ToUpper();
                    filter = p => (p.NameGood).ToUpper().Contains(filterString);
                    break;
                default:
                    filter = null;
                    break;
            }

            return filter;
        }

        private void SetGrid()
        {
            gleListBond_SatandardTableStyle Sts = new gleListBond_SatandardTableStyle();
            // GetType().Name of the generic binding list is its generic name with arity,
            // Amin8BindingList`1, not the row type's name.
            Sts.MappingName = BListViewStockHolderBuy.GetType().Name;

            // All three column styles come from the same ColPro__RecIndex settings and differ only
            // in alignment and caption.
            Sts.GridColumnStyles.Add(ColPro__RecIndex.SetColumnPropertyNumeric(8, 7, System.Drawing.ContentAlignment.MiddleCenter));
            ColPro__RecIndex.HeaderText = Messages.CurrentLanguageValues.Quantity;
            Sts.GridColumnStyles.Add(ColPro__RecIndex.SetColumnPropertyNumeric(8, 7, System.Drawing.ContentAlignment.MiddleRight));
            ColPro__RecIndex.HeaderText = "مبلغ خرید";
            Sts.GridColumnStyles.Add(ColPro__RecIndex.SetColumnPropertyNumeric(8, 7, System.Drawing.ContentAlignment.MiddleCenter));

            Sts.ListeCollone = new System.Collections.ArrayList();

            // Each entry pairs NameGood with one grid field and shares the same filterMethod and
            // sort flag.
            Sts.ListeCollone.Add(new ColonListe("NameGood", "CodeFarsiLetter", filterMethod, Utilities.AmiSortFlag.AlphabeticShingle));
            Sts.ListeCollone.Add(new ColonListe("NameGood", "UnitNumber", filterMethod, Utilities.AmiSortFlag.AlphabeticShingle));
            Sts.ListeCollone.Add(new ColonListe("NameGood", "PriceBuy", filterMethod, Utilities.AmiSortFlag.AlphabeticShingle));

            dataGridView1.GridAmin8TableStyle = Sts;
            dataGridView1.IntegralHeight = true;
            dataGridView1.CaptionVisible = false;
            // The grid is read-only, so rows change only through the edit dialog.
            dataGridView1.ReadOnly = true;
        }

        private void DefineKey()
        {
        }

        private void DoEnter()
        {
            if (dataGridView1.Focused)
            {
                // Tab moves focus on from the grid; when the grid isn't focused, Enter does
                // nothing here.
                SendKeys.Send("{TAB}");
            }
        }

        private void DoExit()
        {
            this.Close();
        }
        private void DoExit(DialogResult DResult)
        {
            if (DResult == DialogResult.OK)
            {
                DoExit();
            }
        }
        private void DoHome()
        {
            // DoHome and DoEnd pick column 0 of the first or last row; with no rows, the last
            // index is -1.
            dataGridView1.CurrentCell = dataGridView1[0, 0];
        }
        private void DoEnd()
        {
            dataGridView1.CurrentCell = dataGridView1[0, Convert.ToInt32(dataGridView1.RowCount - 1)];
        }
        /// <summary>
        /// Pending SendKeys tables are sent before the dialog opens. Afterwards the grid returns to
        /// the dialog's current row. On OK this form copies the dialog's result, and closes when a
        /// caller opened it as a dialog.
        /// </summary>
        private void DoEdit()
        {
            foreach (SendKeys_Class SendK_Class in ListSendKey) { SendK_Class.SendKey_Table(); }

            // The dialog is given the binding list itself and the current row index. After it
            // closes, curIndex and RecIndexBuy are read back from it.
            Browse_StockHolderBuy_Edit Browse_StockHolderBuy_Edit = new Browse_StockHolderBuy_Edit(this.ESetrr, EStockHolderBuy, FormState.Edit, BListViewStockHolderBuy, dataGridView1.CurrentRowIndex);
            Browse_StockHolderBuy_Edit.Browse_StockHolderBuy_Edit_Name(Name);
            Browse_StockHolderBuy_Edit.ShowDialog();

            dataGridView1.CurrentRowIndex = Browse_StockHolderBuy_Edit.curIndex;

            ListRecIndexBuy = Browse_StockHolderBuy_Edit.RecIndexBuy;
            // Recomputed after the dialog closes because the dialog holds the shared list.
            SetSums();

            // In WinForms, setting DialogResult to anything but None on a form shown with
            // ShowDialog closes that form, so a modal browse also closes when the dialog ends with
            // Cancel.
            this.DialogResult = Browse_StockHolderBuy_Edit.DialogResult;

            // Explicitly closes only when this form was itself opened with ShowDialog and the
            // dialog ended with OK.
            if (Modal && Browse_StockHolderBuy_Edit.DialogResult == DialogResult.OK) { this.DoExit(DialogResult.OK); }

        }
        private void DoAdd()
        {

            foreach (SendKeys_Class SendK_Class in ListSendKey) { SendK_Class.SendKey_Table(); }

            Browse_StockHolderBuy_Edit Browse_StockHolderBuy_Edit = new Browse_StockHolderBuy_Edit(this.ESetrr, EStockHolderBuy, FormState.Add, BListViewStockHolderBuy, dataGridView1.CurrentRowIndex);
            Browse_StockHolderBuy_Edit.Browse_StockHolderBuy_Edit_Name(Name);
            Browse_StockHolderBuy_Edit.ShowDialog();

            // Same sequence as DoEdit but with FormState.Add; the dialog's curIndex becomes the
            // grid's current row.
            dataGridView1.CurrentRowIndex = Browse_StockHolderBuy_Edit.curIndex;
            ListRecIndexBuy = Browse_StockHolderBuy_Edit.RecIndexBuy;
            SetSums();
            this.DialogResult = Browse_StockHolderBuy_Edit.DialogResult;

            if (Modal && Browse_StockHolderBuy_Edit.DialogResult == DialogResult.OK) { this.DoExit(DialogResult.OK); }
        }
        private void DoDelete()
        {
            foreach (SendKeys_Class SendK_Class in ListSendKey) { SendK_Class.SendKey_Table(); }

            // Delete copies neither RecIndexBuy nor the dialog's DialogResult, so ListRecIndexBuy
            // and this form's result stay as they were and the form stays open.
            Browse_StockHolderBuy_Edit Browse_StockHolderBuy_Edit = new Browse_StockHolderBuy_Edit(this.ESetrr, EStockHolderBuy, FormState.Delete, BListViewStockHolderBuy, dataGridView1.CurrentRowIndex);
            Browse_StockHolderBuy_Edit.Browse_StockHolderBuy_Edit_Name(Name);
            Browse_StockHolderBuy_Edit.ShowDialog();

            dataGridView1.CurrentRowIndex = Browse_StockHolderBuy_Edit.curIndex;
            SetSums();
        }
        private void DoSort()
        {
            // Sorting and searching are left entirely to the grid's own selection dialogs.
            dataGridView1.SelectSort();
        }
        private void DoSearch()
        {
            dataGridView1.SelectSearch();
        }
        private void DoPrint(bool Preview)
        {
        }
        private void DoPrintWithPreview()
        {
            // Runs only when the bar's preview button is among its items.
            if (amin8BubbleBar1.Items.Contains(amin8BubbleBar1.OutlookBarBubbleButtonPrintPreView))
            {
                Amin8PrintPagePreView Amin8PrintPagePreView = new Amin8PrintPagePreView(amin8BubbleBar1.OutlookBarBubbleButtonPrintPreView);

                Amin8PrintPagePreView.ShowDialog();
            }
        }
        private void DoPrintWithOutPreview()
        {
            // Prints ListViewStockHolderBuy, which the dialogs are never given, so it holds the
            // rows as fetched.
            Utilities.PrintWithoutPreview.PrintSimpleListWithoutPreview(ListViewStockHolderBuy);

        }

        #endregion
    }
}
