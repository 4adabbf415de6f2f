/*
 * Shows the stock of one goods item across warehouses up to a given date in a read-only grid, with
 * input, output and balance columns, and lists only rows whose balance is not zero. The
 * constructor defines the grid columns and binds a first data source. It then stores the caller's
 * goods, warehouse, date and level settings and calls fetch and SetGrid. fetch rebinds the grid
 * from clsMojodi.Stock, and SetGrid sets the window title, column visibility, styles and the
 * summary table. filterMethod turns a grid column name and an operand into a predicate over
 * viewMojodi rows. The bar's boomKala button runs fetch and SetGrid again between saving and
 * restoring the grid layout.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Linq.Expressions;
using System.Data.SqlClient;
using Utilities;
using DataBaseControlers;
using System.Drawing;
using System.Collections.Generic;


namespace Elsanex
{
	//*****************************
	//----------------Browse_MojoudiKalaDarAnbarha
	public partial class Browse_MojoudiKalaDarAnbarha : Amin8Form
	{
		#region ---------------FIELDS

		private System.Data.DataTable dtMojoudiKalaDarAnbarha;
		private System.Data.DataView dv;
		private int codeKala;
		private string nameKala;
		private clsMojodi objMojodi;
		private string TaTarikh;
		private ViewLevelAfloat vLevelAfloat1;
		private ViewLevelAfloat vLevelAfloat2;
		private ViewLevelAfloat vLevelAfloat3;
		/// <summary>
		/// When true, SetGrid shows the fine-goods code, technical code, fine-goods name and
		/// description columns; when false it hides all four.
		/// </summary>
		private bool WithKala2;
		/// <summary>
		/// Each WithLevel flag sets whether SetGrid shows the matching level-name column, if the
		/// grid has one.
		/// </summary>
		private bool WithLevel_1;
		private bool WithLevel_2;
		private bool WithLevel_3;
		private Amin8LevelAfloat UcLevel;
		private int codeAnbar;
		private string nameAnbar;
		/// <summary>
		/// The list fetch builds and binds, replaced on each fetch call.
		/// </summary>
		private DataBaseControlers.Amin8BindingList<DataBaseControlers.viewMojodi> lstbndMojodi;
		private ClsColumnProperties ColRadif;
		private ClsColumnProperties ColCodeConcat1;
		private ClsColumnProperties ColCodeConcat2;
		private ClsColumnProperties ColCodeConcat3;
		private ClsColumnProperties ColNameLevel1;
		private ClsColumnProperties ColNameLevel2;
		private ClsColumnProperties ColNameLevel3;
		private ClsColumnProperties ColCode_cala;
		private ClsColumnProperties ColName;
		private ClsColumnProperties ColFanni;
		private ClsColumnProperties ColCode_kkk;
		private ClsColumnProperties Colkala2Name;
		private ClsColumnProperties ColAddress;
		private ClsColumnProperties ColAnbar;
		private ClsColumnProperties ColAnbarName;
		private ClsColumnProperties ColInput;
		private ClsColumnProperties ColOutput;
		private ClsColumnProperties ColTedad;
		private viewMojodi VMojodi;
		private string title;
		#endregion


		#region ---------------DESIGNER


		/// <summary>
		/// Creates a bubble button with only its Name set; amin8BubbleBar1_ButtonClick tells
		/// buttons apart by that Name.
		/// </summary>
		private static DevComponents.DotNetBar.BubbleButton NewBubbleButton(string name)
		{
			DevComponents.DotNetBar.BubbleButton button = new DevComponents.DotNetBar.BubbleButton();
			button.Name = name;
			return button;
		}
		#endregion


		#region ---------------INITIALIZE
		//---------------INITIALIZE
		public Browse_MojoudiKalaDarAnbarha(string titleString, int codeKala, string nameKala,
			string pTaTarikh, clsMojodi pobjMojodi,
			ViewLevelAfloat pvLevelAfloat1, ViewLevelAfloat pvLevelAfloat2, ViewLevelAfloat pvLevelAfloat3,
			bool pWithKala2,
			bool pWithLevel_1, bool pWithLevel_2, bool pWithLevel_3, Amin8LevelAfloat pUcLevel,
			int codeAnbar, string nameAnbar,
			user pCurrentUser, EnSetrr pESetrr
			)
		{
			// Any failure while building the form is reported through NotifyError and sets
			// DialogResult to Cancel, so the exception never reaches the caller.
			try
			{
				title = titleString;
				InitializeComponent();
				// The grid's columns, under the names SetGrid and filterMethod give them.
				_dataGridView = dataGridView1;
				// Each entry's first string is the grid column name, and its third is the
				// viewMojodi property of the same data, for example "bndAnbar_Code" and
				// Anbar_Code, the pair filterMethod uses.
				_ColumnsPropertis = new List<ClsColumnProperties> {
					(ColAnbar = new ClsColumnProperties("bndAnbar_Code", "کد انبار", "Anbar_Code", 70, true, false)),
					(ColAnbarName = new ClsColumnProperties("bndAnbarName", "نام انبار", "Name", 150, true, false)),
					(ColCode_cala = new ClsColumnProperties("bndCode_kala", "کد کالا", "Code_Kala", 80, true, false)),
					(ColName = new ClsColumnProperties("bndName", "نام کالا", "Kala", 200, true, false)),
					(ColFanni = new ClsColumnProperties("bnd0dCode0dFanni", "کد فنی", "Kala_Code_Fanni", 100, true, false)),
					(ColCode_kkk = new ClsColumnProperties("bndCode_kala_2", "کد ریز کالا", "Kala_Code_Ghati", 100, true, false)),
					(Colkala2Name = new ClsColumnProperties("bndkala2Name", "نام ریز کالا", "Kala2", 150, true, false)),
					(ColAddress = new ClsColumnProperties("bndAddress", "شرح", "Sharh", 150, true, false)),
					(ColInput = new ClsColumnProperties("bndInput", "ورودی", "Input", 90, true, false)),
					(ColOutput = new ClsColumnProperties("bndOutput", "خروجی", "Output", 90, true, false)),
					(ColTedad = new ClsColumnProperties("bndTedad", "موجودی", "Tedad", 90, true, false)) };
				SetGridColumnsPropertis();
				// A read-only list: no new row, which an empty list would select and fail on.
				dataGridView1.AllowUserToAddRows = false;
				// Non-admin users get the per-user stock query and admins get the admin query,
				// both for this warehouse and goods code as of the current time.
				if (!pCurrentUser.IsAdmin)
					bndViewMojodi.DataSource = clsMojodi.GetDtUnionformMojodiSubForUser(DoBaseUser, true, codeAnbar, DateTime.Now, codeKala);
				else
					bndViewMojodi.DataSource = clsMojodi.GetDtUnionformMojodiSubForAdmin(DoBaseUser, true, codeAnbar, DateTime.Now, codeKala);

				// fetch and SetGrid read these fields, so they must be assigned before either of
				// them runs below.
				this.codeKala = codeKala;
				this.nameKala = nameKala;
				this.objMojodi = pobjMojodi;
				TaTarikh = pTaTarikh;
				vLevelAfloat1 = pvLevelAfloat1;
				vLevelAfloat2 = pvLevelAfloat2;
				vLevelAfloat3 = pvLevelAfloat3;
				this.WithKala2 = pWithKala2;
				this.WithLevel_1 = pWithLevel_1;
				this.WithLevel_2 = pWithLevel_2;
				this.WithLevel_3 = pWithLevel_3;
				this.UcLevel = pUcLevel;
				this.codeAnbar = codeAnbar;
				this.nameAnbar = nameAnbar;

				// Set after the columns are defined and before data and styling are applied.
				dataGridView1.DesignSetChecked = true;

				//
				fetch();

				// Runs after fetch so that the row count it checks before setting the current cell
				// reflects the loaded stock.
				SetGrid();

				DefineKey();

				// Attached only after the data and grid are set up; from then on each change of
				// the current row runs the summary handler.
				bndViewMojodi.CurrentChanged += new EventHandler(dataGridView1_RefreshSummary);

				//******
				string aa = clsMojodi.GetLevelName(codeKala, 1, DoBaseUser);
				// With no level control passed in, the bar tab's second sub-item is removed.
				if (UcLevel == null)
					bubbleBarTab1.SubItems.RemoveAt(1);

				//******
			}
			catch (Exception error)
			{
				// The error is shown to the user, and the Cancel result is set on the form.
				Utilities.SystemHelper.NotifyError(error);
				DialogResult = System.Windows.Forms.DialogResult.Cancel;
			}
		}

		#endregion
		//---------------INITIALIZE


		#region ---------------DEKEY

		private void DefineKey()
		{
		}

		#endregion
		//---------------DEKEY


		#region ---------------PRINT

		//-----------PREVIEW--------------//
		private void DoPrintPreviesF2()
		{
		}

		//-----------PREVIEW--------------//
		private void DoPrintPreviesF3()
		{
		}

		//-----------PREVIEW--------------//
		private void DoPrintPreviesF4()
		{
		}

		//-----------PREVIEW--------------//
		private void DoPrintPreviesShiftF2()
		{
		}

		//-----------PREVIEW--------------//
		private void DoPrintPreviesShiftF3()
		{
		}

		//-----------PREVIEW--------------//
		private void DoPrintPreviesShiftF4()
		{
		}

		//-----------REPORT--------------//
		private void DoPrintF2()
		{
		}

		#endregion
		//---------------PRINT


		#region ---------------SET_GRID

		private void SetGrid()
		{
			// Uses the company logo's Name as a title prefix when a logo exists; otherwise the
			// title holds only the goods name.
			if (Linq1.CompanyLogo() == null)
				this.Text = string.Format("کردکس موجودی کالای {0}در انبار", nameKala);
			else
				this.Text = string.Format("{0} کردکس موجودی کالای {1}در انبار", Linq1.CompanyLogo().Name, nameKala);

			// Every Contains check guards the indexer, so a column missing from the grid is
			// skipped instead of throwing.
			if (dataGridView1.Columns.Contains("bndAnbar_Code"))
				dataGridView1.Columns["bndAnbar_Code"].Visible = false;

			if (dataGridView1.Columns.Contains("bndCode_kala_2"))
				dataGridView1.Columns["bndCode_kala_2"].Visible = WithKala2;

			if (dataGridView1.Columns.Contains("bnd0dCode0dFanni"))
				dataGridView1.Columns["bnd0dCode0dFanni"].Visible = WithKala2;

			if (dataGridView1.Columns.Contains("bndkala2Name"))
				dataGridView1.Columns["bndkala2Name"].Visible = WithKala2;

			if (dataGridView1.Columns.Contains("bndAddress"))
				dataGridView1.Columns["bndAddress"].Visible = WithKala2;

			//************** EXISTS LEVEL "1"
			if (dataGridView1.Columns.Contains("bndNameLevel_1"))
				dataGridView1.Columns["bndNameLevel_1"].Visible = WithLevel_1;

			//************** EXISTS LEVEL "2"
			if (dataGridView1.Columns.Contains("bndNameLevel_2"))
				dataGridView1.Columns["bndNameLevel_2"].Visible = WithLevel_2;

			//************** EXISTS LEVEL "3"
			if (dataGridView1.Columns.Contains("bndNameLevel_3"))
				dataGridView1.Columns["bndNameLevel_3"].Visible = WithLevel_3;

			//************** warehouse name
			if (dataGridView1.Columns.Contains("bndanbarName"))
				dataGridView1.Columns["bndanbarName"].Visible = false;

			//************* 
			//***** 
			ClsColumnProperties[] lstColumnProperties = new ClsColumnProperties[DataGridView1CollumnDescription.GetLength(0)];
			// Each row of DataGridView1CollumnDescription gives one column's name, caption and
			// width, read by the EnGridViewColumnDescription indexes, and becomes one
			// ClsColumnProperties.
			for (int i = 0; i < DataGridView1CollumnDescription.GetLength(0); i++)
				lstColumnProperties[i] = new ClsColumnProperties(DataGridView1CollumnDescription[i, (int)EnGridViewColumnDescription.ColumnName],
					DataGridView1CollumnDescription[i, (int)EnGridViewColumnDescription.ColumnCaption],
					DataGridView1CollumnDescription[i, (int)EnGridViewColumnDescription.ColumnWidth]);
			//*** 
			JolDataGridSetStyle(dataGridView1, lstColumnProperties, "عیناً", true);
			//********
			CloumnsPropertiesAsDataRow = ClsColumnProperties.ColumnsPropertiesAsDataRow(lstColumnProperties);
			// Set before TableForCountAndSummaryInit so that the summary table is built with this
			// row count.
			RowCountMustBeSummary = 4;
			TableForCountAndSummaryInit();
			//********

			dataGridView1.ClearSelection();
			// Indexing cell [0, 0] on an empty grid would throw, which can happen when every stock
			// row had a zero balance, so the current cell is set only when there is at least one
			// row and one column.
			if (dataGridView1.Rows.Count > 0 && dataGridView1.Columns.Count > 0)
				dataGridView1.CurrentCell = dataGridView1[0, 0];
		}
		#endregion
		//---------------SET_GRID


		#region fetchincload 
		//---------------  GET DATA
		private void fetch()
		{
			// Builds a fresh binding list on every call and rebinds it, so any source bound
			// earlier, including the one chosen in the constructor, is replaced. The stock other than nil
			// of the goods, warehouse, goods group and date the screen was opened for.
			var lstMojodi = clsMojodi.Stock(codeKala, codeAnbar, objMojodi.CodeGorouhKala, TaTarikh).Where(r => r.Tedad != 0).ToList();

			// The list is kept in a field as well as being bound, so the bound rows stay reachable
			// through lstbndMojodi.
			this.lstbndMojodi = new DataBaseControlers.Amin8BindingList<DataBaseControlers.viewMojodi>(lstMojodi);
			this.bndViewMojodi.DataSource = lstbndMojodi;
		}

		#endregion
		//---------------  GET DATA


		#region FilterMethods
		// ----------------- FILTER METHODS ---------// 
		public Expression<Func<viewMojodi, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
		{
			// figure out a selector expression
			// i.e c=>c.CompanyName    
			Expression<Func<viewMojodi, object>> selector = null;
			// Only the column names listed here get a selector; any other name leaves selector
			// null, and the method then returns null.
			switch (propertyName)
			{
				case "bndAnbar_Code":
					selector = c => c.Anbar_Code;
					break;
				case "bndAnbarName":
					selector = c => c.Name;
					break;
				case "bndCode_kala":
					selector = c => c.Code_Kala;
					break;
				case "bndName":
					selector = c => c.Kala;
					break;
				case "bnd0dCode0dFanni":
					selector = c => c.Kala_Code_Fanni;
					break;
				case "bndCode_kala_2":
					selector = c => c.Kala_Code_Ghati;
					break;
				case "bndkala2Name":
					selector = c => c.Kala2;
					break;
				case "bndAddress":
					selector = c => c.Sharh;
					break;

				case "bndInput":
					selector = c => c.Input;
					break;
				case "bndOutput":
					selector = c => c.Output;
					break;
				case "bndTedad":
					selector = c => c.Tedad;
					break;
			}
			// linkFunction is a lambda statement that accepts a parameter C (of type viewMojodi)
			Expression<Func<viewMojodi, bool>> linkFunction = null;
			// An operand not handled below also leaves linkFunction null.
			if (selector != null)
			{
				switch (filterOperand)
				{
					// Calls string.Contains on the selected value with the filter text as a
					// constant, reusing the selector's parameter as the lambda's parameter.
					case FilterOperand.Contains:
						// c=>c.InputString.Contains(TheFilterParameter);
						linkFunction =
						 Expression.Lambda<Func<viewMojodi, bool>>(Expression.Call(selector.Body,
							 typeof(string).GetMethod("Contains"),
							 new Expression[] { Expression.Constant(filterString) }),
							 new ParameterExpression[] { selector.Parameters.Single() });
						break;
					// Same shape as Contains, with the single-string EndsWith overload chosen by
					// its parameter types.
					case FilterOperand.EndsWith:
						// c=>c.InputString.EndsWith(TheFilterParameter);
						linkFunction =
						 Expression.Lambda<Func<viewMojodi, bool>>(Expression.Call(selector.Body,
							 typeof(string).GetMethod("EndsWith", new Type[] { typeof(string) }),
							 new Expression[] { Expression.Constant(filterString) }),
							 new ParameterExpression[] { selector.Parameters.Single() });
						break;
					// Compares the selected value with the filter text as a constant through
					// Expression.Equal.
					case FilterOperand.Equals:
						// c=>c.InputString == TheFilterParameter
						linkFunction =
							Expression.Lambda<Func<viewMojodi, bool>>(
							 Expression.Equal(selector.Body, Expression.Constant(filterString)),
							 new ParameterExpression[] { selector.Parameters.Single() });
						break;
					// Turns the value into text with Convert.ToString(object) and compares it with
					// string.Compare, so the order is textual rather than numeric: for a balance
					// of 9 and filter "10", Compare("9", "10") is above 0 and the row passes.
					case FilterOperand.GreaterThan:
						// c => c.InputString > TheFilterParameter
						linkFunction =
							Expression.Lambda<Func<viewMojodi, bool>>(
							 Expression.GreaterThan(
								 Expression.Call(typeof(string).GetMethod("Compare", new Type[] { typeof(string), typeof(string) }),
									 Expression.Call(typeof(System.Convert).GetMethod("ToString", new Type[] { typeof(object) }), selector.Body),
									 Expression.Constant(filterString)),
								 Expression.Constant(0)),
							 new ParameterExpression[] { selector.Parameters.Single() });
						break;
					// Mirror of GreaterThan: the row passes when the value's text sorts before the
					// filter text.
					case FilterOperand.LessThan:
						// c=>c.InputString < TheFilterParameter
						linkFunction =
							Expression.Lambda<Func<viewMojodi, bool>>(
							 Expression.LessThan(
								 Expression.Call(typeof(string).GetMethod("Compare", new Type[] { typeof(string), typeof(string) }),
									 Expression.Call(typeof(System.Convert).GetMethod("ToString", new Type[] { typeof(object) }), selector.Body),
									 Expression.Constant(filterString)),
								 Expression.Constant(0)),
							 new ParameterExpression[] { selector.Parameters.Single() });
						break;

				}
			}
			// Null when the column name or the operand had no case; callers receive null in that
			// situation.
			return linkFunction;
		}
		//---------------  FILTER METHODS
		#endregion

		#region----------GRIDHELPERS


		//---------------------
		private void dataGridView1_OnListChanged(EnGridSummaryCall CallAs)
		{
			// Refreshes the row-count display for the given call kind, then runs the size handler
			// with this form as sender.
			ShowDataGridRowsCount(CallAs);
			dataGridView1_SizeChanged(this, null);
		}

		//-------------
		private void DoPrint(bool Preview, Keys EKeys = Keys.F2, bool Shift = false)
		{
		}
		#endregion

		#region ---------------MENU_LIST

		private void DoExit()
		{
			// Closes the form, as the bar's boomExit button does.
			Close();
		}

		private void DoSelectAll()
		{
		}

		private void DoInsert()
		{
		}

		private void DoEnd()
		{
		}

		private void DoHome()
		{
		}

		private void DoSort()
		{
		}

		private void DoSearch()
		{
		}

		private void DoUnSelectAll()
		{
		}

		#endregion
		//---------------MENU_LIST


		//***************
		//----------------RunLoad
		private void Browse_MojoudiKalaDarAnbarha_Load(object sender, EventArgs e)
		{
			try
			{
				// Called directly with null sender and arguments, so the size handler must not
				// depend on either.
				dataGridView1_SizeChanged(null, null);
			}
			catch (Exception error)
			{
				Utilities.SystemHelper.NotifyError(error);
				DialogResult = System.Windows.Forms.DialogResult.Cancel;
			}
		}
		//---------------------------
		//----------------RunShow
		//----------
		private void Browse_MojoudiKalaDarAnbarha_Shown(object sender, EventArgs e)
		{
			try
			{
				// Gives keyboard focus to the grid once the form is visible.
				dataGridView1.Focus();

				// With automatic columns off, a later rebind, such as the one boomKala does
				// through fetch, does not add columns for viewMojodi properties beyond those
				// already defined.
				dataGridView1.AutoGenerateColumns = false;
				dataGridView1.Refresh();
			}
			catch (Exception error)
			{
				Utilities.SystemHelper.NotifyError(error);
				DialogResult = System.Windows.Forms.DialogResult.Cancel;
			}
		}

		private void dataGridView1_DataSourceChanged(object sender, EventArgs e)
		{
			// The filter and select-all buttons are enabled only while the grid has rows, so they
			// are disabled when every stock row was dropped for a zero balance.
			bubbleBarTab1.SubItems["boomFilter"].Enabled = (dataGridView1.Rows != null && dataGridView1.Rows.Count > 0);
			bubbleBarTab1.SubItems["boomSelectAll"].Enabled = (dataGridView1.Rows != null && dataGridView1.Rows.Count > 0);
		}

		//***********
		//----------------SizeChanged
		private void dataGridView1_SizeChanged(object sender, EventArgs e)
		{

		}

		//***********
		//-------------buttons from bar
		private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
		{
			// Dispatches on the clicked item's Name; names with no case fall to default and do
			// nothing.
			switch (e.Item.Name)
			{
				//***** exit
				case ("boomExit"):
					Close();
					break;

				//***** print 
				case ("boomPreviewReport"):
					// The preview and print dialogs open modally with this form as their owner.
					PrevForm.ShowDialog(this);
					break;
				case ("boomPrintReport"):
					Print.ShowDialog(this);
					break;

				//****** sort 
				case ("boomSort"):
					break;

				//****** filter 
				case ("boomFilter"):
					break;

				//****** save grid 
				case ("boomSaveGrid"):
					break;

				//**** restore grid
				case ("boomRestoreGrid"):
					break;

				//****** foter 
				case ("boomFooter"):
					break;

				//****** select all
				case "boomSelectAll":
					break;

				// The layout and filter are saved before rebinding, because fetch replaces the
				// data source and SetGrid resets column visibility; restoring afterwards puts the
				// user's grid arrangement back on the new rows.
				case "boomKala":
					//********
					dataGridView1.SaveLayoutGrid();
					//*******
					dataGridView1.SaveFilterGridNew("  کردکید", "");
					//******
					fetch();
					// SetGrid runs again after fetch so that the title, visibility, styles,
					// summary table and current cell match the new rows.
					SetGrid();
					//*******
					dataGridView1.RestoreLayoutGrid(6);
					break;

				case "boomMantagheh_1":
					break;

				case "boomMantagheh_2":
					break;

				case "boomMantagheh_3":
					break;

				default:
					break;
			}
		}
	}
}
