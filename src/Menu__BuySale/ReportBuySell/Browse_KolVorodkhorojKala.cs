/*
 * Shows a read-only grid of item movement rows and, under it, the row count and the sums of
 * quantity (Meghdar) and total price (PriceKol), both for all rows and for the selected rows. The
 * constructor only stores the filter values. The Load handler then sets the hotkeys, builds the
 * grid columns and calls fetch. fetch queries ClsViewKolVorodkhorojKala.SelectAll and binds the
 * result through a BindingSource. dataGridView1_OnListChanged recomputes the summary labels after
 * each fetch and whenever the list or the selection changes. Buttons on the bubble bar are
 * dispatched by their Tag to the navigation helpers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Janus.Windows.GridEX;
using DataBaseControlers;
using DataBaseControlers.StoreDataSetTableAdapters;
using UserControls;
using Utilities;

 

namespace Elsanex.Menu__BuySale.ReportBuySell
{
	/// <summary>
	/// ESetrr, CurrentUsers, currentClass and the Key1Exit, Key2Preview and Key3Print properties
	/// are not declared in this class, so they come from the Fennotro8Form base.
	/// </summary>
	public class Browse_KolVorodkhorojKala : Fennotro8Form
	{
		/// <summary>
		/// Nothing is queried here. The arguments are only stored, and the query runs later from
		/// the Load handler. codeKala2, CodeAnbar and the three level lists take effect only when
		/// their matching With flag is true. code_cala and TaTarikh are always passed on.
		/// </summary>
		public Browse_KolVorodkhorojKala(EnSetrr pESetrr, user pCurrentUsers, string TaTarikh, decimal code_cala, int codeKala2, 
            int CodeAnbar, List<Int64> ListIDLevel1, List<Int64> ListIDLevel2, List<Int64> ListIDLevel3, 
            bool WithKala2, bool WithAnbar, bool WithLevel1, bool WithLevel2, bool WithLevel3)
		{
			// Creates the controls and subscribes the Load handler, which is what later triggers
			// the fetch.
			InitializeComponent();
			ESetrr = pESetrr;
			CurrentUsers = pCurrentUsers;
			this.TaTarikh = TaTarikh;
			this.code_cala = code_cala;
			this.codeKala2 = codeKala2;
			this.CodeAnbar = CodeAnbar;
			this.ListIDLevel1 = ListIDLevel1;
			this.ListIDLevel2 = ListIDLevel2;
			this.ListIDLevel3 = ListIDLevel3;
			this.WithKala2 = WithKala2;
			this.WithAnbar = WithAnbar;
			this.WithLevel1 = WithLevel1;
			this.WithLevel2 = WithLevel2;
			this.WithLevel3 = WithLevel3;
		}

		#region Designer

		/// <summary>
		/// Owns bubbleBarTab1 and the BindingSource ds, so both are disposed together with the
		/// form.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private UserControls.NewUCGroupPanel fennotro8GroupPanel1;
		private System.Windows.Forms.Panel panel1;
		public UserControls.UCLabel lab_Search;
		private NewFennotro8DataGridView dataGridView1;
		private Fennotro8BubbleBar Fennotro8BubbleBar1;
		private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
		private DevComponents.DotNetBar.BubbleButton mbtnMyExportToExcel;
		/// <summary>
		/// Sits between AList and the grid. fetch points it at a new list each time and rebinds the
		/// grid to it.
		/// </summary>
		private System.Windows.Forms.BindingSource ds;
		private UserControls.UCTableLayoutPanel tableLayoutPanel1;
		public UserControls.UCLabel label10;
		public UserControls.UCLabel labSumTedad;
		public UserControls.UCLabel labTopicSumBestan;
		public UserControls.UCLabel labTopicSumBedeh;
		public UserControls.UCLabel labCount;
		public UserControls.UCLabel labSumPriceKol;
		private DevComponents.DotNetBar.BubbleButton mbtnMyExportToCSV;
		public UserControls.UCLabel LaCountSelected;
		public UserControls.UCLabel LabCountSelected;
		public UserControls.UCLabel LaSumTedadSelected;
		public UserControls.UCLabel labSumTedadSelected;
		public UserControls.UCLabel laSumPriceKolSelected;
		public UserControls.UCLabel labSumPriceKolSelected;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Docking follows reverse z-order, and Controls.Add appends to the back, so the control
		/// added last is docked first. The bubble bar therefore takes the top edge before the group
		/// panel fills the rest. The summary table takes the bottom edge before panel1 fills.
		/// lab_Search takes the top of panel1 before the grid fills what is left. Both the grid's
		/// OnListChanged event and its SelectionChanged event lead to the same summary method.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.fennotro8GroupPanel1 = new UserControls.NewUCGroupPanel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.lab_Search = new UserControls.UCLabel();
			this.dataGridView1 = new NewFennotro8DataGridView();
			this.Fennotro8BubbleBar1 = new Fennotro8BubbleBar();
			this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
			this.mbtnMyExportToExcel = new DevComponents.DotNetBar.BubbleButton();
			this.mbtnMyExportToCSV = new DevComponents.DotNetBar.BubbleButton();
			this.ds = new System.Windows.Forms.BindingSource(this.components);
			this.tableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
			this.label10 = new UserControls.UCLabel();
			this.labSumTedad = new UserControls.UCLabel();
			this.labTopicSumBestan = new UserControls.UCLabel();
			this.labTopicSumBedeh = new UserControls.UCLabel();
			this.labCount = new UserControls.UCLabel();
			this.labSumPriceKol = new UserControls.UCLabel();
			this.LaCountSelected = new UserControls.UCLabel();
			this.LabCountSelected = new UserControls.UCLabel();
			this.LaSumTedadSelected = new UserControls.UCLabel();
			this.labSumTedadSelected = new UserControls.UCLabel();
			this.laSumPriceKolSelected = new UserControls.UCLabel();
			this.labSumPriceKolSelected = new UserControls.UCLabel();
			this.SuspendLayout();

			this.bubbleBarTab1.Buttons.AddRange(new DevComponents.DotNetBar.BubbleButton[] {
				this.mbtnMyExportToExcel,
				this.mbtnMyExportToCSV});
			this.Fennotro8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
			this.Fennotro8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
			this.Fennotro8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.Fennotro9BubbleBar1_ButtonClick);

			this.label10.Text = "تعداد:";
			this.labTopicSumBedeh.Text = "جمع مقدار:";
			this.labTopicSumBestan.Text = "جمع مبلغ کل:";
			this.LaCountSelected.Text = "تعداد انتخابی:";
			this.LaSumTedadSelected.Text = "مقدار انتخابی:";
			this.laSumPriceKolSelected.Text = "مبلغ انتخابی:";
			// Each caption stands before its value, the totals of all rows above those of the selected rows.
			this.tableLayoutPanel1.Controls.Add(this.label10);
			this.tableLayoutPanel1.Controls.Add(this.labCount);
			this.tableLayoutPanel1.Controls.Add(this.labTopicSumBedeh);
			this.tableLayoutPanel1.Controls.Add(this.labSumTedad);
			this.tableLayoutPanel1.Controls.Add(this.labTopicSumBestan);
			this.tableLayoutPanel1.Controls.Add(this.labSumPriceKol);
			this.tableLayoutPanel1.Controls.Add(this.LaCountSelected);
			this.tableLayoutPanel1.Controls.Add(this.LabCountSelected);
			this.tableLayoutPanel1.Controls.Add(this.LaSumTedadSelected);
			this.tableLayoutPanel1.Controls.Add(this.labSumTedadSelected);
			this.tableLayoutPanel1.Controls.Add(this.laSumPriceKolSelected);
			this.tableLayoutPanel1.Controls.Add(this.labSumPriceKolSelected);
			this.tableLayoutPanel1.ColumnCount = 6;
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;

			this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridView1.OnListChanged += new ListChanged(this.dataGridView1_OnListChanged);
			this.dataGridView1.SelectionChanged += (s, e) => this.dataGridView1_OnListChanged(Utilities.EnGridSummaryCall.BySelectedChanged);
			this.lab_Search.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Controls.Add(this.dataGridView1);
			this.panel1.Controls.Add(this.lab_Search);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;

			this.fennotro8GroupPanel1.Controls.Add(this.panel1);
			this.fennotro8GroupPanel1.Controls.Add(this.tableLayoutPanel1);
			this.fennotro8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;

			this.Controls.Add(this.fennotro8GroupPanel1);
			this.Controls.Add(this.Fennotro8BubbleBar1);
			this.Name = "Browse_KolVorodkhorojKala";
			this.Load += new System.EventHandler(this.Browse_KolVorodkhorojKala_Load);
			this.Shown += new System.EventHandler(this.Browse_KolVorodkhorojKala_Shown);
			this.ResumeLayout(false);
		}

		#endregion

		#region Fields

		private clsShowMessage objShowMessage;
		/// <summary>
		/// Holds the rows currently bound to the grid. It stays null until the first fetch and is
		/// replaced, not refilled, on every fetch.
		/// </summary>
		private Fennotro8BindingList<DataBaseControlers.Class.F_Reports.F_KolVorodkhorojKala.ClsViewKolVorodkhorojKala> AList;
		private DataBaseControlers.Class.F_Reports.F_KolVorodkhorojKala.ClsViewKolVorodkhorojKala v;
		/// <summary>
		/// Passed to SelectAll unchanged, as a string.
		/// </summary>
		string TaTarikh;
		decimal code_cala;
		int codeKala2;
		int CodeAnbar;

		/// <summary>
		/// Sent to the query only when the matching WithLevel flag is true. Otherwise null is sent
		/// in its place.
		/// </summary>
		List<Int64> ListIDLevel1;
		List<Int64> ListIDLevel2;
		List<Int64> ListIDLevel3;

		bool WithKala2;
		bool WithAnbar;
		bool WithLevel1;
		bool WithLevel2;
		bool WithLevel3;

		/// <summary>
		/// Set by SetGrid, unlike the other column properties, which are locals.
		/// </summary>
		Utilities.ClsColumnProperties ColPro__Kh_for;
		Utilities.ClsColumnProperties ColPro__Factor;
		Utilities.ClsColumnProperties ColPro__CodeKala;

		#endregion
	
		#region Control Events

		/// <summary>
		/// SetGrid runs before fetch, so AutoGenerateColumns is already off and the column
		/// properties are registered by the time a data source is set.
		/// </summary>
		private void Browse_KolVorodkhorojKala_Load(object sender, EventArgs e)
		{
			DefineKey();
			SetGrid();
			fetch(true);
		}

		private void Browse_KolVorodkhorojKala_Shown(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The clicked item's Tag is parsed as an int and cast to EnButtonState. New opens
		/// DoShowFactor, Home goes to the first row and ED goes to the last. Any other value does
		/// nothing. A missing or non-numeric Tag throws inside the try and is ignored by the empty
		/// catch.
		/// </summary>
		private void Fennotro9BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
		{
			try
			{
				int Tag = int.Parse(e.Item.Tag.ToString());
				switch ((EnButtonState)Tag)
				{
					case EnButtonState.New: DoShowFactor(); break;
					case EnButtonState.Home: DoHome(); break;
					case EnButtonState.ED: DoEnd(); break;
				}
			}
			catch { }
		}
		#endregion

		#region Functions
		/// <summary>
		/// Clears the grid's columns and then registers eleven read-only, non-editable column
		/// definitions in display order. Kh_code is the only one created hidden. Only Meghdar and
		/// PriceKol use AggregateFunction.Sum; every other column uses None.
		/// </summary>
		private void SetGrid()
		{
			dataGridView1.Columns.Clear();
			Utilities.ClsColumnProperties ColPro__Kh_code = new Utilities.ClsColumnProperties
			{
				ColumnName = "Kh_code",
				HeaderText = "کد",
				FilterMember = "Kh_code",
				FilterEditType = FilterEditType.NumericSpinner,
				IsReadOnly = true,
				EnLanguage = currentClass.Language,
				Width = 100,
				VisibleChangeAble = true,
				Visible = false,
				VisibleFromBuilder = false,
				VisiblePopupFilter = true,
				VisiblePopupSort = true,
				VisibleRightPanel = true,

				AllowCopy = true,
				AllowEdit = false,
				GridSummaryCall = Utilities.EnGridSummaryCall.ToCall,
				GridSummaryCalculate = Janus.Windows.GridEX.AggregateFunction.None
			};

			ColPro__Kh_for = new Utilities.ClsColumnProperties
			{
				ColumnName = "Kh_for",
				HeaderText = "نوع فاکتور",
				FilterMember = "Kh_for",
				FilterEditType = FilterEditType.NumericSpinner,
				IsReadOnly = true,
				EnLanguage = currentClass.Language,
				Width = 100,
				VisibleChangeAble = true,
				Visible = true,
				VisibleFromBuilder = false,
				VisiblePopupFilter = true,
				VisiblePopupSort = true,
				VisibleRightPanel = true,

				AllowCopy = true,
				AllowEdit = false,
				GridSummaryCall = Utilities.EnGridSummaryCall.ToCall,
				GridSummaryCalculate = Janus.Windows.GridEX.AggregateFunction.None
			};

			ColPro__Factor = new Utilities.ClsColumnProperties
			{
				ColumnName = "Factor",
				HeaderText = "شماره فاکتور",
				FilterMember = "Factor",
				FilterEditType = FilterEditType.NumericSpinner,
				IsReadOnly = true,
				EnLanguage = currentClass.Language,
				Width = 100,
				VisibleChangeAble = true,
				Visible = true,
				VisibleFromBuilder = false,
				VisiblePopupFilter = true,
				VisiblePopupSort = true,
				VisibleRightPanel = true,

				AllowCopy = true,
				AllowEdit = false,
				GridSummaryCall = Utilities.EnGridSummaryCall.ToCall,
				GridSummaryCalculate = Janus.Windows.GridEX.AggregateFunction.None
			};

			// Tarikh, Zaman, NameKala, BarCode and NameKalaManufaction set no FilterEditType. The
			// numeric columns use NumericSpinner.
			Utilities.ClsColumnProperties ColPro__Tarikh = new Utilities.ClsColumnProperties
			{
				ColumnName = "Tarikh",
				HeaderText = "تاریخ",
				FilterMember = "Tarikh",
				IsReadOnly = true,
				EnLanguage = currentClass.Language,
				Width = 150,
				VisibleChangeAble = true,
				Visible = true,
				VisibleFromBuilder = false,
				VisiblePopupFilter = true,
				VisiblePopupSort = true,
				VisibleRightPanel = true,

				AllowCopy = true,
				AllowEdit = false,
				GridSummaryCall = Utilities.EnGridSummaryCall.ToCall,
				GridSummaryCalculate = Janus.Windows.GridEX.AggregateFunction.None
			};

			Utilities.ClsColumnProperties ColPro__Zaman = new Utilities.ClsColumnProperties
			{
				ColumnName = "Zaman",
				HeaderText = "زمان",
				FilterMember = "Zaman",
				IsReadOnly = true,
				EnLanguage = currentClass.Language,
				Width = 150,
				VisibleChangeAble = true,
				Visible = true,
				VisibleFromBuilder = false,
				VisiblePopupFilter = true,
				VisiblePopupSort = true,
				VisibleRightPanel = true,

				AllowCopy = true,
				AllowEdit = false,
				GridSummaryCall = Utilities.EnGridSummaryCall.ToCall,
				GridSummaryCalculate = Janus.Windows.GridEX.AggregateFunction.None
			};

			ColPro__CodeKala = new Utilities.ClsColumnProperties
			{
				ColumnName = "CodeKala",
				HeaderText = "کد کالا",
				FilterMember = "CodeKala",
				FilterEditType = FilterEditType.NumericSpinner,
				IsReadOnly = true,
				EnLanguage = currentClass.Language,
				Width = 150,
				VisibleChangeAble = true,
				Visible = true,
				VisibleFromBuilder = false,
				VisiblePopupFilter = true,
				VisiblePopupSort = true,
				VisibleRightPanel = true,

				AllowCopy = true,
				AllowEdit = false,
				GridSummaryCall = Utilities.EnGridSummaryCall.ToCall,
				GridSummaryCalculate = Janus.Windows.GridEX.AggregateFunction.None
			};

			Utilities.ClsColumnProperties ColPro__NameKala = new Utilities.ClsColumnProperties
			{
				ColumnName = "NameKala",
				HeaderText = "نام کالا",
				FilterMember = "NameKala",
				IsReadOnly = true,
				EnLanguage = currentClass.Language,
				Width = 200,
				VisibleChangeAble = true,
				Visible = true,
				VisibleFromBuilder = false,
				VisiblePopupFilter = true,
				VisiblePopupSort = true,
				VisibleRightPanel = true,

				AllowCopy = true,
				AllowEdit = false,
				GridSummaryCall = Utilities.EnGridSummaryCall.ToCall,
				GridSummaryCalculate = Janus.Windows.GridEX.AggregateFunction.None
			};

			Utilities.ClsColumnProperties ColPro__BarCode = new Utilities.ClsColumnProperties
			{
				ColumnName = "BarCode",
				HeaderText = "بارکد",
				FilterMember = "BarCode",
				IsReadOnly = true,
				EnLanguage = currentClass.Language,
				Width = 200,
				VisibleChangeAble = true,
				Visible = true,
				VisibleFromBuilder = false,
				VisiblePopupFilter = true,
				VisiblePopupSort = true,
				VisibleRightPanel = true,

				AllowCopy = true,
				AllowEdit = false,
				GridSummaryCall = Utilities.EnGridSummaryCall.ToCall,
				GridSummaryCalculate = Janus.Windows.GridEX.AggregateFunction.None
			};

			Utilities.ClsColumnProperties ColPro__NameKalaManufaction = new Utilities.ClsColumnProperties
			{
				ColumnName = "NameKalaManufaction",
				HeaderText = "سازنده",
				FilterMember = "NameKalaManufaction",
				IsReadOnly = true,
				EnLanguage = currentClass.Language,
				Width = 200,
				VisibleChangeAble = true,
				Visible = true,
				VisibleFromBuilder = false,
				VisiblePopupFilter = true,
				VisiblePopupSort = true,
				VisibleRightPanel = true,

				AllowCopy = true,
				AllowEdit = false,
				GridSummaryCall = Utilities.EnGridSummaryCall.ToCall,
				GridSummaryCalculate = Janus.Windows.GridEX.AggregateFunction.None
			};

			// The grid's Sum aggregate is separate from the summary labels. Those labels compute
			// their own totals with LINQ in dataGridView1_OnListChanged.
			Utilities.ClsColumnProperties ColPro__Meghdar = new Utilities.ClsColumnProperties
			{
				ColumnName = "Meghdar",
				HeaderText = "مقدار",
				FilterMember = "Meghdar",
				FilterEditType = FilterEditType.NumericSpinner,
				IsReadOnly = true,
				EnLanguage = currentClass.Language,
				Width = 100,
				VisibleChangeAble = true,
				Visible = true,
				VisibleFromBuilder = false,
				VisiblePopupFilter = true,
				VisiblePopupSort = true,
				VisibleRightPanel = true,

				AllowCopy = true,
				AllowEdit = false,
				GridSummaryCall = Utilities.EnGridSummaryCall.ToCall,
				GridSummaryCalculate = Janus.Windows.GridEX.AggregateFunction.Sum
			};

			// The column holds the total price of each row and is summed like Meghdar.
			Utilities.ClsColumnProperties ColPro__PriceKol = new Utilities.ClsColumnProperties
			{
				ColumnName = "PriceKol",
				HeaderText = "مبلغ کل",
				FilterMember = "PriceKol",
				FilterEditType = FilterEditType.NumericSpinner,
				IsReadOnly = true,
				EnLanguage = currentClass.Language,
				Width = 100,
				VisibleChangeAble = true,
				Visible = true,
				VisibleFromBuilder = false,
				VisiblePopupFilter = true,
				VisiblePopupSort = true,
				VisibleRightPanel = true,

				AllowCopy = true,
				AllowEdit = false,
				GridSummaryCall = Utilities.EnGridSummaryCall.ToCall,
				GridSummaryCalculate = Janus.Windows.GridEX.AggregateFunction.Sum
			};
			// Turning off AllowUserToAddRows means the grid shows no blank new row. Such a row
			// would have no DataBoundItem.
			dataGridView1.AutoGenerateColumns = false;
			dataGridView1.AllowUserToAddRows = false;
			dataGridView1.ColumnProperties.Columns.Add(ColPro__Kh_code);
			dataGridView1.ColumnProperties.Columns.Add(ColPro__Kh_for);
			dataGridView1.ColumnProperties.Columns.Add(ColPro__Factor);
			dataGridView1.ColumnProperties.Columns.Add(ColPro__Tarikh);
			dataGridView1.ColumnProperties.Columns.Add(ColPro__Zaman);
			dataGridView1.ColumnProperties.Columns.Add(ColPro__CodeKala);
			dataGridView1.ColumnProperties.Columns.Add(ColPro__NameKala);
			dataGridView1.ColumnProperties.Columns.Add(ColPro__BarCode);
			dataGridView1.ColumnProperties.Columns.Add(ColPro__NameKalaManufaction);
			dataGridView1.ColumnProperties.Columns.Add(ColPro__Meghdar);
			dataGridView1.ColumnProperties.Columns.Add(ColPro__PriceKol);
		}

		private Expression<Func<DataBaseControlers.Class.F_Reports.F_KolVorodkhorojKala.ClsViewKolVorodkhorojKala, bool>> filterMethod(string propertyName, string filterString, Utilities.FilterOperand filterOperand)
		{
			return null;
		}

		/// <summary>
		/// Each call builds a new list from a fresh query, binds it, and then refreshes the summary
		/// labels. Calling it again reloads the rows with the same filters.
		/// </summary>
		private  void fetch(bool IsLoad)
		{
			// The movements up to the date limit, narrowed by each filter whose With* flag is on
			// (and by the item when one is given).
			AList = new Fennotro8BindingList<DataBaseControlers.Class.F_Reports.F_KolVorodkhorojKala.ClsViewKolVorodkhorojKala>(
				DataBaseControlers.Class.F_Reports.F_KolVorodkhorojKala.ClsViewKolVorodkhorojKala.SelectAll(TaTarikh, code_cala,
					WithKala2 ? codeKala2 : null, WithAnbar ? CodeAnbar : null,
					WithLevel1 ? ListIDLevel1 : null, WithLevel2 ? ListIDLevel2 : null, WithLevel3 ? ListIDLevel3 : null));
			// AList is assigned before binding, so selection events raised during binding already
			// sum the new rows.
			ds.DataSource = AList;
			dataGridView1.DataSource = ds;
			// Recomputes the labels for the list that was just bound, marking the call as
			// AfterFetch.
			dataGridView1_OnListChanged(Utilities.EnGridSummaryCall.AfterFetch);
		}

		/// <summary>
		/// Totals are taken from the whole AList, whatever CallAs says. Selection totals come from
		/// the grid's SelectedRows. "{0:n0}" groups thousands and rounds to whole numbers. For
		/// example, Meghdar values 2, 5 and 3 give "10", and PriceKol values 1,234,567.6 and 0.5
		/// give "1,234,568" under a culture that uses commas.
		/// </summary>
		private void dataGridView1_OnListChanged(Utilities.EnGridSummaryCall CallAs)
		{
			// Count and sums of quantity and total price: of all rows, and of the selected ones.
			var rows = AList ?? new Fennotro8BindingList<DataBaseControlers.Class.F_Reports.F_KolVorodkhorojKala.ClsViewKolVorodkhorojKala>();
			labCount.Text = rows.Count.ToString();
			labSumTedad.Text = string.Format("{0:n0}", rows.Sum(r => r.Meghdar));
			labSumPriceKol.Text = string.Format("{0:n0}", rows.Sum(r => r.PriceKol));
			// Each selected row is mapped back to its bound object. Rows whose DataBoundItem is
			// not a ClsViewKolVorodkhorojKala become null and are dropped before counting.
			var selected = dataGridView1.SelectedRows.Cast<DataGridViewRow>()
				.Select(r => r.DataBoundItem as DataBaseControlers.Class.F_Reports.F_KolVorodkhorojKala.ClsViewKolVorodkhorojKala).Where(r => r != null).ToList();
			LabCountSelected.Text = selected.Count.ToString();
			labSumTedadSelected.Text = string.Format("{0:n0}", selected.Sum(r => r.Meghdar));
			labSumPriceKolSelected.Text = string.Format("{0:n0}", selected.Sum(r => r.PriceKol));
		}

		/// <summary>
		/// Assigns Escape, Ctrl+P and Ctrl+O to the inherited exit, preview and print key
		/// properties.
		/// </summary>
		private void DefineKey()
		{
			Key1Exit = Keys.Escape;
			Key2Preview = Keys.Control | Keys.P;
			Key3Print = Keys.Control | Keys.O;
		}

		protected override void DoSetHotkeyParams()
		{}

		private void DoShowFactor()
		{
		}
		/// <summary>
		/// Each navigation helper ends with Select so that the grid has keyboard focus again after
		/// the bubble bar click.
		/// </summary>
		private void DoEnd()
		{
			dataGridView1.MoveLast();
			dataGridView1.Select();
		}
		private void DoHome()
		{
			dataGridView1.MoveFirst();
			dataGridView1.Select();
		}

		private void DoSelectRow()
		{
			dataGridView1.SelectRow();
			dataGridView1.Select();
		}

		private void DoSelectAll()
		{
			dataGridView1.SelectAll();
			dataGridView1.Select();
		}

		private void DoExit()
		{
			this.Close();
		}
		private void DoSort()
		{
			dataGridView1.ShowSortPanel();
			dataGridView1.Select();
		}
		private void DoSearch()
		{
			// Switches the grid to automatic filtering and then gives it focus.
			dataGridView1.AllowFilter(Janus.Windows.GridEX.FilterMode.Automatic);
			dataGridView1.Select();
		}

		private void DoPrint(bool Preview)
		{

		}
		/// <summary>
		/// Both wrappers delegate to DoPrint and differ only in the Preview flag.
		/// </summary>
		private void DoPrintWithPreview()
		{
			DoPrint(true);
		}
		private void DoPrintWithOutPreview()
		{
			DoPrint(false);
		}
		private void DoReverseSelect()
		{
			dataGridView1.ReverseSelect();
			dataGridView1.Select();
		}

		#endregion
	}
}
