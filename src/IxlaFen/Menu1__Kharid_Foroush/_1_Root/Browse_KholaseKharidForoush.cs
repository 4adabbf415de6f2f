/*
 * Loads a summary of purchase and sales figures per item for the filter values passed to the
 * constructor, shows the rows in a grid, and totals net sales, cost and profit in labels below it.
 * The constructor stores the filters and then runs key setup, fetch, column setup and binding.
 * Fetch must come before SetGrid and Bindings, because both use the list that fetch creates. The
 * header label names the group, company and space chosen in the title list. Function keys are
 * mapped to search, print and first/last-row navigation.
 */
using System;
using System.Windows.Forms;
using Utilities;
using System.Collections.Generic;
using Expressions = System.Linq.Expressions;
using System.ComponentModel;
using UserControls;
using System.Drawing;
using DataBaseControlers;
using DevComponents.DotNetBar;
using Microsoft.Reporting.WinForms;
using System.Linq;
using System.Linq.Expressions;

namespace Elsanex.IxlaFen.Menu1__Kharid_Foroush._1_Root
{
	/// <summary>
	/// Key actions, the row counter and child-form closing come from the Amin8Form base class,
	/// since none of them is declared here.
	/// </summary>
	public class Browse_KholaseKharidForoush : Amin8Form
	{
		#region Members
		#region Control
		private System.ComponentModel.IContainer components;
		private Amin8BubbleBar amin8BubbleBar1;
		private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
		private DevComponents.DotNetBar.BubbleButton mbtnPrintChart;
		private UserControls.NewUCGroupPanel gp;
		private NewAmin8DataGridView dataGridView1;
		private UserControls.UCLabel lblSearch;
		private System.Windows.Forms.BindingSource ds;
		#endregion Control
		/// <summary>
		/// Holds the fetched rows. The grid (through ds) and the three total labels read it, and it
		/// stays null if the fetch throws.
		/// </summary>
		Amin8BindingList<DataBaseControlers.clsViewKholaseKharidForosh> ListViewListKholaseKharidForoush;
		private int CodeGorouhKala;
		private string AzTarikh, TaTarikh;
		/// <summary>
		/// Each flag is sent to the query as 1 for true and 0 for false.
		/// </summary>
		private bool azTaTarikh, KMAMND, EMADNM, KPF, EPKH;
		private int ECalculateMojodiye;
		/// <summary>
		/// SetGrid reads indexes 0, 1 and 2, so the list needs at least three entries. A value of
		/// -1 means nothing was chosen.
		/// </summary>
		private List<int> TitleList;
        private UCTableLayoutPanel tableLayoutPanel1;
        private UCLabel labSoud;
        private UCLabel labKhalesForoush;
        private UCLabel laSoud;
        private UCLabel laKhalesForoush;
		private UCLabel laGheymatTamamShode;
        private UCLabel labGheymatTamamShode;
		#endregion Members

		#region Constructor
		/// <summary>
		/// Each called method catches its own exceptions, so a failure in one step is shown and the
		/// later steps still run. An exception from InitializeComponent, though, skips every step
		/// after it.
		/// </summary>
		public Browse_KholaseKharidForoush(int CodeGorouhKala, string AzTarikh, string TaTarikh, bool AzTaTarikh, bool KMAMND, bool EMADNM, bool KPF, bool EPKH, int ECalculateMojodiye, List<int> titleList)
		{
			try
			{
				InitializeComponent();
				this.CodeGorouhKala = CodeGorouhKala;
				this.AzTarikh = AzTarikh;
				this.TaTarikh = TaTarikh;
				this.azTaTarikh = AzTaTarikh;
				this.KMAMND = KMAMND;
				this.EMADNM = EMADNM;
				this.KPF = KPF;
				this.EPKH = EPKH;
				this.ECalculateMojodiye = ECalculateMojodiye;
				TitleList = titleList;

				// Order matters: SetGrid hooks the list built by fetch, and Bindings attaches that
				// same list to the grid.
				DefineKey();
				fetch();
				SetGrid();
				Bindings();
			}
			catch (Exception ex)
			{
				Messages.ShowException(ex);
			}
		}
		#endregion Constructor

		#region Designer
		/// <summary>
		/// Frees the designer container, which owns bubbleBarTab1 and ds, before the base form is
		/// disposed.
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
		/// Docking is laid out from the last-added control to the first. In gp, lblSearch docks top
		/// and the table docks bottom before the grid fills what is left; on the form, the bubble
		/// bar takes the top before gp fills the rest.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.amin8BubbleBar1 = new Amin8BubbleBar();
			this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
			this.mbtnPrintChart = new DevComponents.DotNetBar.BubbleButton();
			this.gp = new UserControls.NewUCGroupPanel();
			this.dataGridView1 = new NewAmin8DataGridView();
			this.lblSearch = new UserControls.UCLabel();
			this.ds = new System.Windows.Forms.BindingSource(this.components);
			this.tableLayoutPanel1 = new UCTableLayoutPanel();
			this.labSoud = new UCLabel();
			this.labKhalesForoush = new UCLabel();
			this.laSoud = new UCLabel();
			this.laKhalesForoush = new UCLabel();
			this.laGheymatTamamShode = new UCLabel();
			this.labGheymatTamamShode = new UCLabel();
			((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			this.gp.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// mbtnPrintChart
			// 
			this.mbtnPrintChart.Name = "mbtnPrintChart";
			this.mbtnPrintChart.TooltipText = "چاپ";
			// 
			// bubbleBarTab1
			// 
			this.bubbleBarTab1.Name = "bubbleBarTab1";
			this.bubbleBarTab1.Buttons.AddRange(new DevComponents.DotNetBar.BubbleButton[] { this.mbtnPrintChart });
			// 
			// amin8BubbleBar1
			// 
			this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
			this.amin8BubbleBar1.Name = "amin8BubbleBar1";
			this.amin8BubbleBar1.Size = new System.Drawing.Size(900, 50);
			this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
			// 
			// lblSearch
			// 
			this.lblSearch.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblSearch.Name = "lblSearch";
			this.lblSearch.Size = new System.Drawing.Size(900, 23);
			this.lblSearch.Text = "جستجو";
			// 
			// dataGridView1
			// 
			this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dataGridView1.Name = "dataGridView1";
			// 
			// labKhalesForoush
			// 
			this.labKhalesForoush.Name = "labKhalesForoush";
			this.labKhalesForoush.Text = "خالص فروش :";
			// 
			// laKhalesForoush
			// 
			this.laKhalesForoush.Name = "laKhalesForoush";
			this.laKhalesForoush.Text = "0";
			// 
			// labGheymatTamamShode
			// 
			this.labGheymatTamamShode.Name = "labGheymatTamamShode";
			this.labGheymatTamamShode.Text = "قیمت تمام شده :";
			// 
			// laGheymatTamamShode
			// 
			this.laGheymatTamamShode.Name = "laGheymatTamamShode";
			this.laGheymatTamamShode.Text = "0";
			// 
			// labSoud
			// 
			this.labSoud.Name = "labSoud";
			this.labSoud.Text = "سود :";
			// 
			// laSoud
			// 
			this.laSoud.Name = "laSoud";
			this.laSoud.Text = "0";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.Controls.Add(this.labKhalesForoush, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.laKhalesForoush, 1, 0);
			this.tableLayoutPanel1.Controls.Add(this.labGheymatTamamShode, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.laGheymatTamamShode, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.labSoud, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this.laSoud, 1, 2);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.Size = new System.Drawing.Size(900, 75);
			// 
			// gp
			// 
			this.gp.Controls.Add(this.dataGridView1);
			this.gp.Controls.Add(this.tableLayoutPanel1);
			this.gp.Controls.Add(this.lblSearch);
			this.gp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gp.Name = "gp";
			// 
			// Browse_KholaseKharidForoush
			// 
			this.ClientSize = new System.Drawing.Size(900, 600);
			this.Controls.Add(this.gp);
			this.Controls.Add(this.amin8BubbleBar1);
			this.Name = "Browse_KholaseKharidForoush";
			this.Text = "خلاصه گزارش هزینه خرید فروش";
			this.Load += new System.EventHandler(this.Browse_KholaseKharidForoush_Load);
			this.Shown += new System.EventHandler(this.Browse_KholaseKharidForoush_Shown);
			((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.gp.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion Designer

		#region Method

		// KeyBoard
		private void DefineKey()
		{
			try
			{
				#region KeyBoard
				// Lets the form see keystrokes before the focused control does, so the key actions
				// still fire while the grid has focus.
				KeyPreview = true;
				// Only F2 and F3 are also passed to AddKeyEventRunsAllControlers. F9 and Ctrl+Home
				// both reach DoHome, and F10 and Ctrl+End both reach DoEnd.
				SetKeyActions(              new KeyAction(Keys.F2, DoPrintF2));
				AddKeyEventRunsAllControlers((int)Keys.F2);
				SetKeyActions(              new KeyAction(Keys.F3, DoSearch));
				AddKeyEventRunsAllControlers((int)Keys.F3);
				SetKeyActions(              new KeyAction(Keys.F5, PearsonRight));
				SetKeyActions(              new KeyAction(Keys.F6, DoSort));
				SetKeyActions(              new KeyAction(Keys.F9, DoHome));
				SetKeyActions(Keys.Control, new KeyAction(Keys.Home, DoHome));
				SetKeyActions(              new KeyAction(Keys.F10, DoEnd));
				SetKeyActions(Keys.Control, new KeyAction(Keys.End, DoEnd));
				#endregion KeyBoard
			}
			catch (Exception ex)
			{
				Messages.ShowException(ex);
			}
		}

		private void fetch()
		{
			try
			{
				// The filter values and booleans are passed in constructor order, and the returned
				// rows are wrapped so that the grid's row counter can hook list events.
				this.ListViewListKholaseKharidForoush = new Amin8BindingList<DataBaseControlers.clsViewKholaseKharidForosh>(DataBaseControlers.clsViewKholaseKharidForosh.SelectGetKholaseKharidForosh(CodeGorouhKala, AzTarikh, TaTarikh, (azTaTarikh?1:0), (KMAMND ? 1 : 0) , ( EMADNM ? 1 : 0  ) , ( KPF ? 1 : 0 ) , ( EPKH ? 1 : 0 ) , ECalculateMojodiye, TitleList));
				// net sales, the cost (the purchase price of what was sold) and the profit of the listed lines
				decimal khales = ListViewListKholaseKharidForoush.Sum(v => v.sumKhalesForoush), tamamShode = ListViewListKholaseKharidForoush.Sum(v => v.SumKharidVstFarsh);
				// With net sales 1,250,000 and cost 900,000, the labels read "1,250,000",
				// "900,000" and "350,000". "#,0" groups thousands and rounds away the decimals,
				// and an empty list sums to 0, so each label shows "0".
				laKhalesForoush.Text = khales.ToString("#,0");
				laGheymatTamamShode.Text = tamamShode.ToString("#,0");
				laSoud.Text = (khales - tamamShode).ToString("#,0");
			}
			catch (Exception ex)
			{
				Messages.ShowException(ex);
			}
		}

		// Grid
		private void SetGrid()
		{
			try
			{
				ShowCountAndRaghm(true);
				// Removes from the end so that each RemoveAt leaves the lower indexes valid. This
				// clears any existing columns before the fixed set is created.
				for (int i = dataGridView1.Columns.Count - 1; i >= 0; i--)
				{
					dataGridView1.Columns.RemoveAt(i);
				}
				// CreateCols--
                dataGridView1.CreateTextBoxColumn("SharhGorouhKala", 90);
                dataGridView1.CreateTextBoxColumn("CodeShenasaiKala", 90);
                dataGridView1.CreateTextBoxColumn("NameKala", 90);
                dataGridView1.CreateTextBoxColumn("SumRemain", 90,
                    CreateReqParams._NC | CreateReqParams._AT);
                dataGridView1.CreateTextBoxColumn("Fi", 90);
                dataGridView1.CreateTextBoxColumn("mTakhfifKala", 90);
                dataGridView1.CreateTextBoxColumn("Meghdaretakhfif", 90,
                    CreateReqParams._NC | CreateReqParams._AT);
                // These column names match the row properties summed in fetch, so renaming a
                // property in the row class means changing both places.
                dataGridView1.CreateTextBoxColumn("sumKhalesForoush" , 90,
                    CreateReqParams._NC | CreateReqParams._AT);
                dataGridView1.CreateTextBoxColumn("sumGheymatKol", 90,
                    CreateReqParams._NC | CreateReqParams._AT);
                dataGridView1.CreateTextBoxColumn("sumTakhfifKal", 90,
                    CreateReqParams._NC | CreateReqParams._AT);
                dataGridView1.CreateTextBoxColumn("sumTakhfifForo", 90,
                    CreateReqParams._NC | CreateReqParams._AT);
                dataGridView1.CreateTextBoxColumn("SumKol", 90,
                    CreateReqParams._NC | CreateReqParams._AT);
                dataGridView1.CreateTextBoxColumn("sumMaliyat", 90,
                    CreateReqParams._NC | CreateReqParams._AT);
				dataGridView1.CreateTextBoxColumn("SumFooterenKol", 123,
                    CreateReqParams._NC | CreateReqParams._AT);
				dataGridView1.CreateTextBoxColumn("SumKharidVstFarsh", 100,
                    CreateReqParams._NC | CreateReqParams._AT);
				// --CreateCols

				SetGridNumrator((int)enGridEnableAction.Add, ListViewListKholaseKharidForoush.AddingUC, ListViewListKholaseKharidForoush.ListChangedUC, enAmin8GridRowCounterArrowType.Arrow_9_Flat);
				// Stops the grid from showing the extra blank row for new entries.
				dataGridView1.AllowUserToAddRows = false;
				string Title = "خلاصه گزارش هزینه خرید فروش";
				
				// For example, the titles {5, -1, -1} give the sharh of GroupKala code 5, followed
				// by the fixed "none" text for company and space. Each lookup adds a database
				// query.
				if(TitleList[0] != -1)
				{
					Title = Title + " " +"+گروه کاالی : " + Methods.SqlExpressionStr("code", "Shenase", "sharh", "GroupKala", "where code=" + TitleList[0]) + "+";
				}
				else
				{
					Title = Title + " " +"+گروه کاالی : " + "هیچکدام" + "+";
				}
				if(TitleList[1] != -1)
				{
					Title = Title + " " +"+شرکت : " + Methods.SqlExpressionStr("code", "Shenase", "sharh", "shomaresanad", "where code=" + TitleList[1]) + "+";
				}
				else
				{
					Title = Title + " " +"+شرکت : " + "هیچکدام" + "+";
				}
				if(TitleList[2] != -1)
				{
					Title = Title + " " +"+فضای کاالی : " + Methods.SqlExpressionStr("code", "Shenase", "sharh", "FazayeKala", "where code=" + TitleList[2]) + "+";
				}
				else
				{
					Title = Title + " " +"+فضای کاالی : " + "هیچکدام" + "+";
				}
				// The search label ends up carrying the whole built title.
				lblSearch.Text = "جستجو " + Title ;
				
			}
			catch (Exception ex)
			{
				Messages.ShowException(ex);
			}
		}

		/// <summary>
		/// Refreshes the displayed row count whenever the bound list changes.
		/// </summary>
		private void dataGridView1_OnListChanged(EnGridSummaryCall CallAs)
		{
			try
			{
				SetGridRowCount();
			}
			catch (Exception ex)
			{
				Messages.ShowException(ex);
			}
		}
		#region filter

		public Expression<Func<DataBaseControlers.clsViewKholaseKharidForosh, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
		{
			Expression<Func<DataBaseControlers.clsViewKholaseKharidForosh, bool>> filter = null;
			return filter;
		}

		#endregion filter
		/// <summary>
		/// The grid is bound to ds, not to the list itself, so the grid's current row follows
		/// ds.Position, which the Shown handler moves.
		/// </summary>
		private void Bindings()
		{
			try
			{
				ControlsHelper.BindControls(ListViewListKholaseKharidForoush, ds);
				dataGridView1.DataSource = ds;

			}
			catch (Exception ex)
			{
				Messages.ShowException(ex);
			}
		}
		
		private void DoPrintPreviesF2()
		{
			try
			{
				DoPrintF2(true);
			}
			catch (Exception ex)
			{
				Messages.ShowException(ex);
			}
		}

		/// <summary>
		/// Reached by F2; calls the overload with false, while DoPrintPreviesF2 calls it with true.
		/// </summary>
		private void DoPrintF2()
		{
			try
			{
				DoPrintF2(false);
			}
			catch (Exception ex)
			{
				Messages.ShowException(ex);
			}
		}

		private void DoPrintF2(bool Preview)
		{
			try
			{
				
			}
			catch (Exception ex)
			{
				Messages.ShowException(ex);
			}
		}

		private void DoEnter()
		{
			try
			{
				#region GoNextCellAfterLastCell

					#region if (!dataGridView1.GoNextCellAfterLastCell())
					if (!dataGridView1.GoNextCellAfterLastCell())
					{
					}
					#endregion if (!dataGridView1.GoNextCellAfterLastCell())
				#endregion GoNextCellAfterLastCell
			}
			catch (Exception ex)
			{
				Messages.ShowException(ex);
			}
		}

		private void ChangePont()
		{
			try
			{

			}
			catch (Exception ex)
			{
				Messages.ShowException(ex);
			}
		}

		private void DoSearch()
		{
			try
			{
				// Reached by F3; opens the grid's filter box for searching the loaded rows.
				dataGridView1.ActiveFilterBox = true;
			}
			catch (Exception ex)
			{
				Messages.ShowException(ex);
			}
		}

		private void DoSort()
		{
			try
			{

			}
			catch (Exception ex)
			{
				Messages.ShowException(ex);
			}
		}

	
		private void DoExit()
		{
			try
			{
				// Closes whichever child form is active, through the base form.
				CloseActiveChildForm();
			}
			catch (Exception ex)
			{
				Messages.ShowException(ex);
			}
		}

		private void DoEnd()
		{
			try
			{
				// Reached by F10 or Ctrl+End; moves to the grid's last row.
				dataGridView1.LastDataGridViewIsEnd();
			}
			catch (Exception ex)
			{
				Messages.ShowException(ex);
			}
		}

		private void DoHome()
		{
			try
			{
				// Reached by F9 or Ctrl+Home; moves to the grid's first row.
				dataGridView1.FirstDataGridViewIsHome();
			}
			catch (Exception ex)
			{
				Messages.ShowException(ex);
			}
		}

		#endregion Method

		#region Event

		private void Browse_KholaseKharidForoush_Load(object sender, EventArgs e)
		{
			try
			{
				// Set on Load, once construction and binding have finished.
				UsePersianDates = true;

			}
			catch (Exception ex)
			{
				Messages.ShowException(ex);
			}
		}
		private void Browse_KholaseKharidForoush_Shown(object sender, EventArgs e)
		{
			try
			{
				// Runs once the form is visible, making the last fetched row the current row in ds
				// and so in the grid.
				ds.MoveLast();
			}
			catch (Exception ex)
			{
				Messages.ShowException(ex);
			}
		}
        #endregion Event

    }
}
