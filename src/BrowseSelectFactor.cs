/*
 * A form that loads records from a query restricted to et_fac 1 or 4, and optionally to a kh_for
 * value and a date range, into a grid with totals below it. The constructor stores the filter
 * values, Load registers the keyboard shortcuts and then calls Fetch, and the filter button copies
 * the date boxes into StartDate/EndDate before calling Fetch again. Each Fetch rebinds the grid,
 * rewrites the three total labels, recolours the rows and clears dtSelected. Callers read the
 * picked rows through RowSelected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using DevComponents.DotNetBar;
using Facets;
using Janus.Windows.GridEX;
using Microsoft.Office.Interop.Excel;
using UserControls;
using Utilities;
using Application = Microsoft.Office.Interop.Excel.Application;
using DataTable = System.Data.DataTable;
using MessageBox = System.Windows.Forms.MessageBox;

namespace Elsanex
{
	public class BrowseSelectFactor : Amin8Form
	{
		private System.ComponentModel.IContainer components = null;
		private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
		private Amin8DataGridView grdFactors;
		private UserControls.UCLabel labJamMablagFactor;
		private UserControls.UCLabel laJamTedadFactor;
		private UserControls.UCLabel laTedadFactor;
		private UserControls.UCLabel lblSearch;
		private UserControls.UCTableLayoutPanel amin8TableLayoutPanel1;
		private UserControls.UCLabel lblTasviehNaShode;
		private UserControls.UCLabel amin8Label2;
		private UserControls.UCLabel labTedadFactor;
		private UserControls.UCLabel lblTasviehShode;
		private UserControls.UCLabel amin8Label1;
		private System.Windows.Forms.Panel pnlDate;
		private UserControls.UCLabel laAzTarikh;
		private UserControls.UCLabel laTaTarikh;
		public Amin8TextBox txtAzTarikh;
		public Amin8TextBox txtTaTarikh;
		private UserControls.UCButton btnSetFilter;
		List<ViewSpeedFactor> ListViewSpeedFactor;
		DataView dv;
		decimal kh_for = 0;
		string StartDate;
		string EndDate;
		Utilities.bargg Barg;
		private Amin8BubbleBar amin8BubbleBar1;
		private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
		private DataTable m_dtSelected;
		/// <summary>
		/// Fetch sets the backing field to null on every reload, so any value assigned here lasts
		/// only until the next fetch.
		/// </summary>
		public DataTable dtSelected
		{
			get { return m_dtSelected; }
			set { m_dtSelected = value; }
		}

		/// <summary>
		/// Returns null when no row is selected; otherwise builds a new list by casting each
		/// selected item's DataRow to ViewSpeedFactor.
		/// </summary>
		public List<ViewSpeedFactor> RowSelected
		{
			get
			{
				if (grdFactors.SelectedRow != null)
				{
					var l = new List<ViewSpeedFactor>();
					foreach (var row in grdFactors.SelectedItems)
					{
						ViewSpeedFactor t = (ViewSpeedFactor)row.DataRow;
						l.Add(t);
					}
					return l;
				}
				else
					return null;

			}

		}
		/// <summary>
		/// Null dates become "" because Fetch and EvaluateAndSetDefault treat "" as "no bound"; a
		/// pkh_for of 0 means Fetch adds no kh_for condition.
		/// </summary>
		public BrowseSelectFactor(user pCurrentUser, Utilities.EnSetrr pESetrr, Utilities.FormState FS,decimal pkh_for,string pStartDate,string pEndDate,Utilities.bargg pBarg)
			: base(pCurrentUser, pESetrr, FS)
		{
			kh_for = pkh_for;
			StartDate = pStartDate ?? "";
			EndDate = pEndDate ?? "";
			Barg = pBarg;
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.pnlDate = new System.Windows.Forms.Panel();
			this.laAzTarikh = new UserControls.UCLabel();
			this.txtAzTarikh = new Amin8TextBox();
			this.laTaTarikh = new UserControls.UCLabel();
			this.txtTaTarikh = new Amin8TextBox();
			this.btnSetFilter = new UserControls.UCButton();
			this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
			this.grdFactors = new Amin8DataGridView();
			this.lblSearch = new UserControls.UCLabel();
			this.amin8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
			this.lblTasviehShode = new UserControls.UCLabel();
			this.amin8Label1 = new UserControls.UCLabel();
			this.lblTasviehNaShode = new UserControls.UCLabel();
			this.amin8Label2 = new UserControls.UCLabel();
			this.laTedadFactor = new UserControls.UCLabel();
			this.labTedadFactor = new UserControls.UCLabel();
			this.laJamTedadFactor = new UserControls.UCLabel();
			this.labJamMablagFactor = new UserControls.UCLabel();
			this.amin8BubbleBar1 = new Amin8BubbleBar();
			this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab();
			this.pnlDate.SuspendLayout();
			this.newAmin8GroupPanel1.SuspendLayout();
			this.amin8TableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnlDate
			// 
			this.pnlDate.Controls.Add(this.btnSetFilter);
			this.pnlDate.Controls.Add(this.txtTaTarikh);
			this.pnlDate.Controls.Add(this.laTaTarikh);
			this.pnlDate.Controls.Add(this.txtAzTarikh);
			this.pnlDate.Controls.Add(this.laAzTarikh);
			this.pnlDate.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlDate.Name = "pnlDate";
			this.pnlDate.Size = new System.Drawing.Size(800, 40);
			// 
			// laAzTarikh
			// 
			this.laAzTarikh.Location = new System.Drawing.Point(700, 10);
			this.laAzTarikh.Name = "laAzTarikh";
			// 
			// txtAzTarikh
			// 
			this.txtAzTarikh.Location = new System.Drawing.Point(590, 8);
			this.txtAzTarikh.Name = "txtAzTarikh";
			// 
			// laTaTarikh
			// 
			this.laTaTarikh.Location = new System.Drawing.Point(480, 10);
			this.laTaTarikh.Name = "laTaTarikh";
			// 
			// txtTaTarikh
			// 
			this.txtTaTarikh.Location = new System.Drawing.Point(370, 8);
			this.txtTaTarikh.Name = "txtTaTarikh";
			// 
			// btnSetFilter
			// 
			this.btnSetFilter.Location = new System.Drawing.Point(260, 6);
			this.btnSetFilter.Name = "btnSetFilter";
			this.btnSetFilter.Click += new System.EventHandler(this.btnSetFilter_Click);
			// 
			// newAmin8GroupPanel1
			// 
			this.newAmin8GroupPanel1.Controls.Add(this.grdFactors);
			this.newAmin8GroupPanel1.Controls.Add(this.lblSearch);
			this.newAmin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
			// 
			// grdFactors
			// 
			this.grdFactors.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grdFactors.Name = "grdFactors";
			this.grdFactors.AllowUserToAddRows = false;
			this.grdFactors.DataSourceChanged += new System.EventHandler(this.grdFactors_DataSourceChanged);
			this.grdFactors.SizeChanged += new System.EventHandler(this.grdFactors_SizeChanged);
			this.grdFactors.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grdFactors_CellDoubleClick);
			// 
			// lblSearch
			// 
			this.lblSearch.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblSearch.Name = "lblSearch";
			// 
			// amin8TableLayoutPanel1
			// 
			this.amin8TableLayoutPanel1.ColumnCount = 4;
			this.amin8TableLayoutPanel1.RowCount = 2;
			this.amin8TableLayoutPanel1.Controls.Add(this.lblTasviehShode, 0, 0);
			this.amin8TableLayoutPanel1.Controls.Add(this.amin8Label1, 1, 0);
			this.amin8TableLayoutPanel1.Controls.Add(this.lblTasviehNaShode, 2, 0);
			this.amin8TableLayoutPanel1.Controls.Add(this.amin8Label2, 3, 0);
			this.amin8TableLayoutPanel1.Controls.Add(this.laTedadFactor, 0, 1);
			this.amin8TableLayoutPanel1.Controls.Add(this.labTedadFactor, 1, 1);
			this.amin8TableLayoutPanel1.Controls.Add(this.laJamTedadFactor, 2, 1);
			this.amin8TableLayoutPanel1.Controls.Add(this.labJamMablagFactor, 3, 1);
			this.amin8TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.amin8TableLayoutPanel1.Name = "amin8TableLayoutPanel1";
			this.amin8TableLayoutPanel1.Size = new System.Drawing.Size(800, 50);
			// 
			// labels
			// 
			this.lblTasviehShode.Name = "lblTasviehShode";
			this.amin8Label1.Name = "amin8Label1";
			this.lblTasviehNaShode.Name = "lblTasviehNaShode";
			this.amin8Label2.Name = "amin8Label2";
			this.laTedadFactor.Name = "laTedadFactor";
			this.labTedadFactor.Name = "labTedadFactor";
			this.laJamTedadFactor.Name = "laJamTedadFactor";
			this.labJamMablagFactor.Name = "labJamMablagFactor";
			// 
			// amin8BubbleBar1
			// 
			this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.amin8BubbleBar1.Name = "amin8BubbleBar1";
			this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
			this.amin8BubbleBar1.ButtonClick += this.amin8BubbleBar1_ButtonClick;
			// 
			// bubbleBarTab1
			// 
			this.bubbleBarTab1.Name = "bubbleBarTab1";
			// 
			// BrowseSelectFactor
			// 
			this.ClientSize = new System.Drawing.Size(800, 500);
			this.Controls.Add(this.newAmin8GroupPanel1);
			this.Controls.Add(this.amin8TableLayoutPanel1);
			this.Controls.Add(this.amin8BubbleBar1);
			this.Controls.Add(this.pnlDate);
			this.Name = "BrowseSelectFactor";
			this.Load += new System.EventHandler(this.BrowseSpeedFactor_Load);
			this.pnlDate.ResumeLayout(false);
			this.newAmin8GroupPanel1.ResumeLayout(false);
			this.amin8TableLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}


		private void DefineKey()
		{


			this.KeyPreview = true;
			// KeyPreview lets the form see these keys before the focused control handles them.
			this.KeyDown += (sender, e) =>
			{
				switch (e.KeyCode)
				{
					case Keys.F3:
						DoSearch();
						break;
					case Keys.F6:
						DoSort();
						break;
					case Keys.Enter:
						// The check uses the exact runtime type name, so a subclass such as
						// UCButton does not match and goes to SelectNextControl.
						String s = this.ActiveControl.GetType().ToString();
						if (s != "System.Windows.Forms.Button")
							SelectNextControl();
						else
							Enter();
						break;
					case Keys.F2:
						DoPrintPreviesF2();
						break;
					case Keys.F10:
						DoExit();
						break;
					case Keys.End:
						DoEnd();
						break;
					case Keys.Home:
						DoHome();
						break;

				}
			};
		}

		private void DoExit()
		{
			base.DoExit();

		}

		/// <summary>
		/// Only a control whose exact type is Button does anything here, by clicking the filter
		/// button; grid types and all other controls fall through without moving focus.
		/// </summary>
		private void SelectNextControl()
		{
			if (this.ActiveControl.GetType().ToString() == "System.Windows.Forms.Button")
			{
				this.btnSetFilter.PerformClick();
				return;
			}
			if (this.ActiveControl.GetType().ToString() == "System.Data.DataGridView")
			{
				return;
			}
			if (this.ActiveControl.GetType().ToString() == "Elsanex.Elsanex.Amin8DataGridView")
			{
				return;
			}
		}

		private void DoPrintF2()
		{

		}
		private void DoPrintPreviesF2()
		{

		}

		private void SetGridSize()
		{
			if (grdFactors.RowCount == 0)
				return;
		}

		private void EvaluateAndSetDefault()
		{
			if (this.StartDate != "")
				txtAzTarikh.Text = this.StartDate;
		
			if (this.EndDate != "")
				txtTaTarikh.Text = this.EndDate;

		}

		private void SetGrid()
		{
			int sh = grdFactors.GetSelectedValueInt("SH_FAC");
			this.Fetch();
		}

		/// <summary>
		/// The previous DataView gets its filter cleared and is disposed before the query is
		/// rebuilt.
		/// </summary>
		public void Fetch()
		{
			DataTable dt = new ViewReferFactorDataTable();
			if (dv != null)
			{
				dv.RowFilter = "";
				dv.Dispose();
			}
			VirtualQueryDB obj = VirtualQueryDB.Search();
			if (kh_for != 0)
			{
				// The invariant culture keeps the decimal point in the SQL text, so 12.5 becomes
				// "kh_for=12.5" rather than "kh_for=12,5" under cultures that use a comma.
				obj.AddParameter("Where", " et_fac in (1,4) and kh_for=" + kh_for.ToString(CultureInfo.InvariantCulture));
			}
			else
			{
				obj.AddParameter("Where", " et_fac in (1,4) ");
			}
			
			// A date bound is sent only when it is non-empty, after conversion from the Persian
			// calendar by the helper.
			if (this.StartDate!="")
				obj.AddParameter("ts_fac", Utilities.ClsCommon.IntPersianToGregorian(this.StartDate));
			if (this.EndDate != "")
				obj.AddParameter("te_fac", Utilities.ClsCommon.IntPersianToGregorian(this.EndDate));
						
		
			grdFactors.SetDataBinding(obj.GetViewReferFactorDataTable((ViewReferFactorDataTable)(dt)), "");
			// The totals are read from obj.Medret after the query call on the same object.
			labJamMablagFactor.Text = obj.Medret["MablagOmoomi"].ToString();
			labTedadFactor.Text = obj.Medret["TedadKol"].ToString();
			laJamTedadFactor.Text = obj.Medret["TedadRadif"].ToString();
			// Colouring has to run after binding, because it reads each row's MablagOmoomi cell.
			this.SetRowColor();
			m_dtSelected = null;
		}

		private void DoPrint(bool p)
		{

		}

		private void Enter()
		{
			DoEnd();
		}


		private void DoSearch()
		{
			// BeginInvoke queues the search until the current key event has finished.
			grdFactors.BeginInvoke(new Action(() =>
			{
				grdFactors.SearchForm();

			}));
		}

		private void DoSort()
		{
			grdFactors.BeginInvoke(new Action(() =>
			{
				grdFactors.Refine();
				// Colours depend on row position, so they are reapplied after Refine reorders the
				// rows.
				this.SetRowColor();
			}));
		}


		private void Exit()
		{
		}

		/// <summary>
		/// Moves the selection down one row. It does nothing on an empty grid or when the current
		/// cell is already on the last row.
		/// </summary>
		private void DoEnd()
		{
			grdFactors.BeginInvoke(new Action(() =>
			{
				if (grdFactors.GetTotalItems() == 0)
					return;
				grdFactors.Select();
				if (grdFactors.CurrentCell.RowIndex < grdFactors.GetTotalItems() - 1)
				{
					if (grdFactors.SelectedRow != null)
						grdFactors.GetRow(grdFactors.SelectedRow.Position + 1).Selected = true;
				}
			}));
		}

		/// <summary>
		/// Moves the selection up one row when the current cell is below the first row.
		/// </summary>
		private void DoHome()
		{
			grdFactors.BeginInvoke(new Action(() =>
			{
				grdFactors.Tag = true;
				if (grdFactors.CurrentCell != null && grdFactors.CurrentCell.RowIndex > 0)
				{
					if (grdFactors.SelectedRow != null)
						grdFactors.GetRow(grdFactors.SelectedRow.Position - 1).Selected = true;
				}
			}));
		}

		/// <summary>
		/// The current row is LightYellow. A row whose MablagOmoomi text is exactly "0" is
		/// MistyRose. Other odd rows are White and other even rows are #e1fbe5. For example, index
		/// 3 with "0" is MistyRose and index 2 with 1500 is #e1fbe5.
		/// </summary>
		private void SetRowColor()
		{
			var rowIndex = grdFactors.CurrentCell != null ? grdFactors.CurrentCell.RowIndex : -1;
			for (int index = 0; index < grdFactors.RowCount; index++)
			{
				var row = grdFactors.GetRow(index);
				// This is a string comparison, so only the exact text "0" counts as zero.
				var isSatisfying = row.Row.Cells["MablagOmoomi"].Value.ToString() == "0" ? false : true;

				if (rowIndex == index)
				{
					row.RowStyle.BackColor = Color.LightYellow;
					continue;
				}
				if (index % 2 != 0)
				{
					if (isSatisfying)
					{
						row.RowStyle.BackColor = Color.White;
					}
					else
					{
						row.RowStyle.BackColor = Color.MistyRose;
					}
				}
				else
				{
					if (isSatisfying)
					{
						row.RowStyle.BackColor = ColorTranslator.FromHtml("#e1fbe5");
					}
					else
						row.RowStyle.BackColor = Color.MistyRose;
				}
			}
		}



		private void grdFactors_DataSourceChanged(object sender, EventArgs e)
		{
			// Deferred so the move to the first row happens after binding finishes.
			grdFactors.BeginInvoke(new Action(() =>
			{
				this.SetGridSize();
				if (grdFactors.RowCount != 0)
				{
					grdFactors.MoveFirst();
				}
			}));

		}

		private void grdFactors_SizeChanged(object sender, EventArgs e)
		{
		}

		private void BrowseSpeedFactor_Load(object sender, EventArgs e)
		{
			// Keys are registered before the first fetch, which runs once per Load.
			DefineKey();
			Fetch();
		}

		private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
		{
			// Only btnCancel has an action; every other name, known or not, is ignored.
			switch (e.Item.Name)
			{
				case "btnAdd":
					break;
				case "btnCancel":
					DoExit();
					break;
				case "btnEdit":
					break;
				case "btnPrint":
					break;
				case "btnPriview":
					break;
				case "btnDelete":
					break;
				case "btnArchive":
					break;
				case "btnOrganize":
					break;
				case "btnarrow":
					break;
				case "btnF9":
					break;
				default:
					break;

			}
		}

		private void grdFactors_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// A double-click goes through Enter, which advances the selection one row.
			Enter();
		}

		private void btnSetFilter_Click(object sender, EventArgs e)
		{
			// The unfilled mask text counts as an empty date, so that bound is dropped from the
			// next Fetch.
			StartDate = txtAzTarikh.Text == "  /  /    "
				? ""
				: txtAzTarikh.Text;
			EndDate = txtTaTarikh.Text == "  /  /    " ? "" : txtTaTarikh.Text;

			Fetch();
		}

		/// <summary>
		/// Returns true for any non-null argument.
		/// </summary>
		private bool isz(ViewSpeedFactor p)
		{
			if (p != null)
				return true;
			else
				return false;
		}
	}
}
