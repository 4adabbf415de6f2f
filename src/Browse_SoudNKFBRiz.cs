/*
 * Shows, in a grid, the rows for one item, serial, store, account and date range. The constructor
 * only stores the filter values it is given. When the form is shown, fetch passes six of them to
 * dgControler.FetchDataSodNakhalesForoushBRiz and binds the first table it returns to the grid.
 * Load sets the form's title to the item name and registers the navigation keys. Escape or the
 * bubble bar's exit button closes the form.
 */
using DataBaseControlers;
using DevComponents.DotNetBar;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using UserControls;
using Utilities;

namespace Elsanex
{
	public class Browse_SoudNKFBRiz : Amin8Form
	{
		private IContainer components;

		private Amin8DataGridView dataGridView1;

		private NewUCGroupPanel gp;

		private UCLabel lblSearch;

		private Amin8BubbleBar amin8BubbleBar1;

		private BubbleBarTab bubbleBarTab1;

		/// <summary>
		/// Wraps the first table of the most recent fetch and serves as the grid's data source; it
		/// is replaced on each fetch.
		/// </summary>
		public DataView dv;

		private DataTable dtAnbar;

		private int typeBase;

		private int codeKala;

		private string nameKala;

		private int Code_Cala2;

		private string Name_Cala2;

		private string Serial;

		private long codeHesab;

		private string nameHesab;

		private int azFactor;

		private int taFactor;

		private int codeAnbar;

		private string azTarikh;

		private string taTarikh;

		private ViewLevelAfloat vLevelAfloat1;

		private ViewLevelAfloat vLevelAfloat2;

		private ViewLevelAfloat vLevelAfloat3;

		private bool CalcuateNoPrice;

		/// <summary>
		/// Nothing is read from the database here; the query waits for the Shown event.
		/// </summary>
		public Browse_SoudNKFBRiz(int typeBase, int codeKala, string nameKala, int pCode_Cala2, string pName_Cala2, string pSerial, long codeHesab, string nameHesab, int azFactor, int taFactor, string azTarikh, string taTarikh, int pcodeAnbar, bool pCalcuateNoPrice, ViewLevelAfloat pvLevelAfloat1, ViewLevelAfloat pvLevelAfloat2, ViewLevelAfloat pvLevelAfloat3, user pCurrentUser, EnSetrr pESetrr)
		{
			this.InitializeComponent();
			this.typeBase = typeBase;
			this.codeKala = codeKala;
			this.nameKala = nameKala;
			this.Code_Cala2 = pCode_Cala2;
			this.Name_Cala2 = pName_Cala2;
			this.Serial = pSerial;
			this.codeHesab = codeHesab;
			this.nameHesab = nameHesab;
			this.azFactor = azFactor;
			this.taFactor = taFactor;
			this.azTarikh = azTarikh;
			this.taTarikh = taTarikh;
			this.codeAnbar = pcodeAnbar;
			this.CalcuateNoPrice = pCalcuateNoPrice;
			this.vLevelAfloat1 = pvLevelAfloat1;
			this.vLevelAfloat2 = pvLevelAfloat2;
			this.vLevelAfloat3 = pvLevelAfloat3;
			this.currentUser = pCurrentUser;
			this.eSetrr = pESetrr;
		}

		private void InitializeComponent()
		{
			this.components = new Container();
			this.dataGridView1 = new Amin8DataGridView();
			this.gp = new NewUCGroupPanel();
			this.lblSearch = new UCLabel();
			this.amin8BubbleBar1 = new Amin8BubbleBar();
			this.bubbleBarTab1 = new BubbleBarTab(this.components);
			((ISupportInitialize)this.dataGridView1).BeginInit();
			this.gp.SuspendLayout();
			base.SuspendLayout();
			this.dataGridView1.Dock = DockStyle.Fill;
			this.dataGridView1.Name = "dataGridView1";
			this.lblSearch.Dock = DockStyle.Bottom;
			this.dataGridView1.DataSourceChanged += new EventHandler(this.dataGridView1_DataSourceChanged);
			this.lblSearch.Name = "lblSearch";
			this.amin8BubbleBar1.Dock = DockStyle.Bottom;
			this.amin8BubbleBar1.Name = "amin8BubbleBar1";
			this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
			this.amin8BubbleBar1.ButtonClick += new ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
			this.gp.Dock = DockStyle.Fill;
			this.gp.Name = "gp";
			this.gp.Controls.Add(this.dataGridView1);
			this.gp.Controls.Add(this.lblSearch);
			this.gp.Controls.Add(this.amin8BubbleBar1);
			base.Controls.Add(this.gp);
			base.Name = "Browse_SoudNKFBRiz";
			base.Load += new EventHandler(this.Browse_SoudNKFBRiz_Load);
			base.Shown += new EventHandler(this.Browse_SoudNKFBRiz_Shown);
			base.SizeChanged += new EventHandler(this.Browse_SoudNKFBRiz_SizeChanged);
			((ISupportInitialize)this.dataGridView1).EndInit();
			this.gp.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		/// <summary>
		/// End and Home jump to the grid's last and first rows, and Escape closes the form.
		/// </summary>
		private void DefineKey()
		{
			base.AddKey(Keys.End, this.DoEnd);
			base.AddKey(Keys.Home, this.DoHome);
			base.AddKey(Keys.Escape, this.DoExit);
		}

		private void DoExit()
		{
			base.Close();
		}

		private void DoEnd()
		{
			this.dataGridView1.MoveLast();
		}

		private void DoHome()
		{
			this.dataGridView1.MoveFirst();
		}

		private void SetGrid()
		{
		}

		private void SetGridSize()
		{
		}

		private void fetch()
		{
			DataSet ds;
			// Only the item code, serial, store code, the two dates and the account code reach the
			// query. The result comes back through the out DataSet.
			dgControler.FetchDataSodNakhalesForoushBRiz(out ds, this.codeKala, this.Serial, this.codeAnbar, this.azTarikh, this.taTarikh, this.codeHesab);
			this.dv = new DataView(ds.Tables[0]);
			// Assigning the source raises DataSourceChanged, which leads on to SetGrid.
			this.dataGridView1.DataSource = this.dv;
		}

		private void Browse_SoudNKFBRiz_Load(object sender, EventArgs e)
		{
			this.Text = this.nameKala;
			this.DefineKey();
		}

		/// <summary>
		/// Runs after Load has set the title and keys, so the grid is sized before it is filled.
		/// </summary>
		private void Browse_SoudNKFBRiz_Shown(object sender, EventArgs e)
		{
			this.SetGridSize();
			this.fetch();
		}

		private void dataGridView1_DataSourceChanged(object sender, EventArgs e)
		{
			// SetGrid runs only once the new source has produced columns; a source with no columns
			// is skipped.
			if (this.dataGridView1.Columns.Count != 0)
			{
				this.SetGrid();
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void Browse_SoudNKFBRiz_SizeChanged(object sender, EventArgs e)
		{
			this.SetGridSize();
		}

		private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
		{
			// Only the exit button is handled; clicks on any other bubble bar button do nothing.
			if (e.Button == this.amin8BubbleBar1.btnExit)
			{
				this.DoExit();
			}
		}
	}
}
