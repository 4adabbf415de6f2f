/*
 * Shows a grid of rows loaded for one code, a date range and an invoice-number range, and puts a
 * running total and the row count into the form, panel and tab titles. The constructor stores the
 * criteria and prepares the columns. The Load handler binds the list and registers the keys, and
 * the Shown handler loads the rows through fetch. Each change to the bound list reruns
 * dgvGozareshAvamel_OnListChanged, which recomputes the total. Search, print, navigation and
 * selection actions are reached by function keys and by bubble-bar buttons.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DataBaseControlers;
using DevComponents.DotNetBar;
using UserControls;
using Utilities;
using DataColumn = System.Data.DataColumn;
using DataRow = System.Data.DataRow;
using DataTable = System.Data.DataTable;
using Excel = Microsoft.Office.Interop.Excel;
using Exception = System.Exception;
using Font = System.Drawing.Font;
using Keys = System.Windows.Forms.Keys;

#endregion

namespace Elsanex
{
	public partial class Browse_GozareshAvamel : Amin8Form
	{
		/// <summary>
		/// Rows shown in the grid. fetch fills it, DoSearch and the Clear button filter it in
		/// place, and the total and count in the titles are computed from it.
		/// </summary>
		private Amin8BindingList<clsViewGozareshAvamel> lstbndGozareshAvamel;
		/// <summary>
		/// Selection table passed unchanged to the view as dtSelected in fetch.
		/// </summary>
		private DataTable dtSelected;
		/// <summary>
		/// This and the fields below hold the criteria from the constructor. fetch copies them into
		/// the view, and the dates and invoice range also go into the panel title and the printed
		/// report.
		/// </summary>
		private Decimal codeAmel;
		private string nameAmel;
		private string azTarikh;
		private string taTarikh;
		private int azFactor;
		private int taFactor;
		
		/// <summary>
		/// Handles to grid columns, each looked up by name in setGrid so that captions and
		/// visibility can be set through them.
		/// </summary>
		private ClsColumnProperties ColRadif, ColKh_for, ColName, ColFactor, ColSh_san_f, ColDate, ColCode_kf, ColCode_kf_onvan, ColPrice, ColMaliat, ColTakkh, ColTakkhHF
            , ColBed_Code, ColBed_Code_onvan, ColBes_Code, ColBes_Code_onvan, ColMablagh_avamel, ColCode1, ColName1, ColCode2, ColName2, ColCode3, ColName3, ColCode_Kamun, ColCode_Madan, ColCode_Gatee, ColCode_SumTedad;

		private clsViewGozareshAvamel VGozareshAvamel;
		/// <summary>
		/// Visibility flags for four optional columns, read once in setGrid.
		/// </summary>
		private bool showKamun, showMadan, showGatee, showTedad;
		/// <summary>
		/// Tab caption captured in setGrid. Every title rebuilt on a list change starts from it.
		/// </summary>
		private string title;

		private IContainer components;
		private NewAmin8DataGridView dgvGozareshAvamel;
		private UCLabel lab_search;
		private Amin8BubbleBar amin8BubbleBar1;
		private BubbleBarTab bubbleBarTab1;
		private NewUCGroupPanel newAmin8GroupPanel1;
		private BindingSource bndGozareshAvamel;

        #region Initial



        /// <summary>
        /// Order matters here. InitializeComponent creates the grid and the tab before setGrid
        /// reads them. The list-changed handler is attached before the rows are fetched at Shown,
        /// so the first fill already updates the titles.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Browse_GozareshAvamel(EnSetrr pESetrr, user pCurrentUsers, DataTable dtSelected, Decimal codeAmel, string nameAmel, string azTarikh, string taTarikh, int azFactor, int taFactor)
          : base(pESetrr, pCurrentUsers)
        {
            InitializeComponent();

            this.dtSelected = dtSelected;
            lstbndGozareshAvamel = new Amin8BindingList<clsViewGozareshAvamel>();
            this.codeAmel = codeAmel;
            this.nameAmel = nameAmel;
            this.azTarikh = azTarikh;
            this.taTarikh = taTarikh;
            this.azFactor = azFactor;
            this.taFactor = taFactor;
            dgvGozareshAvamel.OnListChanged += dgvGozareshAvamel_OnListChanged;
            setGrid();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Browse_GozareshAvamel_Load(Object sender, EventArgs e)
        {
            // The binding source is pointed at the list only at Load. The grid already uses this
            // binding source as its data source from InitializeComponent.
            bndGozareshAvamel.DataSource = lstbndGozareshAvamel;
            DefineKey();
            // Clear resets all three search fields and drops the list filter, giving the same
            // state as an empty search in DoSearch.
            TopCalculatorControl.ClearButton.Click += delegate
            {
                lab_search.searchstring = "";
                lab_search.searchsumorcount = null;
                lab_search.searchexpression = null;
                lstbndGozareshAvamel.RemoveFilter();
                dgvGozareshAvamel.Refresh();
            };
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Browse_GozareshAvamel_Shown(Object sender, EventArgs e)
        {
            // Rows are loaded only once the form is visible. Column widths are spread
            // proportionally after the fill.
            dgvGozareshAvamel.AlarmForm();
            fetch();
            dgvGozareshAvamel.ProportionalColumns(800.0);
        }

        #endregion

        #region Method
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void setGrid()
		{
			dgvGozareshAvamel.AutoGenerateColumns = false;
			// Columns come from the form's own definitions instead of automatic generation, and
			// the names looked up below refer to those definitions.
			dgvGozareshAvamel.GetColumnsByControl(this);
			ColRadif = dgvGozareshAvamel.Cols["col_Radif"];
			ColKh_for = dgvGozareshAvamel.Cols["ColKh_for"];
			ColName = dgvGozareshAvamel.Cols["ColName"];
			ColFactor = dgvGozareshAvamel.Cols["col_factor"];
			ColSh_san_f = dgvGozareshAvamel.Cols["col_Sh_san_f"];
			ColDate = dgvGozareshAvamel.Cols["colDate"];
			ColCode_kf = dgvGozareshAvamel.Cols["col_Code_kf"];
			ColCode_kf_onvan = dgvGozareshAvamel.Cols["colCode_kf_onvan"];
			ColPrice = dgvGozareshAvamel.Cols["Col_Price"];
			ColMaliat = dgvGozareshAvamel.Cols["Col_Maliat"];
			ColTakkh = dgvGozareshAvamel.Cols["Col_Takkh"];
			ColTakkhHF = dgvGozareshAvamel.Cols["Col_TakkhHF"];
			ColBed_Code = dgvGozareshAvamel.Cols["col_Bed_Code"];
			ColBed_Code_onvan = dgvGozareshAvamel.Cols["colBed_Code_onvan"];
			ColBes_Code = dgvGozareshAvamel.Cols["col_Bes_Code"];
			ColBes_Code_onvan = dgvGozareshAvamel.Cols["colBes_Code_onvan"];
			ColMablagh_avamel = dgvGozareshAvamel.Cols["col_Mablagh_avamel"];
			ColCode1 = dgvGozareshAvamel.Cols["ColCode1"];
			ColName1 = dgvGozareshAvamel.Cols["ColName1"];
			ColCode2 = dgvGozareshAvamel.Cols["ColCode2"];
			ColName2 = dgvGozareshAvamel.Cols["ColName2"];
			ColCode3 = dgvGozareshAvamel.Cols["ColCode3"];
			ColName3 = dgvGozareshAvamel.Cols["ColName3"];
			ColCode_Kamun = dgvGozareshAvamel.Cols["ColCode_Kamun"];
			ColCode_Madan = dgvGozareshAvamel.Cols["ColCode_Madan"];
			ColCode_Gatee = dgvGozareshAvamel.Cols["ColCode_Gatee"];
			ColCode_SumTedad = dgvGozareshAvamel.Cols["ColCode_SumTedad"];
			// the invoice fields' captions as the common functions give them
			var cmn = new clsPublicFunction.Common();
			ColKh_for.HeaderText = cmn.GetColumnCaption("factor", "Kh_for");
			ColSh_san_f.HeaderText = cmn.GetColumnCaption("factor", "Sh_san_f");
			ColCode_kf.HeaderText = cmn.GetColumnCaption("factor", "Code_kf");
			ColCode_kf_onvan.HeaderText = cmn.GetColumnCaption("factor", "Code_kf_name");
			ColTakkh.HeaderText = cmn.GetColumnCaption("factor", "Takkh");
			// the other fields' captions as the agents list, the sales balance, the entries and exits and the floating levels give them
			ColMaliat.HeaderText = "مالیات";
			ColFactor.HeaderText = "فاکتور";
			ColBed_Code.HeaderText = "حساب بدهکار";
			ColBes_Code.HeaderText = "حساب بستانکار";
			ColCode1.HeaderText = "کد سطح 1";
			ColCode2.HeaderText = "کد سطح 2";
			ColCode3.HeaderText = "کد سطح 3";
			ColName1.HeaderText = "سطح 1";
			ColName2.HeaderText = "سطح 2";
			ColName3.HeaderText = "سطح 3";
			// The four optional columns follow the show flags. Because setGrid runs from the
			// constructor, the flags hold whatever they contain at that moment, which is false by
			// default.
			ColCode_Kamun.Visible = showKamun;
			ColCode_Madan.Visible = showMadan;
			ColCode_Gatee.Visible = showGatee;
			ColCode_SumTedad.Visible = showTedad;
			// The tab caption set in InitializeComponent becomes the base for every later title.
			title = bubbleBarTab1.Text;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void fetch()
        {
            // A new view carrying the current user is built on each call. Every criterion,
            // including ExpF_Code, is copied into its fields before FillList writes the matching
            // rows into the bound list.
            VGozareshAvamel = new clsViewGozareshAvamel(new clsViewGozareshAvamel.Viewfields(currentUsers));
            VGozareshAvamel.Fields.azTarikh = azTarikh;
            VGozareshAvamel.Fields.taTarikh = taTarikh;
            VGozareshAvamel.Fields.azFactor = azFactor;
            VGozareshAvamel.Fields.taFactor = taFactor;
            VGozareshAvamel.Fields.CodeOrId = codeAmel;
            VGozareshAvamel.Fields.ExpId = ExpF_Code;
            VGozareshAvamel.Fields.dtSelected = dtSelected;
            VGozareshAvamel.FillList(lstbndGozareshAvamel);
        }
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void dgvGozareshAvamel_OnListChanged(EnGridSummaryCall CallAs)
		{
			// Rows with a zero amount are left out before summing, and if none remain the total
			// stays 0. For example, amounts 1500, 0 and 2500 give 4000.
			Decimal MablaghAvamel = 0M;
			var VLRial = lstbndGozareshAvamel.Where(row => (Decimal)row.Mablagh_avamel != 0M);
			if (VLRial.Any()) MablaghAvamel = VLRial.Sum(row => (Decimal)row.Mablagh_avamel);
			// The form text carries the name, the total formatted by EnTomanToString, and the
			// grid's current RowCount.
			Text = @"گزارش عوامل ( " + nameAmel + @" ), 
جمع کل فاکتورهای عوامل: " + MablaghAvamel.EnTomanToString() + @" تومان ، تعداد رکورد: " + dgvGozareshAvamel.RowCount;
            // The panel and the tab get the same total and count, prefixed by the saved title and
            // the date range. The saved title is used rather than the tab text, which is
            // overwritten here, so the text does not grow on each change.
            newAmin8GroupPanel1.Text = bubbleBarTab1.Text = title + 
                ":: " + 
                 " تاریخ خرید: از " + azTarikh + @" تا " + taTarikh
                + ", جمع کل فاکتورهای عوامل: " + MablaghAvamel.EnTomanToString() + @" تومان ، تعداد رکورد: " + dgvGozareshAvamel.RowCount;
            newAmin8GroupPanel1.TitleStyleRightAligned = false;
            newAmin8GroupPanel1.Refresh();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Expression<Func<clsViewGozareshAvamel, Boolean>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
		{
			// Starts as a match-everything predicate, which is also what an empty search string
			// and the catch branch return.
			Expression<Func<clsViewGozareshAvamel, Boolean>> fd = row => true;
			if (filterString.IsEmptyString()) return fd;
			try
			{
				{
					// Each field is turned into text and tested with Contains against the search
					// string as given. Text fields are lower-cased first while the search string
					// is not, and numeric fields are cast before conversion. A row matches if any
					// one field contains the string; for example, a search of 25 matches a Price
					// of 1250.
					fd = row => (Convert.ToString((Int64)row.Factor).Contains(filterString))
								|| (row.Kh_for.ToLower().Contains(filterString))
								|| (row.Name.ToLower().Contains(filterString))
								|| (Convert.ToString((Double)row.Price).ToLower().Contains(filterString))
								|| (row.Name1.ToLower().Contains(filterString))
								|| (row.Name2.ToLower().Contains(filterString))
								|| (row.Name3.ToLower().Contains(filterString))
								|| (Convert.ToString((Double)row.Mablagh_avamel).Contains(filterString))
								|| (row.Kh_for.ToLower().Contains(filterString))
								|| (Convert.ToString((Double)row.Takkh).Contains(filterString))
								|| (Convert.ToString((Int64)row.TakkhHF).Contains(filterString))
								|| (Convert.ToString((Double)row.Maliat).Contains(filterString));
					return fd;
				}
			}
			catch (Exception ex)
			{
				return fd;
			}
		}
		#endregion

		#region Print



		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DoPrint(Boolean Preview)
		{
		    // The column layout is loaded from the template file before printing, so the report
		    // uses the template's layout.
		    dgvGozareshAvamel.GetColumnsByFilePath(this.GetDgvTemplatePath("{0}_07-01"));
		    // When TedadChapBargeha is below 2, preview is forced. With a value of 1, a call with
		    // false still previews; with 3, the argument decides.
		    Boolean isPreview = esetrrMain.TedadChapBargeha < 2 ? true : Preview;
            string hesabTitle1 =  title;
            var dtMailRoot = esetrrMain.GetDirectoryMailRoot();

            var trprt = new GozareshAvamel_rpt(this.ExpF_Title);
            trprt.lblTitleReport.Text = hesabTitle1;

            // The title serves as both header and report text, and the date and invoice ranges are
            // passed along with it.
            ReportPrinter.Browse_GozareshAvamel(esetrrMain, hesabTitle1, null, true, dtMailRoot, trprt,
                hesabTitle1, "", isPreview, this.ExpF_Title, null,
                azTarikh, taTarikh, azFactor, taFactor);
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DoPrintWithPreview()
		{
			DoPrint(true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DoPrintWithOutPreview()
		{
			DoPrint(false);
		}
		#endregion

		#region Action

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DoExit()
		{
			// The parent form is activated before closing so that focus returns to it.
			BaseParent.Activate();
			Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DoHome()
		{
			dgvGozareshAvamel.SetFocus();
			dgvGozareshAvamel.MoveFirst();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DoEnd()
		{
			dgvGozareshAvamel.SetFocus();
			dgvGozareshAvamel.MoveLast();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DoSort()
		{
			dgvGozareshAvamel.EditColumns();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DoSearch()
		{
			// Runs first because the branches below read searchstring and searchexpression.
			lab_search.analysisexpression();
			// Empty text clears any filter. A non-blank expression is tried as a row filter, and
			// if that throws, filterMethod is used on the plain text instead. A blank expression
			// goes straight to filterMethod. If the text is non-empty but the expression is null,
			// nothing changes.
			if (lab_search.searchstring == @"")
			{
				lstbndGozareshAvamel.RemoveFilter();
				dgvGozareshAvamel.Refresh();
			}
			else if (lab_search.searchexpression != null)
				if (lab_search.searchexpression.Trim() != @"")
				{
					try
					{
						lstbndGozareshAvamel.RowFilter(lab_search.searchexpression);
					}
					catch
					{
						lstbndGozareshAvamel.Filter(filterMethod(null, lab_search.searchstring, FilterOperand.Contains));
					}
					dgvGozareshAvamel.Refresh();
				}
				else
				{
					lstbndGozareshAvamel.Filter(filterMethod(null, lab_search.searchstring, FilterOperand.Contains));
					dgvGozareshAvamel.Refresh();
				}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DoSelectRow()
		{
			dgvGozareshAvamel.SetFocus();
			// Toggles the check state of the grid's first column.
			dgvGozareshAvamel.Cols[0].Checked = !dgvGozareshAvamel.Cols[0].Checked;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DoSelectAll()
		{
			dgvGozareshAvamel.SetFocus();
			// Checks the first column across as many rows as the list currently holds.
			dgvGozareshAvamel.Cols[0].CheckAll(lstbndGozareshAvamel.Count);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DoReverseSelect()
		{
			dgvGozareshAvamel.SetFocus();
			dgvGozareshAvamel.Cols[0].ReverseCheckAll(lstbndGozareshAvamel.Count);
		}
		#endregion

		#region Keys

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DefineKey()
		{
			// Each key maps to one action. Ctrl+F5 calls SetGridTemplate_FromFileTxt.
			DefineKey(Keys.F7, () => DoSearch());
			DefineKey(Keys.F9, () => DoPrintWithPreview());
			DefineKey(Keys.F10, () => DoPrintWithOutPreview());
			DefineKey(Keys.Escape, () => DoExit());
			DefineKey(Keys.F3, () => DoHome());
			DefineKey(Keys.F4, () => DoEnd());
			DefineKey(Keys.F5, () => DoSort());
			DefineKey(Keys.F6, () => DoSelectRow());
			DefineKey(Keys.ControlKey, Keys.A, () => DoSelectAll());
			DefineKey(Keys.ControlKey, Keys.S, () => DoReverseSelect());
			DefineKey(Keys.ControlKey, Keys.F5, () => SetGridTemplate_FromFileTxt());
		}

		#endregion

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void amin8BubbleBar1_ButtonClick(Object sender, ClickEventArgs e)
		{
			// The button's Tag is converted to an integer and looked up with GetActionByInt. A tag
			// with no action does nothing.
			Action action = GetActionByInt(e.Button.Tag.EnToInt32(), null);
			if (action != null) action();
		}

		#region Designer

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// Owned components are released only when disposing, and the base class then finishes
			// its own cleanup.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Controls are added with the fill panel first and the bubble bar last. WinForms docks the
		/// later-added controls first, so the bubble bar sits at the top, the search label sits
		/// under it, and the panel fills the rest.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			components = new Container();
			amin8BubbleBar1 = new Amin8BubbleBar();
			bubbleBarTab1 = new BubbleBarTab(components);
			lab_search = new UCLabel();
			newAmin8GroupPanel1 = new NewUCGroupPanel();
			dgvGozareshAvamel = new NewAmin8DataGridView();
			bndGozareshAvamel = new BindingSource(components);
			newAmin8GroupPanel1.SuspendLayout();
			SuspendLayout();

			amin8BubbleBar1.Dock = DockStyle.Top;
			amin8BubbleBar1.Name = "amin8BubbleBar1";
			amin8BubbleBar1.Tabs.Add(bubbleBarTab1);
			amin8BubbleBar1.ButtonClick += amin8BubbleBar1_ButtonClick;

			bubbleBarTab1.Name = "bubbleBarTab1";
			bubbleBarTab1.Text = "گزارش عوامل";

			lab_search.Dock = DockStyle.Top;
			lab_search.Name = "lab_search";

			dgvGozareshAvamel.Dock = DockStyle.Fill;
			dgvGozareshAvamel.Name = "dgvGozareshAvamel";
			dgvGozareshAvamel.DataSource = bndGozareshAvamel;

			newAmin8GroupPanel1.Dock = DockStyle.Fill;
			newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
			newAmin8GroupPanel1.Controls.Add(dgvGozareshAvamel);

			ClientSize = new System.Drawing.Size(900, 600);
			Controls.Add(newAmin8GroupPanel1);
			Controls.Add(lab_search);
			Controls.Add(amin8BubbleBar1);
			Name = "Browse_GozareshAvamel";
			Load += Browse_GozareshAvamel_Load;
			Shown += Browse_GozareshAvamel_Shown;

			newAmin8GroupPanel1.ResumeLayout(false);
			ResumeLayout(false);
		}

		#endregion
	}
}
