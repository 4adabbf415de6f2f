/*
 * Lists one account's invoices, chosen by the number, date and kind ranges given to the
 * constructor and by AzMablagh, in a grid bound through bindingSource1 to ABList, where each
 * view's Select_ is its tick. Load must run first, because fetch creates ABList and every key
 * handler and summary reads it. Key bindings tick or untick rows and then refresh the three footer
 * rows (all, selected and search) through dataGridView1_OnListChanged. Enter copies the ticked
 * views into ListSelected and closes the form. F3 sends the invoice codes of the chosen views to
 * PrintFactorer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.Class.F_Factor.View;
using UserControls;
using Utilities;

namespace Elsanex
{
    public class Browse_ListFactor1234 : Amin8Form
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Footer labels follow a naming pattern: la* show totals over the whole list, lab* show
        /// totals over ticked views, labSearch* show the grid's search totals, and laSearch* are
        /// the captions above them.
        /// </summary>
        private UserControls.UCLabel labJamTedadFactor;
        private UserControls.UCLabel laJamTedadFactor;
        private UserControls.UCLabel laTedadFactor;
        private UserControls.UCLabel labTedadFactor;
        /// <summary>
        /// Sits between ABList and the grid, so calling ResetBindings on the list repaints the
        /// ticks.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSource1;
        private NewAmin8DataGridView dataGridView1;
        private UserControls.UCLabel laJamTakhfif;
        private UserControls.UCLabel labJamTakhfif;
        private UserControls.UCLabel labFooter;
        private UserControls.UCLabel labSearchJamTedadFactor;
        private UserControls.UCLabel labSearchTedadFactor;
        private UserControls.UCLabel labSearchJamTakhfif;
        private UserControls.UCLabel laSearchTedadFactor;
        private UserControls.UCLabel laSearchJamTedadFactor;
        private UserControls.UCLabel laSearchJamTakhfif;
        private UserControls.NewUCGroupPanel gp;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private DevComponents.DotNetBar.BubbleButton mbtnPrintF4;
        private DevComponents.DotNetBar.BubbleButton mbtnPrintF4Ctrl;
        private DevComponents.DotNetBar.BubbleButton mbtnShowChec;
        /// <summary>
        /// Null until fetch runs. Grid row i is taken to be ABList[i] in DoSelectAll, DoInsert and
        /// the print code.
        /// </summary>
        private Amin8BindingList<clsViewFactorKharidForosh> ABList;
        private clsViewFactorKharidForosh objView;

        public DataTable dtSelected { get; set; }
        /// <summary>
        /// Set only by DoEnter, so it stays null if the form closes any other way, and it is an
        /// empty list when Enter is pressed with nothing ticked.
        /// </summary>
        public List<clsViewFactorKharidForosh> ListSelected { get; private set; }

        /// <summary>
        /// Only stores the arguments. fetch later reads the account, number, date and kind values;
        /// printing reads Title, fac_type, barg and paraPrint; GetDTPrint reads BTafkikLevelafloat.
        /// </summary>
        public Browse_ListFactor1234(string pTitle, EN_Factor pfac_type, bargg bargg, string[] paraPrint, user pCurrentUser ,
            EnSetrr pESetrr, long pCodeHesab, int pAzFactor, int pTaFactor, 
            string pAzTarikh, string pTaTarikh, List<string> pfacType,  bool pShowMaliati , 
            string expLevelAfloat,
            List<long> ListIDLevel1 ,  List<long> ListIDLevel2 , List<long> ListIDLevel3 ,
            bool BTafkikLevelafloat=false, long pKodFor = 0 ,bool FlagSh_san_f=false)
        {
            InitializeComponent();

            this.fac_type = pfac_type;
            this.barg = bargg;
            this.paraPrint = paraPrint;
            this.Title = pTitle;
            this.codeHesab = pCodeHesab;
            this.AzFactor = pAzFactor;
            this.TaFactor = pTaFactor;
            this.AzTarikh = pAzTarikh;
            this.TaTarikh = pTaTarikh;
            this.facType = pfacType;
            this.ShowMaliati = pShowMaliati;
            this.expLevelAfloat = expLevelAfloat;
            
            this.ListIDLevel1 = ListIDLevel1;
            this.ListIDLevel2 = ListIDLevel2;
            this.ListIDLevel3 = ListIDLevel3;
            this.BTafkikLevelafloat = BTafkikLevelafloat;
            this.KodFor = pKodFor;
            this.FlagSh_san_f = FlagSh_san_f;
            this.ESetrr = pESetrr;
        }

        public bool ShowLevel1 { get { return true; } }
        public bool ShowLevel2 { get { return true; } }
        public bool ShowLevel3 { get { return true; } }
        bool ShowPremiumAmount = false;

        public UserControls.UCLabel lblSearch;
        string Title;
        EN_Factor fac_type;
        bargg barg;
        string[] paraPrint;
        System.Collections.ArrayList selectPrint = new System.Collections.ArrayList();
        private String expLevelAfloat;
        /// <summary>
        /// Internal, and read by GetDTPrint, which passes them with BTafkikLevelafloat to
        /// IsInLevels to decide which views are printed.
        /// </summary>
        internal String OnvanLevel1; internal String OnvanLevel2; internal String OnvanLevel3;
        private List<long> ListIDLevel1;
        private List<long> ListIDLevel2;
        private List<long> ListIDLevel3;
        private Boolean BTafkikLevelafloat;
        private Boolean FlagSh_san_f;
        long codeHesab;
        int AzFactor;
        int TaFactor;
        string AzTarikh;
        string TaTarikh;
        List<string> facType;
        bool ShowMaliati;
        long KodFor;
        /// <summary>The least amount of an invoice listed (the seasonal tax options' given amount); none given lists every one.</summary>
        internal decimal? AzMablagh;

        #region Show Level

        private Boolean showLevel1= true, showLevel2= true, showLevel3= true;

        #endregion

        private void EvaluateForm()
        {
        }

        #region print

        private void DoPrintPreviesF2()
        {
            // Control+F3 reaches DoPrint through DoPrintF2, so both F3 bindings pass false.
            DoPrintF2();
        }

        private void DoPrintF2()
        {
            DoPrint(false);
        }

        private void DoPrint(Boolean Preview)
        {
            long SelectedCount;
            DataTable dtTemp;

            GetDTPrint(out dtTemp, out SelectedCount);
            // The question is asked before the empty check, so with zero rows it still appears and
            // then nothing is printed; answering No stops before printing.
            if (MessageBox.Show("تعداد  " + SelectedCount + "  فاکتور چاپ میشود" + Environment.NewLine + Environment.NewLine + "آیا ادامه می دهید ؟", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.No) return;
            if (dtTemp == null || dtTemp.Rows.Count == 0)
                return;
            Facets.PrintFactorer.printFactor(dtTemp, Title, fac_type, barg, paraPrint, Preview);
        }

        /// <summary>
        /// Builds a one-column table of CodeFaktor values. With no ticks, every view that passes
        /// IsInLevels is added, but SelectedCount is the whole list's size: for 5 views of which 3
        /// pass, 3 rows are added and the count is 5. With ticks, only ticked views that pass are
        /// added and counted: for 2 ticked views of which 1 passes, 1 row is added and the count is
        /// 1.
        /// </summary>
        private void GetDTPrint(out DataTable dtTemp, out long SelectedCount)
        {
            dtTemp = new DataTable();
            dtTemp.Columns.Add("CodeFaktor", typeof(long));
            object[] obj;
            SelectedCount = 0;
            if (ABList.Where(x => x.Select_).Count() == 0)
            {
                foreach (DataBaseControlers.Class.F_Factor.View.clsViewFactorKharidForosh View in ABList)
                {
                    if (F_Factor_UserControl_1234.ShowLevels.IsInLevels(View, OnvanLevel1, OnvanLevel2, OnvanLevel3, BTafkikLevelafloat))
                    {
                        obj = new object[] { View.F_Factor_Free_Property.CodeFaktor };
                        dtTemp.Rows.Add(obj);
                    }
                }


                SelectedCount = this.ABList.Count;
            }
            else
            {
                
                foreach (DataBaseControlers.Class.F_Factor.View.clsViewFactorKharidForosh View in ABList.Where(x => x.Select_))
                {
                    if (F_Factor_UserControl_1234.ShowLevels.IsInLevels(View, OnvanLevel1, OnvanLevel2, OnvanLevel3, BTafkikLevelafloat))
                    {
                        SelectedCount += 1;

                        obj = new object[] { View.F_Factor_Free_Property.CodeFaktor };
                        dtTemp.Rows.Add(obj);
                    }
                }

            }
        }

        private void DoPrintPreviesF4()
        {
            DoPrintF4();
        }

        private void DoPrintF4()
        {
            DoPrintFactors(false);
        }

        private void DoPrintFactors(Boolean Preview)
        {
        }

        #endregion

        private void DoExit()
        {
            this.Close();
        }

        private void DoSearch()
        {
        }

        private void DoSort()
        {
        }

        private void DoPrintPreviesF6()
        {
        }

        private void DoPrintF6()
        {
        }

        private void ShowChec(Boolean IsControlKey)
        {
        }

        private void DoEnter()
        {
            // Reads ticks from ABList rather than from the grid, so this relies on every tick
            // change having been written to the list.
            ListSelected = ABList.Where(x => x.Select_).ToList();
            this.Close();
        }

        private void DoSelectAll(Boolean IsSelectAllRow)
        {
            // With fewer than 2 rows there is nothing to split, so the method returns.
            if (ABList.Count < 2) return;
            int count = ABList.Count - 1;
            if (IsSelectAllRow == false)
            {
                count = this.dataGridView1.SelectedRows[0].Index;
                // With the first row selected, nothing but row 0 would change, so the method
                // returns.
                if (count == 0) return;
            }
            // Row 0's tick is the value copied downward. Rows 0 to count get it and the rows after
            // get the opposite. For example, with 6 rows, row 0 ticked and row 3 selected, rows 0
            // to 3 are ticked and rows 4 and 5 are unticked. With IsSelectAllRow true, count is
            // the last index, so every row takes row 0's value.
            bool e = (bool)this.dataGridView1[0, 0].Value;
            for (int i = 0; i <= count; i++)
            {
                ABList[i].Select_ = e;
                this.dataGridView1[0, i].Value = e;
            }

            for (int i = count + 1; i < ABList.Count; i++)
            {
                ABList[i].Select_ = !e;
                this.dataGridView1[0, i].Value = !e;
            }

            dataGridView1_OnListChanged(EnGridSummaryCall.SumCall);
        }

        private void DoInsert()
        {
        }

        private void DoInsert(Boolean IsSelectRow)
        {
            if (ABList.Count == 0) return;
            // The current tick is read from the grid cell in column 0 and its opposite is written
            // to the list. ResetBindings then repaints the cell.
            bool e = (bool)this.dataGridView1[0, this.dataGridView1.SelectedRows[0].Index].Value;

            ABList[this.dataGridView1.SelectedRows[0].Index].Select_ = !e;
            ABList.ResetBindings();
            dataGridView1_OnListChanged(EnGridSummaryCall.SumCall);
        }

        private void DoUnSelectAll()
        {
            foreach (clsViewFactorKharidForosh View in ABList)
                View.Select_ = false;
            ABList.ResetBindings();
            dataGridView1_OnListChanged(EnGridSummaryCall.SumCall);
        }

        private void DoEnd()
        {
            if (ABList.Count == 0) return;
            this.dataGridView1.Focus();
            // Unlike the list without a title row, here row 0 is the first invoice, so the last
            // index is Count - 1.
            this.dataGridView1.FocusCountinus(true, ABList.Count - 1, 0);
        }

        private void DoHome()
        {
            if (ABList.Count == 0) return;
            this.dataGridView1.Focus();
            this.dataGridView1.FocusCountinus(true, 0, 0);
        }

        /// <summary>
        /// fetch creates 13 columns: the tick column plus 12 text columns. Indices 0 to 11 get no
        /// auto-size, and the 12 width ratios are set in the same way. Row 0's tick cell is painted
        /// white on white, which is why Load calls this only when there is a row.
        /// </summary>
        private void SetGrid()
        {
            this.dataGridView1.Scrollable = false;
            dataGridView1.SetRowHeight(0, 15);

            dataGridView1.ColumnsAutoSizeModes = new flxAutoSizeModes[dataGridView1.ColumnCount];
            dataGridView1.ColumnsAutoSizeModes[0] = flxAutoSizeModes.None;
            dataGridView1.ColumnsAutoSizeModes[1] = flxAutoSizeModes.None;
            dataGridView1.ColumnsAutoSizeModes[2] = flxAutoSizeModes.None;
            dataGridView1.ColumnsAutoSizeModes[3] = flxAutoSizeModes.None;
            dataGridView1.ColumnsAutoSizeModes[4] = flxAutoSizeModes.None;
            dataGridView1.ColumnsAutoSizeModes[5] = flxAutoSizeModes.None;
            dataGridView1.ColumnsAutoSizeModes[6] = flxAutoSizeModes.None;
            dataGridView1.ColumnsAutoSizeModes[7] = flxAutoSizeModes.None;
            dataGridView1.ColumnsAutoSizeModes[8] = flxAutoSizeModes.None;
            dataGridView1.ColumnsAutoSizeModes[9] = flxAutoSizeModes.None;
            dataGridView1.ColumnsAutoSizeModes[10] = flxAutoSizeModes.None;
            dataGridView1.ColumnsAutoSizeModes[11] = flxAutoSizeModes.None;

            dataGridView1.ColumnWidthRations = new float[]{3, 10, 4.5f, 8, 15, 8, 7, 5, 6,
                                                                6, 4, 6.5f};

            this.dataGridView1.SetColumnSortable(0, true);

            this.dataGridView1[0, 0].Style.BackColor = Color.White;
            this.dataGridView1[0, 0].Style.ForeColor = Color.White;

        }

        public Expression<Func<clsViewFactorKharidForosh, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            return null;
        }

        private void changeRow()
        {
        }

        /// <summary>
        /// The account's invoices in the constructor's numbers, dates and kinds, in a grid whose first column is the tick
        /// and whose columns 11 and 12 are the quantities and discounts the search totals add.
        /// </summary>
        private void fetch()
        {
            objView = new clsViewFactorKharidForosh();
            // FindAll keeps every view when AzMablagh is null. Otherwise it keeps amounts at or
            // above it: with AzMablagh 1000, an amount of 999 is dropped and 1000 is kept.
            ABList = new Amin8BindingList<clsViewFactorKharidForosh>(objView.SelectAll(codeHesab, AzFactor, TaFactor, AzTarikh, TaTarikh, facType).FindAll(f => AzMablagh == null || f.Mablagh >= AzMablagh));
            // Columns are built only on the first call, so fetching again rebinds the data without
            // duplicating columns.
            if (dataGridView1.ColumnCount == 0)
            {
                dataGridView1.AutoGenerateColumns = false;
                dataGridView1.Columns.Add(new DataGridViewCheckBoxColumn { Name = "Select_", DataPropertyName = "Select_", HeaderText = "" });
                // names and titles are paired by index and must stay the same length. After the
                // tick column at 0, F_Factor_S7_Sum falls at 11 and F_Factor_S9_Sum at 12, which
                // are the indices the search totals add.
                string[] names = { "Tarikh", "Factor", "FactorType", "NameTarafHesab", "CodeHesab", "Mablagh", "OnvanLevel1", "OnvanLevel2", "OnvanLevel3", "Sharh", "F_Factor_S7_Sum", "F_Factor_S9_Sum" };
                string[] titles = { "تاریخ", "شماره", "نوع فاکتور", "طرف حساب", "کد حساب", "مبلغ", "سطح 1", "سطح 2", "سطح 3", "شرح", "جمع تعداد", "تخفیف" };
                for (int i = 0; i < names.Length; i++)
                    dataGridView1.CreateTextBoxColumn(names[i], 60).HeaderText = titles[i];
            }
            bindingSource1.DataSource = ABList;
            dataGridView1.DataSource = bindingSource1;
        }

        private void Browse_ListFactor1234_Load(object sender, EventArgs e)
        {
            this.Text = Title;
            lblSearch.Text = Title;
            // fetch must come first, because SetGrid, the key handlers and both summary calls read
            // ABList or the columns it creates.
            fetch();
            // SetGrid colours the first row's tick cell, so it needs a row.
            if (ABList.Count > 0)
                SetGrid();
            DefineKey();
            // MaxCall fills the "all" and "selected" rows, and SumCall fills the "search" row, so
            // both calls are needed for a full footer.
            dataGridView1_OnListChanged(EnGridSummaryCall.MaxCall);
            dataGridView1_OnListChanged(EnGridSummaryCall.SumCall);
        }

        private void Browse_ListFactor1234_Shown(object sender, EventArgs e)
        {
            dataGridView1.Focus();
        }

        private void dataGridView1_OnListChanged(EnGridSummaryCall CallAs)
        {
            // MaxCall covers the whole list and the ticked views. SumCall takes the search figures
            // from the grid's SearchTotalRows and from column sums 11 and 12, then recomputes the
            // ticked totals, so every tick change refreshes the selected row.
            if (CallAs == EnGridSummaryCall.MaxCall)
            {
                laTedadFactor.Text = ABList.Count.ToString();
                laJamTedadFactor.Text = ABList.Sum(w => w.F_Factor_Free_Property.F_Factor_S7_Sum).ToString();
                laJamTakhfif.Text = ABList.Sum(w => w.F_Factor_Free_Property.F_Factor_S9_Sum).Humanize(false, 3);

                labTedadFactor.Text = ABList.Where(x => x.Select_).Count().ToString();
                labJamTedadFactor.Text = ABList.Where(x => x.Select_).Sum(w => w.F_Factor_Free_Property.F_Factor_S7_Sum).ToString();
                labJamTakhfif.Text = ABList.Where(x => x.Select_).Sum(w => w.F_Factor_Free_Property.F_Factor_S9_Sum).Humanize(false, 3);
            }
            else if (CallAs == EnGridSummaryCall.SumCall)
            {
                labSearchTedadFactor.Text = dataGridView1.SearchTotalRows.ToString();
                labSearchJamTedadFactor.Text = dataGridView1.GetSearchColumnSum(11).Humanize(true);
                labSearchJamTakhfif.Text = dataGridView1.GetSearchColumnSum(12).Humanize(false, 3);

                labTedadFactor.Text = ABList.Where(x => x.Select_).Count().ToString();
                labJamTedadFactor.Text = ABList.Where(x => x.Select_).Sum(w => w.F_Factor_Free_Property.F_Factor_S7_Sum).ToString();
                labJamTakhfif.Text = ABList.Where(x => x.Select_).Sum(w => w.F_Factor_Free_Property.F_Factor_S9_Sum).Humanize(false, 3);
            }
        }

        private void Browse_ListFactor1234_KeyDown(object sender, KeyEventArgs e)
        {
            this.OnKeyDown(e);
            // When OnKeyDown leaves the key unhandled, focus goes back to the grid so that later
            // keys reach it.
            if (e.Handled == false) dataGridView1.Focus();
        }

        private void DefineKey()
        {
            this.KeyPreview = true;

            this.AddKey(Keys.Enter, new clsMethodCaller(DoEnter), Keys.Enter);

            this.AddKey(Keys.F3, new clsMethodCaller(DoPrintPreviesF2), Keys.Control | Keys.F3);
            this.AddKey(Keys.F3, new clsMethodCaller(DoPrintF2), Keys.F3);

            // Ctrl+Up gives every row row 0's tick, and Ctrl+Down gives it down to the selected
            // row and the opposite below.
            this.AddKey(Keys.Control | Keys.Up, () => DoSelectAll(true));
            this.AddKey(Keys.Control | Keys.Down, () => DoSelectAll(false));
            this.AddKey(Keys.Insert, new clsMethodCaller(DoInsert), Keys.Insert);
            this.AddKey(Keys.Control | Keys.E, () => ShowChec(false));
            this.AddKey(Keys.Control | Keys.F, new clsMethodCaller(DoUnSelectAll), Keys.Control | Keys.F);
            this.AddKey(Keys.Control | Keys.End, new clsMethodCaller(DoEnd), Keys.Control | Keys.End);
            this.AddKey(Keys.Control | Keys.Home, new clsMethodCaller(DoHome), Keys.Control | Keys.Home);
        }

        private void dataGridView1_CurrentCellChanged(object sender, EventArgs e)
        {

        }

        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
{
	// Each branch returns after its match; a button not listed here does nothing.
	if(e.Button == mbtnPrintF4)
	{
		DoPrintF4();
		return;
	}
	if(e.Button == mbtnPrintF4Ctrl)
	{
		DoPrintPreviesF4();
		return;
	}
	if(e.Button == mbtnShowChec)
	{
		ShowChec(false);
		return;
	}
	
	
}

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The twelve footer value and caption labels are laid out in a grid of three columns by
        /// four rows, with x = 120 + (i % 3) * 150 and y = 4 + (i / 3) * 18. For i = 4
        /// (laJamTedadFactor) this gives (270, 22). The rows hold captions, all, selected and
        /// search, in that order, matching the three lines of labFooter.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblSearch = new UserControls.UCLabel();
            this.labJamTedadFactor = new UserControls.UCLabel();
            this.laJamTedadFactor = new UserControls.UCLabel();
            this.laTedadFactor = new UserControls.UCLabel();
            this.labTedadFactor = new UserControls.UCLabel();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.dataGridView1 = new NewAmin8DataGridView();
            this.laJamTakhfif = new UserControls.UCLabel();
            this.labJamTakhfif = new UserControls.UCLabel();
            this.labFooter = new UserControls.UCLabel();
            this.labSearchJamTedadFactor = new UserControls.UCLabel();
            this.labSearchTedadFactor = new UserControls.UCLabel();
            this.labSearchJamTakhfif = new UserControls.UCLabel();
            this.laSearchTedadFactor = new UserControls.UCLabel();
            this.laSearchJamTedadFactor = new UserControls.UCLabel();
            this.laSearchJamTakhfif = new UserControls.UCLabel();
            this.gp = new UserControls.NewUCGroupPanel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.mbtnPrintF4 = new DevComponents.DotNetBar.BubbleButton();
            this.mbtnPrintF4Ctrl = new DevComponents.DotNetBar.BubbleButton();
            this.mbtnShowChec = new DevComponents.DotNetBar.BubbleButton();

            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.lblSearch.AutoSize = true;
            this.lblSearch.Location = new Point(600, 4);
            this.gp.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gp.Height = 84;
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.laSearchTedadFactor.Text = "تعداد فاکتور";
            this.laSearchJamTedadFactor.Text = "جمع تعداد";
            this.laSearchJamTakhfif.Text = "جمع تخفیف";
            this.labFooter.Text = "همه" + Environment.NewLine + "انتخاب شده" + Environment.NewLine + "جستجو";
            this.labFooter.AutoSize = true;
            this.labFooter.Location = new Point(4, 22);
            UserControls.UCLabel[] cells = { laSearchTedadFactor, laSearchJamTedadFactor, laSearchJamTakhfif, laTedadFactor, laJamTedadFactor, laJamTakhfif,
                labTedadFactor, labJamTedadFactor, labJamTakhfif, labSearchTedadFactor, labSearchJamTedadFactor, labSearchJamTakhfif };
            for (int i = 0; i < cells.Length; i++)
            {
                cells[i].AutoSize = true;
                cells[i].Location = new Point(120 + (i % 3) * 150, 4 + (i / 3) * 18);
            }
            this.ClientSize = new Size(900, 520);
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.gp.Controls.Add(this.lblSearch);
            this.gp.Controls.Add(this.labJamTedadFactor);
            this.gp.Controls.Add(this.laJamTedadFactor);
            this.gp.Controls.Add(this.laTedadFactor);
            this.gp.Controls.Add(this.labTedadFactor);
            this.gp.Controls.Add(this.laJamTakhfif);
            this.gp.Controls.Add(this.labJamTakhfif);
            this.gp.Controls.Add(this.labFooter);
            this.gp.Controls.Add(this.labSearchJamTedadFactor);
            this.gp.Controls.Add(this.labSearchTedadFactor);
            this.gp.Controls.Add(this.labSearchJamTakhfif);
            this.gp.Controls.Add(this.laSearchTedadFactor);
            this.gp.Controls.Add(this.laSearchJamTedadFactor);
            this.gp.Controls.Add(this.laSearchJamTakhfif);

            this.dataGridView1.CurrentCellChanged += new System.EventHandler(this.dataGridView1_CurrentCellChanged);

            this.bubbleBarTab1.Buttons.AddRange(new DevComponents.DotNetBar.BubbleButton[] {
                this.mbtnPrintF4,
                this.mbtnPrintF4Ctrl,
                this.mbtnShowChec});
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);

            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.gp);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "Browse_ListFactor1234";
            this.Load += new System.EventHandler(this.Browse_ListFactor1234_Load);
            this.Shown += new System.EventHandler(this.Browse_ListFactor1234_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Browse_ListFactor1234_KeyDown);
        }

    }
}
