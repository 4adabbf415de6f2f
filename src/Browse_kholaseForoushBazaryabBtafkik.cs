/*
 * Shows a read-only grid of clsViewkholaseForoushBazaryabBtafkik summary rows for a date range and
 * the filter codes and ID lists passed to the constructor, and prints them through an .rdlc
 * report. The constructor only stores the filters and binds each column to a row property. Load
 * resolves the display names for the codes, and Shown builds the grid and runs fetch, which
 * replaces the bound list. The bubble bar buttons and the shortcuts registered in DefineKey use
 * the same item names, and amin8BubbleBar1_ButtonClick dispatches on those names to the Do
 * methods. filterMethod turns a search column and its text into a predicate over the same row
 * properties the columns are bound to.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Data.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using UserControls;
using Utilities;
using DataBaseControlers;
using DevComponents.DotNetBar;
using System.Collections;
using Microsoft.Reporting.WinForms;

namespace Elsanex
{
	public partial class Browse_kholaseForoushBazaryabBtafkik : Amin8Form
	{
		/// <summary>
		/// Container for the components created with it, the bubble tab and the binding source, and
		/// released in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private NewAmin8DataGridView dgvkholaseForoushBazaryabBtafkik;
		private UserControls.UCLabel lab_search;
		private Amin8BubbleBar amin8BubbleBar1;
		private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
		private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
		private System.Windows.Forms.BindingSource bndkholaseForoushBazaryabBtafkik;
		private UserControls.UCTableLayoutPanel amin8TableLayoutPanel1;
		private UserControls.UCLabel lab11;
		private UserControls.UCLabel la11;
		private UserControls.UCLabel la1;
		private UserControls.UCLabel la2;
		private UserControls.UCLabel la3;
		private UserControls.UCLabel lab1;
		private UserControls.UCLabel lab2;
		private UserControls.UCLabel lab3;
		private UserControls.UCLabel la4;
		private UserControls.UCLabel la5;
		private UserControls.UCLabel la6;
		private UserControls.UCLabel la7;
		private UserControls.UCLabel la8;
		private UserControls.UCLabel la9;
		private UserControls.UCLabel la10;
		private UserControls.UCLabel lab4;
		private UserControls.UCLabel lab5;
		private UserControls.UCLabel lab6;
		private UserControls.UCLabel lab7;
		private UserControls.UCLabel lab8;
		private UserControls.UCLabel lab9;
		private UserControls.UCLabel lab10;
		/// <summary>
		/// Rows currently shown. It stays null until fetch runs, and fetch replaces it with a new
		/// list instead of editing it, so DoPrint and both print paths read whatever the last fetch
		/// produced.
		/// </summary>
		private Amin8BindingList<clsViewkholaseForoushBazaryabBtafkik> lstbndkholaseForoushBazaryabBtafkik;
		/// <summary>
		/// Filter values captured by the constructor and passed unchanged to the query in fetch and
		/// to the report header parameters.
		/// </summary>
		private string azTarikh;
		private string taTarikh;
		/// <summary>
		/// Zero means no selection: Load then shows a fixed label instead of looking the name up.
		/// </summary>
		private int codeAnbar;
		private string nameAnbar;
		private decimal codeHesab;
		private string nameHesab;
		private decimal codeHesabNaghd;
		private string nameHesabNaghd;
		/// <summary>
		/// Load rewrites this once so it holds the title and the expression joined by a slash. That
		/// joined value is what fetch sends and what Param9 prints.
		/// </summary>
		private string titleExpLevelAfloat;
		private string expLevelAfloat;
		/// <summary>
		/// The three ID lists decide whether Shown fetches at all: rows load only when at least one
		/// list is non-empty. None of them may be null, because Shown reads each list's Count.
		/// </summary>
		private List<long> ListIDLevel1;
		private List<long> ListIDLevel2;
		private List<long> ListIDLevel3;
		/// <summary>
		/// Column descriptors. The constructor sets their mapping and data property names, and
		/// setGrid sets header, width and edit visibility before adding them to the grid.
		/// </summary>
		private ClsColumnProperties ColCodeVisitor;
		private ClsColumnProperties ColNameVisitor;
		private ClsColumnProperties ColCodeStreet;
		private ClsColumnProperties ColNameStreet;
		private ClsColumnProperties ColTedadFactor;
		private ClsColumnProperties ColSumTedad;
		private ClsColumnProperties ColSumBaste;
		private ClsColumnProperties ColForoush;
		private ClsColumnProperties ColBargForoush;
		private ClsColumnProperties ColTakhfif;
		private ClsColumnProperties ColBargTakhfif;
		private ClsColumnProperties ColMaliyat;
		private ClsColumnProperties ColBargMaliyat;
		private ClsColumnProperties ColNaghd;
		private ClsColumnProperties ColChek;
		private ClsColumnProperties ColNaghd2;
		private ClsColumnProperties ColChek2;
		private ClsColumnProperties ColPos;
		private ClsColumnProperties ColMandehFactor;
		/// <summary>
		/// DoPrint sets this to the first fetched row, or to null when nothing has been fetched.
		/// </summary>
		private clsViewkholaseForoushBazaryabBtafkik VkholaseForoushBazaryabBtafkik;
		/// <summary>
		/// Report title sent to the query and printed in Param8. Shown resets it to an empty string
		/// before fetching.
		/// </summary>
		private string title;

		/// <summary>
		/// Releases the designer container only on an explicit dispose, not on the finalizer path,
		/// then lets the base form clean up.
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
		/// Builds the controls in code: the bubble bar on top, the search label below it, the grid
		/// filling the rest and a bottom panel of label pairs. The grid is bound to the
		/// BindingSource here, so a later fetch only has to change that source's DataSource. The
		/// names given to the bubble buttons are the keys that ButtonClick, Load and DefineKey all
		/// rely on.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.dgvkholaseForoushBazaryabBtafkik = new NewAmin8DataGridView();
			this.lab_search = new UserControls.UCLabel();
			this.amin8BubbleBar1 = new Amin8BubbleBar();
			this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
			this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
			this.bndkholaseForoushBazaryabBtafkik = new System.Windows.Forms.BindingSource(this.components);
			this.amin8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
			this.lab1 = new UserControls.UCLabel();
			this.lab2 = new UserControls.UCLabel();
			this.lab3 = new UserControls.UCLabel();
			this.lab4 = new UserControls.UCLabel();
			this.lab5 = new UserControls.UCLabel();
			this.lab6 = new UserControls.UCLabel();
			this.lab7 = new UserControls.UCLabel();
			this.lab8 = new UserControls.UCLabel();
			this.lab9 = new UserControls.UCLabel();
			this.lab10 = new UserControls.UCLabel();
			this.lab11 = new UserControls.UCLabel();
			this.la1 = new UserControls.UCLabel();
			this.la2 = new UserControls.UCLabel();
			this.la3 = new UserControls.UCLabel();
			this.la4 = new UserControls.UCLabel();
			this.la5 = new UserControls.UCLabel();
			this.la6 = new UserControls.UCLabel();
			this.la7 = new UserControls.UCLabel();
			this.la8 = new UserControls.UCLabel();
			this.la9 = new UserControls.UCLabel();
			this.la10 = new UserControls.UCLabel();
			this.la11 = new UserControls.UCLabel();
			this.ColCodeVisitor = new ClsColumnProperties();
			this.ColNameVisitor = new ClsColumnProperties();
			this.ColCodeStreet = new ClsColumnProperties();
			this.ColNameStreet = new ClsColumnProperties();
			this.ColTedadFactor = new ClsColumnProperties();
			this.ColSumTedad = new ClsColumnProperties();
			this.ColSumBaste = new ClsColumnProperties();
			this.ColForoush = new ClsColumnProperties();
			this.ColBargForoush = new ClsColumnProperties();
			this.ColTakhfif = new ClsColumnProperties();
			this.ColBargTakhfif = new ClsColumnProperties();
			this.ColMaliyat = new ClsColumnProperties();
			this.ColBargMaliyat = new ClsColumnProperties();
			this.ColNaghd = new ClsColumnProperties();
			this.ColChek = new ClsColumnProperties();
			this.ColNaghd2 = new ClsColumnProperties();
			this.ColChek2 = new ClsColumnProperties();
			this.ColPos = new ClsColumnProperties();
			this.ColMandehFactor = new ClsColumnProperties();
			this.newAmin8GroupPanel1.SuspendLayout();
			this.amin8TableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// amin8BubbleBar1
			// 
			this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
			this.amin8BubbleBar1.Name = "amin8BubbleBar1";
			this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
			this.amin8BubbleBar1.ButtonClick += this.amin8BubbleBar1_ButtonClick;
			// 
			// bubbleBarTab1
			// 
			this.bubbleBarTab1.Name = "bubbleBarTab1";
			foreach (var item in new[] { "PrintItem", "PrintItemWithOutPreview", "ExitItem", "HomeItem", "EndItem", "SortItem", "SearchItem", "SelectRowItem", "SelectAllItem", "ReverseSelectItem", "HelpItem" })
				this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleBarItem { Name = item });
			// 
			// lab_search
			// 
			this.lab_search.Dock = System.Windows.Forms.DockStyle.Top;
			this.lab_search.Name = "lab_search";
			// 
			// dgvkholaseForoushBazaryabBtafkik
			// 
			this.dgvkholaseForoushBazaryabBtafkik.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgvkholaseForoushBazaryabBtafkik.Name = "dgvkholaseForoushBazaryabBtafkik";
			// 
			// amin8TableLayoutPanel1
			// 
			this.amin8TableLayoutPanel1.Name = "amin8TableLayoutPanel1";
			this.amin8TableLayoutPanel1.Controls.Add(this.lab1);
			this.amin8TableLayoutPanel1.Controls.Add(this.la1);
			this.amin8TableLayoutPanel1.Controls.Add(this.lab2);
			this.amin8TableLayoutPanel1.Controls.Add(this.la2);
			this.amin8TableLayoutPanel1.Controls.Add(this.lab3);
			this.amin8TableLayoutPanel1.Controls.Add(this.la3);
			this.amin8TableLayoutPanel1.Controls.Add(this.lab4);
			this.amin8TableLayoutPanel1.Controls.Add(this.la4);
			this.amin8TableLayoutPanel1.Controls.Add(this.lab5);
			this.amin8TableLayoutPanel1.Controls.Add(this.la5);
			this.amin8TableLayoutPanel1.Controls.Add(this.lab6);
			this.amin8TableLayoutPanel1.Controls.Add(this.la6);
			this.amin8TableLayoutPanel1.Controls.Add(this.lab7);
			this.amin8TableLayoutPanel1.Controls.Add(this.la7);
			this.amin8TableLayoutPanel1.Controls.Add(this.lab8);
			this.amin8TableLayoutPanel1.Controls.Add(this.la8);
			this.amin8TableLayoutPanel1.Controls.Add(this.lab9);
			this.amin8TableLayoutPanel1.Controls.Add(this.la9);
			this.amin8TableLayoutPanel1.Controls.Add(this.lab10);
			this.amin8TableLayoutPanel1.Controls.Add(this.la10);
			this.amin8TableLayoutPanel1.Controls.Add(this.lab11);
			this.amin8TableLayoutPanel1.Controls.Add(this.la11);
			// 
			// newAmin8GroupPanel1
			// 
			this.newAmin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
			this.newAmin8GroupPanel1.Controls.Add(this.amin8TableLayoutPanel1);
			// 
			// Browse_kholaseForoushBazaryabBtafkik
			// 
			this.dgvkholaseForoushBazaryabBtafkik.DataSource = this.bndkholaseForoushBazaryabBtafkik;
			this.Controls.Add(this.dgvkholaseForoushBazaryabBtafkik);
			this.Controls.Add(this.lab_search);
			this.Controls.Add(this.newAmin8GroupPanel1);
			this.Controls.Add(this.amin8BubbleBar1);
			this.Name = "Browse_kholaseForoushBazaryabBtafkik";
			this.Text = "خلاصه فروش بازاریاب به تفکیک مسیر";
			this.Load += new System.EventHandler(this.Browse_kholaseForoushBazaryabBtafkik_Load);
			this.Shown += new System.EventHandler(this.Browse_kholaseForoushBazaryabBtafkik_Shown);
			this.amin8TableLayoutPanel1.ResumeLayout(false);
			this.newAmin8GroupPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		 /// <summary>
		 /// InitializeComponent must run first, because the Col fields and controls it creates are
		 /// configured right after it. The filter arguments are only stored here; nothing is
		 /// queried until Shown.
		 /// </summary>
		 public Browse_kholaseForoushBazaryabBtafkik(EnSetrr pESetrr, user pCurrentUsers, string azTarikh, string taTarikh, int codeAnbar, string nameAnbar, decimal codeHesab, string nameHesab, decimal codeHesabNaghd, string nameHesabNaghd, string titleExpLevelAfloat, string expLevelAfloat,
List<long> ListIDLevel1, List<long> ListIDLevel2, List<long> ListIDLevel3) 
		{
			InitializeComponent();
			{
				// Each column's mapping name and data property name equal the row property it
				// shows. filterMethod compares against the same strings, so renaming a column
				// means changing it in both places.
				this.ColCodeVisitor.ColumnMappingName = "CodeVisitor";
				    ColCodeVisitor.DataPropertyName="CodeVisitor";
				this.ColNameVisitor.ColumnMappingName = "NameVisitor";
				    ColNameVisitor.DataPropertyName="NameVisitor";
				this.ColCodeStreet.ColumnMappingName = "CodeStreet";
				    ColCodeStreet.DataPropertyName="CodeStreet";
				this.ColNameStreet.ColumnMappingName = "NameStreet";
				    ColNameStreet.DataPropertyName="NameStreet";
				this.ColTedadFactor.ColumnMappingName = "TedadFactor";
				    ColTedadFactor.DataPropertyName="TedadFactor";
				this.ColSumTedad.ColumnMappingName = "SumTedad";
				    ColSumTedad.DataPropertyName="SumTedad";
				this.ColSumBaste.ColumnMappingName = "SumBaste";
				    ColSumBaste.DataPropertyName="SumBaste";
				this.ColForoush.ColumnMappingName = "Foroush";
				    ColForoush.DataPropertyName="Foroush";
				this.ColBargForoush.ColumnMappingName = "BargForoush";
				    ColBargForoush.DataPropertyName="BargForoush";
				this.ColTakhfif.ColumnMappingName = "Takhfif";
				    ColTakhfif.DataPropertyName="Takhfif";
				this.ColBargTakhfif.ColumnMappingName = "BargTakhfif";
				    ColBargTakhfif.DataPropertyName="BargTakhfif";
				this.ColMaliyat.ColumnMappingName = "Maliyat";
				    ColMaliyat.DataPropertyName="Maliyat";
				this.ColBargMaliyat.ColumnMappingName = "BargMaliyat";
				    ColBargMaliyat.DataPropertyName="BargMaliyat";
				this.ColNaghd.ColumnMappingName = "Naghd";
				    ColNaghd.DataPropertyName="Naghd";
				this.ColChek.ColumnMappingName = "Chek";
				    ColChek.DataPropertyName="Chek";
				this.ColNaghd2.ColumnMappingName = "Naghd2";
				    ColNaghd2.DataPropertyName="Naghd2";
				this.ColChek2.ColumnMappingName = "Chek2";
				    ColChek2.DataPropertyName="Chek2";
				this.ColPos.ColumnMappingName = "Pos";
				    ColPos.DataPropertyName="Pos";
				this.ColMandehFactor.ColumnMappingName = "MandehFactor";
				    ColMandehFactor.DataPropertyName="MandehFactor";
				amin8TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
				// Lets the form see key presses before the focused grid does, so the shortcuts
				// registered by DefineKey can fire.
				KeyPreview = true;
				DefineKey();
				// eSetrr and currentUsers are inherited members. eSetrr later supplies the report
				// path, the preview window and the printer name; currentUsers goes to the query
				// and to the search.
				eSetrr = pESetrr;
				currentUsers = pCurrentUsers;
				this.azTarikh = azTarikh;
				this.taTarikh = taTarikh;
				this.codeAnbar = codeAnbar;
				this.nameAnbar = nameAnbar;
				this.codeHesab = codeHesab;
				this.nameHesab = nameHesab;
				this.codeHesabNaghd = codeHesabNaghd;
				this.nameHesabNaghd = nameHesabNaghd;
				this.titleExpLevelAfloat = titleExpLevelAfloat;
				this.expLevelAfloat = expLevelAfloat;
				this.ListIDLevel1 = ListIDLevel1;
				this.ListIDLevel2 = ListIDLevel2;
				this.ListIDLevel3 = ListIDLevel3;
			}
		} 

		/// <summary>
		/// Only decorates the bubble buttons and prepares header text; it loads no data. Each
		/// lookup by item name is cast to BubbleBarItem, so every name used here must be one of the
		/// buttons added in InitializeComponent.
		/// </summary>
		private void Browse_kholaseForoushBazaryabBtafkik_Load(object sender, EventArgs e)
		{
			{
				BubbleBarItem PrintItem = (BubbleBarItem)amin8BubbleBar1.Items["PrintItem"];
				PrintItem.Image = UI_Pics.Print32Pic;
				PrintItem.ImageFixedSize = new Size(30, 30);

				BubbleBarItem ExitItem = (BubbleBarItem)amin8BubbleBar1.Items["ExitItem"];
				ExitItem.Image = UI_Pics.Cancel32Pic;
				ExitItem.ImageFixedSize = new Size(30, 30);

				BubbleBarItem HomeItem = (BubbleBarItem)amin8BubbleBar1.Items["HomeItem"];
				HomeItem.Image = UI_Pics.Home32Pic;
				HomeItem.ImageFixedSize = new Size(30, 30);

				BubbleBarItem EndItem = (BubbleBarItem)amin8BubbleBar1.Items["EndItem"];
				EndItem.Image = UI_Pics.End32Pic;
				EndItem.ImageFixedSize = new Size(30, 30);

				BubbleBarItem SearchItem = (BubbleBarItem)amin8BubbleBar1.Items["SearchItem"];
				SearchItem.Image = UI_Pics.Find32Pic;
				SearchItem.ImageFixedSize = new Size(30, 30);

				BubbleBarItem SortItem = (BubbleBarItem)amin8BubbleBar1.Items["SortItem"];
				SortItem.Image = UI_Pics.ShortUp32Pic;
				SortItem.ImageFixedSize = new Size(30, 30);

				BubbleBarItem SelectRowItem = (BubbleBarItem)amin8BubbleBar1.Items["SelectRowItem"];
				SelectRowItem.Image = UI_Pics.CheckCircle32Pic;
				SelectRowItem.ImageFixedSize = new Size(30, 30);

				BubbleBarItem SelectAllItem = (BubbleBarItem)amin8BubbleBar1.Items["SelectAllItem"];
				SelectAllItem.Image = UI_Pics.CheckAll32Pic;
				SelectAllItem.ImageFixedSize = new Size(30, 30);

				BubbleBarItem ReverseSelectItem = (BubbleBarItem)amin8BubbleBar1.Items["ReverseSelectItem"];
				ReverseSelectItem.Image = UI_Pics.CheckReverse32Pic;
				ReverseSelectItem.ImageFixedSize = new Size(30, 30);

				BubbleBarItem HelpItem = (BubbleBarItem)amin8BubbleBar1.Items["HelpItem"];
				HelpItem.Image = UI_Pics.helpForm32Pic;
				HelpItem.ImageFixedSize = new Size(30, 30);

				
						// Joins the title and the expression. With title "T" and expression "E"
						// the field becomes "T/E", and Param9 later prints "T/E:  E".
						titleExpLevelAfloat = titleExpLevelAfloat + "/" + expLevelAfloat;
				
				
				// A zero code means no filter on this field. The name then becomes a fixed label
				// instead of a lookup, so the report prints "0-" followed by that label.
				if((codeAnbar) != (0))
				{
					nameAnbar = esmAnbar.getEsmAnbar(codeAnbar);
				}
				else
				{
					nameAnbar = "همه";
				}
				// Same rule for the account code: only a non-zero code is looked up.
				if((codeHesab) != (0))
				{
					nameHesab = esmHesab.getEsmHesab(codeHesab);
				}
				else
				{
					nameHesab = "همه";
				}
				// Same rule for the second account code.
				if((codeHesabNaghd) != (0))
				{
					nameHesabNaghd = esmHesab.getEsmHesab(codeHesabNaghd);
				}
				else
				{
					nameHesabNaghd = "همه";
				}
				
			}
		} 

		/// <summary>
		/// Runs after the form is visible, so the wait cursor and the grid layout appear while rows
		/// load.
		/// </summary>
		private void Browse_kholaseForoushBazaryabBtafkik_Shown(object sender, EventArgs e)
		{
			{
				// Forces a full garbage collection before a load that may be large.
				System.GC.Collect();
				this.Cursor = Cursors.WaitCursor;
				title = "";
				    // setGrid adds the columns and subscribes to list changes. Calling it again
				    // would add duplicate columns and a second handler, so it runs only here.
				    setGrid();
					   dgvkholaseForoushBazaryabBtafkik.DrawGridRows();
					// Processes pending messages so the empty grid paints before fetch runs its
					// blocking query.
					Application.DoEvents();
					//به دست آوردن ليست رکوردها
					if (ListIDLevel1.Count != 0 || ListIDLevel2.Count != 0 || ListIDLevel3.Count != 0)
                    {
						// If all three lists are empty, the grid keeps its columns but has no
						// rows, and DoPrint then shows its nothing-to-print message.
						fetch();
                    }
					
				this.Cursor = Cursors.Default;
			}
		} 

		/// <summary>
		/// Makes the grid read-only and multi-select, gives it the current list, and adds the
		/// nineteen columns in a fixed order.
		/// </summary>
		public void setGrid()
		{
			dgvkholaseForoushBazaryabBtafkik.ShowGroupDropArea = false;
			dgvkholaseForoushBazaryabBtafkik.ShowRowHeaders = false;
			dgvkholaseForoushBazaryabBtafkik.WillProcessNavKeys = true;
			dgvkholaseForoushBazaryabBtafkik.MultiSelect = true;
			dgvkholaseForoushBazaryabBtafkik.ReadOnly = true;
			dgvkholaseForoushBazaryabBtafkik.AllowUserToDeleteRows = false;
			dgvkholaseForoushBazaryabBtafkik.AllowUserToAddRows = false;
			dgvkholaseForoushBazaryabBtafkik.AllowUserToOrderColumns = false;
			// Receives the list as it stands now. On the Shown path it has not been fetched yet;
			// fetch later changes the BindingSource's DataSource instead of calling this again.
			dgvkholaseForoushBazaryabBtafkik.setDataSource(lstbndkholaseForoushBazaryabBtafkik);
			// Each call adds another subscription to the list-changed callback.
			dgvkholaseForoushBazaryabBtafkik.setDataRefresh("System.ComponentModel.ListChangedEventArgs").OnListChanged += new Amin8DataGridView.ListChangedCallback(dgvkholaseForoushBazaryabBtafkik_OnListChanged);
			// Column indexes passed to setColumnOption together with the empty edit arrays; the
			// grid class defines what they mean.
			int[] paVisibleColumn = new int[]{0,1,2,3,4,5,6,13,14};
			int[] paEditAccess = new int[]{};
			int[] paEditVisibleColumn = new int[]{};
			int i = 8888888;
			dgvkholaseForoushBazaryabBtafkik.setColumnOption(true, false, "wingdings 2", "b", i, paVisibleColumn, paEditAccess, paEditVisibleColumn, false);
			//
			ColCodeVisitor.HeaderText = "کد ویزیتور";
			ColCodeVisitor.Width = 100;
			dgvkholaseForoushBazaryabBtafkik.AddColumn(ColCodeVisitor);
			//
			ColNameVisitor.HeaderText = "نام ویزیتور";
			ColNameVisitor.Width = 200;
			dgvkholaseForoushBazaryabBtafkik.AddColumn(ColNameVisitor);
			//
			ColCodeStreet.HeaderText = "کد مسیر";
			ColCodeStreet.Width = 100;
			dgvkholaseForoushBazaryabBtafkik.AddColumn(ColCodeStreet);
			//
			ColNameStreet.HeaderText = "نام مسیر";
			ColNameStreet.Width = 250;
			dgvkholaseForoushBazaryabBtafkik.AddColumn(ColNameStreet);
			//
			ColTedadFactor.HeaderText = "تعداد";
			ColTedadFactor.Width = 80;
			dgvkholaseForoushBazaryabBtafkik.AddColumn(ColTedadFactor);
			//
			ColSumTedad.HeaderText = "تعدادکالا";
			ColSumTedad.Width = 80;
			dgvkholaseForoushBazaryabBtafkik.AddColumn(ColSumTedad);
			//
			ColSumBaste.HeaderText = "بسته";
			ColSumBaste.Width = 80;
			dgvkholaseForoushBazaryabBtafkik.AddColumn(ColSumBaste);
			//
			ColForoush.HeaderText = "جمع فروش";
			ColForoush.Width = 120;
			// The amount columns from here on are hidden from the edit view; the count and name
			// columns above keep the default.
			ColForoush.EditVisible = false;
			dgvkholaseForoushBazaryabBtafkik.AddColumn(ColForoush);
			//
			ColBargForoush.HeaderText = "مبلغ فروش";
			ColBargForoush.Width = 120;
			ColBargForoush.EditVisible = false;
			dgvkholaseForoushBazaryabBtafkik.AddColumn(ColBargForoush);
			//
			ColTakhfif.HeaderText = "جمع تخفیف";
			ColTakhfif.Width = 120;
			ColTakhfif.EditVisible = false;
			dgvkholaseForoushBazaryabBtafkik.AddColumn(ColTakhfif);
			//
			ColBargTakhfif.HeaderText = "مبلغ تخفیف";
			ColBargTakhfif.Width = 120;
			ColBargTakhfif.EditVisible = false;
			dgvkholaseForoushBazaryabBtafkik.AddColumn(ColBargTakhfif);
			//
			ColMaliyat.HeaderText = "جمع مالیات";
			ColMaliyat.Width = 120;
			ColMaliyat.EditVisible = false;
			dgvkholaseForoushBazaryabBtafkik.AddColumn(ColMaliyat);
			//
			ColBargMaliyat.HeaderText = "مبلغ مالیات";
			ColBargMaliyat.Width = 120;
			ColBargMaliyat.EditVisible = false;
			dgvkholaseForoushBazaryabBtafkik.AddColumn(ColBargMaliyat);
			//
			ColNaghd.HeaderText = "نقدی";
			ColNaghd.Width = 120;
			ColNaghd.EditVisible = false;
			dgvkholaseForoushBazaryabBtafkik.AddColumn(ColNaghd);
			//
			ColChek.HeaderText = "چک";
			ColChek.Width = 120;
			ColChek.EditVisible = false;
			dgvkholaseForoushBazaryabBtafkik.AddColumn(ColChek);
			//
			ColNaghd2.HeaderText = "نقدی پورسانت";
			ColNaghd2.Width = 120;
			ColNaghd2.EditVisible = false;
			dgvkholaseForoushBazaryabBtafkik.AddColumn(ColNaghd2);
			//
			ColChek2.HeaderText = "چک پورسانت";
			ColChek2.Width = 120;
			ColChek2.EditVisible = false;
			dgvkholaseForoushBazaryabBtafkik.AddColumn(ColChek2);
			//
			ColPos.HeaderText = "الکترونیکی";
			ColPos.Width = 120;
			ColPos.EditVisible = false;
			dgvkholaseForoushBazaryabBtafkik.AddColumn(ColPos);
			//
			ColMandehFactor.HeaderText = "باقیمانده";
			ColMandehFactor.Width = 120;
			ColMandehFactor.EditVisible = false;
			dgvkholaseForoushBazaryabBtafkik.AddColumn(ColMandehFactor);
			//
		} 

		/// <summary>
		/// Runs the static query with every stored filter, the user, the joined title and the
		/// current title, then wraps the result in a new binding list. ResetBindings(true) tells
		/// bound controls that the list shape may have changed, so the grid re-reads its columns as
		/// well as its rows; Refresh then repaints it. Each call discards the previous list.
		/// </summary>
		private void fetch()
		{
			    lstbndkholaseForoushBazaryabBtafkik = new Amin8BindingList<clsViewkholaseForoushBazaryabBtafkik>(clsViewkholaseForoushBazaryabBtafkik.kholaseForoushBazaryabBtafkik(azTarikh, taTarikh, codeAnbar, codeHesab, codeHesabNaghd, ListIDLevel1, ListIDLevel2, ListIDLevel3, currentUsers, titleExpLevelAfloat, title));
				// The grid stays bound to this BindingSource from InitializeComponent, so changing
				// its DataSource is enough to show the new rows.
				bndkholaseForoushBazaryabBtafkik.DataSource = lstbndkholaseForoushBazaryabBtafkik;
				bndkholaseForoushBazaryabBtafkik.ResetBindings(true);
				dgvkholaseForoushBazaryabBtafkik.Refresh();
		} 

		/// <summary>
		/// Redraws the rows only after an add, edit or delete; every other call kind is ignored.
		/// </summary>
		private void dgvkholaseForoushBazaryabBtafkik_OnListChanged(EnGridSummaryCall CallAs)
		{
			if((CallAs == EnGridSummaryCall.AfterAdd) || (CallAs == EnGridSummaryCall.AfterEdit) || (CallAs == EnGridSummaryCall.AfterDelete))
			{
				dgvkholaseForoushBazaryabBtafkik.DrawGridRows();
			}
		} 

		/// <summary>
		/// Builds the predicate the search applies to one column. Numeric columns ignore
		/// filterOperand and test equality only. The text is parsed once, before the lambda is
		/// built; text that is not a number matches no row. decimal.TryParse follows the current
		/// culture.
		/// </summary>
		public Expression<Func<clsViewkholaseForoushBazaryabBtafkik, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
		{
			// Both parses run once per call, and the lambdas capture their results. For "12" both
			// succeed. For "12.5" only isDec is true, so the integer columns match no row while
			// the decimal columns compare against 12.5.
			int intValue; bool isInt = int.TryParse(filterString, out intValue);
			decimal decValue; bool isDec = decimal.TryParse(filterString, out decValue);
			if(propertyName == "CodeVisitor")
			{
				// CodeVisitor, CodeStreet and TedadFactor are compared as integers; every other
				// numeric column is compared as a decimal.
				return z => isInt && z.CodeVisitor == intValue;
			}
			if(propertyName == "NameVisitor")
			{
				// An operand not handled in this switch leaves it without returning. No later
				// property test matches, so control reaches the match-all predicate at the end.
				switch (filterOperand)
				{
					case FilterOperand.Contains:
						// The string tests are called on the row's value, so the filter assumes
						// the name in each row is not null.
						return z => z.NameVisitor.Contains(filterString);
						break;
					case FilterOperand.EndsWith:
						return z => z.NameVisitor.EndsWith(filterString);
						break;
					case FilterOperand.Equals:
						return z => z.NameVisitor == filterString;
						break;
					case FilterOperand.StartsWith:
						return z => z.NameVisitor.StartsWith(filterString);
						break;
					case FilterOperand.Different:
						return z => z.NameVisitor != filterString;
						break;
					case FilterOperand.NotContains:
						return z => !z.NameVisitor.Contains(filterString);
						break;
					case FilterOperand.NotEndsWith:
						return z => !z.NameVisitor.EndsWith(filterString);
						break;
					case FilterOperand.NotStartsWith:
						return z => !z.NameVisitor.StartsWith(filterString);
						break;
				}
			}
			if(propertyName == "CodeStreet")
			{
				return z => isInt && z.CodeStreet == intValue;
			}
			if(propertyName == "NameStreet")
			{
				switch (filterOperand)
				{
					case FilterOperand.Contains:
						return z => z.NameStreet.Contains(filterString);
						break;
					case FilterOperand.EndsWith:
						return z => z.NameStreet.EndsWith(filterString);
						break;
					case FilterOperand.Equals:
						return z => z.NameStreet == filterString;
						break;
					case FilterOperand.StartsWith:
						return z => z.NameStreet.StartsWith(filterString);
						break;
					case FilterOperand.Different:
						return z => z.NameStreet != filterString;
						break;
					case FilterOperand.NotContains:
						return z => !z.NameStreet.Contains(filterString);
						break;
					case FilterOperand.NotEndsWith:
						return z => !z.NameStreet.EndsWith(filterString);
						break;
					case FilterOperand.NotStartsWith:
						return z => !z.NameStreet.StartsWith(filterString);
						break;
				}
			}
			if(propertyName == "TedadFactor")
			{
				return z => isInt && z.TedadFactor == intValue;
			}
			if(propertyName == "SumTedad")
			{
				return z => isDec && z.SumTedad == decValue;
			}
			if(propertyName == "SumBaste")
			{
				return z => isDec && z.SumBaste == decValue;
			}
			if(propertyName == "Foroush")
			{
				return z => isDec && z.Foroush == decValue;
			}
			if(propertyName == "BargForoush")
			{
				return z => isDec && z.BargForoush == decValue;
			}
			if(propertyName == "Takhfif")
			{
				return z => isDec && z.Takhfif == decValue;
			}
			if(propertyName == "BargTakhfif")
			{
				return z => isDec && z.BargTakhfif == decValue;
			}
			if(propertyName == "Maliyat")
			{
				return z => isDec && z.Maliyat == decValue;
			}
			if(propertyName == "BargMaliyat")
			{
				return z => isDec && z.BargMaliyat == decValue;
			}
			if(propertyName == "Naghd")
			{
				return z => isDec && z.Naghd == decValue;
			}
			if(propertyName == "Chek")
			{
				return z => isDec && z.Chek == decValue;
			}
			if(propertyName == "Naghd2")
			{
				return z => isDec && z.Naghd2 == decValue;
			}
			if(propertyName == "Chek2")
			{
				return z => isDec && z.Chek2 == decValue;
			}
			if(propertyName == "Pos")
			{
				return z => isDec && z.Pos == decValue;
			}
			if(propertyName == "MandehFactor")
			{
				return z => isDec && z.MandehFactor == decValue;
			}
			// Any other column name, including an empty or unknown one, gives a predicate that
			// keeps every row.
			return va => true;
		} 

		/// <summary>
		/// Checks the grid's row count, not the list. A grid that was never fetched, or has no
		/// rows, gets a message instead of a print.
		/// </summary>
		public void DoPrint(bool Preview)
		{
			    VkholaseForoushBazaryabBtafkik=lstbndkholaseForoushBazaryabBtafkik == null ? null : lstbndkholaseForoushBazaryabBtafkik.FirstOrDefault();
			if(dgvkholaseForoushBazaryabBtafkik.Rows.Count == (0))
			{
				// Shows an error box, and no report is built.
				MessageBox.Show("رکوردی برای نمایش جستجو نشده است", "خطا");

			}
			else
			{
				if(Preview)
				{
					DoPrintWithPreview();
				}
				else
				{
					DoPrintWithOutPreview();
				}
			}
		} 

		/// <summary>
		/// Builds the fourteen parameters Param0 to Param13; the report file must define all of
		/// them, and the empty ones still have to be supplied. The rows come from the grid's
		/// summary list for its current group-by column, so the printed data follows the grid's
		/// grouping. The preview window is owned by this form.
		/// </summary>
		private void DoPrintWithPreview()
		{
			try
			{
				Rpt_PrintManager RptManager = new Rpt_PrintManager();
				string ReportPath = eSetrr.PrintOutPath + "خلاصه فروش بازاریاب به تفکیک مسیر.rdlc";
				//تعیین نام گزارش
				RptManager.ReportName = ReportPath;
				//منبع داده برای چاپ
				ReportParameter[] ReportParams2;
				ReportParams2 = new ReportParameter[14];
                ReportParams2[0] = new ReportParameter("Param0", "")
                {
                    Visible = true
                };
                ReportParams2[1] = new ReportParameter("Param1", "از تاریخ:" + "  " + azTarikh + "تا تاریخ" + "  " + taTarikh)
                {
                    Visible = true
                };
                // The code is printed even when it is zero, followed by the name that Load
                // resolved.
                ReportParams2[2] = new ReportParameter("Param2", "واحد فروش:" + "  " + codeAnbar.ToString() + "-" + nameAnbar)
                {
                    Visible = true
                };
                ReportParams2[3] = new ReportParameter("Param3", "")
                {
                    Visible = true
                };
                ReportParams2[4] = new ReportParameter("Param4", "حسابها:" + "  " + codeHesab.ToString() + "-" + nameHesab)
                {
                    Visible = true
                };
                ReportParams2[5] = new ReportParameter("Param5", "")
                {
                    Visible = true
                };
                ReportParams2[6] = new ReportParameter("Param6", "حسابها حواله:" + "  " + codeHesabNaghd.ToString() + "-" + nameHesabNaghd)
                {
                    Visible = true
                };
                ReportParams2[7] = new ReportParameter("Param7", "")
                {
                    Visible = true
                };
                ReportParams2[8] = new ReportParameter("Param8", "گزارش:" + "  " + title)
                {
                    Visible = true
                };
                ReportParams2[9] = new ReportParameter("Param9", titleExpLevelAfloat + ":" + "  " + expLevelAfloat)
                {
                    Visible = true
                };
                ReportParams2[10] = new ReportParameter("Param10", "")
                {
                    Visible = true
                };
                ReportParams2[11] = new ReportParameter("Param11", "")
                {
                    Visible = true
                };
                ReportParams2[12] = new ReportParameter("Param12", "")
                {
                    Visible = true
                };
                ReportParams2[13] = new ReportParameter("Param13", "")
                {
                    Visible = true
                };

				// A plain list typed as IList, so the summary items can be added one at a time and
				// passed to ReportDataSource.
				IList Report_Data = new List<clsViewkholaseForoushBazaryabBtafkik>();
				dgvkholaseForoushBazaryabBtafkik.SetPrintSetting(RptManager, dgvkholaseForoushBazaryabBtafkik.ColumnsForPrint(), lstbndkholaseForoushBazaryabBtafkik);
				var GroupBy = dgvkholaseForoushBazaryabBtafkik.GroupByColumnPrint();
				foreach(clsViewkholaseForoushBazaryabBtafkik item in dgvkholaseForoushBazaryabBtafkik.SummaryRowItemList(GroupBy))
				{
					Report_Data.Add(item);
				}
				// The report is loaded from the same path that RptManager was given as its name.
				var r = UPTran.GetRdlc(ReportPath);
				r.SetParameters(ReportParams2);
				// "DataSet1" must match the dataset name defined in the .rdlc file.
				r.DataSources.Add(new ReportDataSource("DataSet1", Report_Data));
				// XReport returns a window that holds the report; it is shown without blocking
				// this form.
				var fr = eSetrr.XReport(r);
				fr.Owner = this;
				fr.Show();
			}
			catch(Exception ex)
			{
				ShowException(ex);
			}
		} 

		/// <summary>
		/// Uses the same parameters as the preview path. It differs only in taking the print
		/// columns and group-by without hidden columns, and in sending the report straight to the
		/// printer.
		/// </summary>
		private void DoPrintWithOutPreview()
		{
			try
			{
				Rpt_PrintManager RptManager = new Rpt_PrintManager();
				string ReportPath = eSetrr.PrintOutPath + "خلاصه فروش بازاریاب به تفکیک مسیر.rdlc";
				//تعیین نام گزارش
				RptManager.ReportName = ReportPath;
				//منبع داده برای چاپ
				ReportParameter[] ReportParams2;
				ReportParams2 = new ReportParameter[14];
                ReportParams2[0] = new ReportParameter("Param0", "")
                {
                    Visible = true
                };
                ReportParams2[1] = new ReportParameter("Param1", "از تاریخ:" + "  " + azTarikh + "تا تاریخ" + "  " + taTarikh)
                {
                    Visible = true
                };
                ReportParams2[2] = new ReportParameter("Param2", "واحد فروش:" + "  " + codeAnbar.ToString() + "-" + nameAnbar)
                {
                    Visible = true
                };
                ReportParams2[3] = new ReportParameter("Param3", "")
                {
                    Visible = true
                };
                ReportParams2[4] = new ReportParameter("Param4", "حسابها:" + "  " + codeHesab.ToString() + "-" + nameHesab)
                {
                    Visible = true
                };
                ReportParams2[5] = new ReportParameter("Param5", "")
                {
                    Visible = true
                };
                ReportParams2[6] = new ReportParameter("Param6", "حسابها حواله:" + "  " + codeHesabNaghd.ToString() + "-" + nameHesabNaghd)
                {
                    Visible = true
                };
                ReportParams2[7] = new ReportParameter("Param7", "")
                {
                    Visible = true
                };
                ReportParams2[8] = new ReportParameter("Param8", "گزارش:" + "  " + title)
                {
                    Visible = true
                };
                ReportParams2[9] = new ReportParameter("Param9", titleExpLevelAfloat + ":" + "  " + expLevelAfloat)
                {
                    Visible = true
                };
                ReportParams2[10] = new ReportParameter("Param10", "")
                {
                    Visible = true
                };
                ReportParams2[11] = new ReportParameter("Param11", "")
                {
                    Visible = true
                };
                ReportParams2[12] = new ReportParameter("Param12", "")
                {
                    Visible = true
                };
                ReportParams2[13] = new ReportParameter("Param13", "")
                {
                    Visible = true
                };

				IList Report_Data = new List<clsViewkholaseForoushBazaryabBtafkik>();
				dgvkholaseForoushBazaryabBtafkik.SetPrintSetting(RptManager, dgvkholaseForoushBazaryabBtafkik.ColumnsForPrintWithOutHidden(), lstbndkholaseForoushBazaryabBtafkik);
				var GroupBy = dgvkholaseForoushBazaryabBtafkik.GroupByColumnPrintWithOutHidden();
				foreach(clsViewkholaseForoushBazaryabBtafkik item in dgvkholaseForoushBazaryabBtafkik.SummaryRowItemList(GroupBy))
				{
					Report_Data.Add(item);
				}
				var r = UPTran.GetRdlc(ReportPath);
				r.SetParameters(ReportParams2);
				r.DataSources.Add(new ReportDataSource("DataSet1", Report_Data));
				// The printer name comes from eSetrr, and no dialog is shown.
				eSetrr.PrintReport(r, eSetrr.PrinterName);
			}
			catch(Exception ex)
			{
				ShowException(ex);
			}
		} 

		private void DoExit()
		{
			this.Close();
		} 

		private void DoHome()
		{
			// Returning on an empty grid avoids indexing Rows[0].
			if(dgvkholaseForoushBazaryabBtafkik.Rows.Count == 0)
			{
				return;
			}
			    dgvkholaseForoushBazaryabBtafkik.Focus();
				// Moves to the first column of the first row.
				dgvkholaseForoushBazaryabBtafkik.CurrentCell = dgvkholaseForoushBazaryabBtafkik.Rows[0].Cells[0];
		} 

		private void DoEnd()
		{
			if(dgvkholaseForoushBazaryabBtafkik.Rows.Count == 0)
			{
				return;
			}
			    dgvkholaseForoushBazaryabBtafkik.Focus();
				// Count - 1 is a valid index only because of the empty check above.
				dgvkholaseForoushBazaryabBtafkik.CurrentCell = dgvkholaseForoushBazaryabBtafkik.Rows[dgvkholaseForoushBazaryabBtafkik.Rows.Count - 1].Cells[0];
		} 

		/// <summary>
		/// Sorts by the current cell's column and alternates direction. Any state other than
		/// Descending, including the starting one, sorts descending first, so the first press gives
		/// descending and the second gives ascending.
		/// </summary>
		private void DoSort()
		{
			if(dgvkholaseForoushBazaryabBtafkik.CurrentCell != null)
			{
				if(dgvkholaseForoushBazaryabBtafkik.currentSort == System.Windows.Forms.SortOrder.Descending)
				{
					dgvkholaseForoushBazaryabBtafkik.currentSort = System.Windows.Forms.SortOrder.Ascending;
					dgvkholaseForoushBazaryabBtafkik.Sort(dgvkholaseForoushBazaryabBtafkik.Columns[dgvkholaseForoushBazaryabBtafkik.CurrentCell.ColumnIndex], ListSortDirection.Ascending);
				}
				else
				{
					dgvkholaseForoushBazaryabBtafkik.currentSort = System.Windows.Forms.SortOrder.Descending;
					dgvkholaseForoushBazaryabBtafkik.Sort(dgvkholaseForoushBazaryabBtafkik.Columns[dgvkholaseForoushBazaryabBtafkik.CurrentCell.ColumnIndex], ListSortDirection.Descending);
				}
				dgvkholaseForoushBazaryabBtafkik.Focus();
			}
		} 

		/// <summary>
		/// Builds the command key with the database-code prefix and hands filterMethod to clsSearch
		/// as its filter, so search text is applied through the predicates built there.
		/// </summary>
		private void DoSearch()
		{
			//آدرس فرم مورد نظر برای جستجو باید در اینجا نوشته شود
						string CommandKey = DBConnectionClass.DBCode() + "Elsanex.Report_Torvara.Browse_kholaseForoushBazaryabBtafkik";
			int FormType = 0;
			// FormType 0 is passed through unchanged.
			clsSearch search = new clsSearch(CommandKey, typeof(Browse_KartHesab), FormType, currentUsers);
			search.ControlerFilterOn = filterMethod;
		} 

		private void DoSelectRow()
		{
			if(dgvkholaseForoushBazaryabBtafkik.CurrentCell == null)
			{
				return;
			}
			// Toggles the selection of the current cell's row only.
			dgvkholaseForoushBazaryabBtafkik.Rows[dgvkholaseForoushBazaryabBtafkik.CurrentCell.RowIndex].Selected = !dgvkholaseForoushBazaryabBtafkik.Rows[dgvkholaseForoushBazaryabBtafkik.CurrentCell.RowIndex].Selected;
		} 

		private void DoSelectAll()
		{
			// Selects each row in turn; on an empty grid the loop does nothing.
			for(int i = 0; i < dgvkholaseForoushBazaryabBtafkik.RowCount; i++)
			{
				dgvkholaseForoushBazaryabBtafkik.Rows[i].Selected = true;
			}
		} 

		private void DoReverseSelect()
		{
			for(int i = 0; i < dgvkholaseForoushBazaryabBtafkik.RowCount; i++)
			{
				// Flips each row, so selected rows become unselected and the rest become selected.
				dgvkholaseForoushBazaryabBtafkik.Rows[i].Selected = !dgvkholaseForoushBazaryabBtafkik.Rows[i].Selected;
			}
		} 

		/// <summary>
		/// Registers one shortcut per bubble item under a single command key built from the
		/// database code. CommandKey is an inherited member. Each item name must match a case in
		/// ButtonClick, or the key triggers no action.
		/// </summary>
		private void DefineKey()
		{
			CommandKey = DBConnectionClass.DBCode() + "Elsanex.Report_Torvara.Browse_kholaseForoushBazaryabBtafkik";
			clsShortcutKey Key1 = new clsShortcutKey(CommandKey, "PrintItem", "Control, C", Keys.Control | Keys.C);
			Key1 = new clsShortcutKey(CommandKey, "PrintItemWithOutPreview", "Control, Shift, C", Keys.Control | Keys.Shift | Keys.C);
			Key1 = new clsShortcutKey(CommandKey, "ExitItem", "Escape", Keys.Escape);
			Key1 = new clsShortcutKey(CommandKey, "HomeItem", "Control, Home", Keys.Control | Keys.Home);
			Key1 = new clsShortcutKey(CommandKey, "EndItem", "Control, End", Keys.Control | Keys.End);
			Key1 = new clsShortcutKey(CommandKey, "SortItem", "Control, Up", Keys.Control | Keys.Up);
			Key1 = new clsShortcutKey(CommandKey, "SearchItem", "Control, H", Keys.Control | Keys.H);
			Key1 = new clsShortcutKey(CommandKey, "SelectRowItem", "Control, Shift, Select", Keys.Control | Keys.Shift | Keys.Space);
			Key1 = new clsShortcutKey(CommandKey, "SelectAllItem", "Control, Shift, A", Keys.Control | Keys.Shift | Keys.A);
			Key1 = new clsShortcutKey(CommandKey, "ReverseSelectItem", "Control, Shift, V", Keys.Control | Keys.Shift | Keys.V);
			Key1 = new clsShortcutKey(CommandKey, "HelpItem", "F1", Keys.F1);
		} 

		/// <summary>
		/// Dispatches on the button's Name; names that are not listed are ignored. The help item
		/// passes the form's caption to ShowHelpForm.
		/// </summary>
		private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
		{
			switch (e.Item.Name)
			{
				case "PrintItem":
					// true asks for a preview window, and false below prints directly.
					DoPrint(true);
					break;
				case "PrintItemWithOutPreview":
					DoPrint(false);
					break;
				case "ExitItem":
					DoExit();
					break;
				case "HomeItem":
					DoHome();
					break;
				case "EndItem":
					DoEnd();
					break;
				case "SortItem":
					DoSort();
					break;
				case "SearchItem":
					DoSearch();
					break;
				case "SelectRowItem":
					DoSelectRow();
					break;
				case "SelectAllItem":
					DoSelectAll();
					break;
				case "ReverseSelectItem":
					DoReverseSelect();
					break;
				case "HelpItem":
					ShowHelpForm(this.Text);
					break;
			}
		} 
	}
}
