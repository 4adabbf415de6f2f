/*
 * Builds a three-tab window of grids, with a panel of totals under the tabs, from tables, lists
 * and rates handed to its constructor. The constructor stores these inputs and wraps the first two
 * purchase tables and the slaughter table with its warehouse list in view objects. It then sets up
 * each grid's columns and calls fetch, which binds each view's generated row list to its grid and
 * fills the totals once. Every command (move, sort, search, select, print) acts on the grid of the
 * selected tab: index 0 is the first grid, 1 the second, and any other index the third. Function
 * keys and bubble-bar buttons both lead to the same Do* methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utilities;
using UserControls;
using DataBaseControlers;
using System.Drawing.Printing;
using DevComponents.DotNetBar;

namespace Elsanex
{
    public class Browse_OftAndKoshtarBRiz : Elsanex.Amin8Form
    {
        /// <summary>
        /// Owns the bubble-bar tab and the three binding sources created with it in
        /// InitializeComponent, so Dispose releases them together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Grid of the first tab, fed through bndOftAndKoshtarBRiz1 from the rows that
        /// VOftAndKoshtarBRiz1 generates.
        /// </summary>
        private NewAmin8DataGridView dgvOftAndKoshtarBRiz1;
        private UserControls.UCLabel lab_search1;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        /// <summary>
        /// Binding source between lstbndOftAndKoshtarBRiz1 and the first grid; Home, End, sort and
        /// search all move or filter through it, not through the grid.
        /// </summary>
        private System.Windows.Forms.BindingSource bndOftAndKoshtarBRiz1;
        /// <summary>
        /// Tab control whose SelectedIndex picks the grid that every command works on.
        /// </summary>
        private UserControls.UCTabControl tc;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private NewAmin8DataGridView dgvOftAndKoshtarBRiz2;
        private System.Windows.Forms.BindingSource bndOftAndKoshtarBRiz2;
        private UserControls.UCLabel lab_search2;
        private UserControls.UCTableLayoutPanel ucTableLayoutPanel1;
        /// <summary>
        /// Each la* label gets a caption and its lab* partner gets the matching formatted total in
        /// SetSummary; the pairs are matched by suffix, such as la45 with lab45.
        /// </summary>
        private UserControls.UCLabel lab6;
        private UserControls.UCLabel la4;
        private UserControls.UCLabel lab4;
        private UserControls.UCLabel lab5;
        private UserControls.UCLabel la5;
        private UserControls.UCLabel lab1;
        private UserControls.UCLabel la1;
        private UserControls.UCLabel la6;
        private UserControls.UCLabel la9;
        private UserControls.UCLabel lab9;
        private UserControls.UCLabel lab10;
        private UserControls.UCLabel la10;
        private UserControls.UCLabel lab8;
        private UserControls.UCLabel la8;
        private System.Windows.Forms.TabPage tabPage3;
        private NewAmin8DataGridView dgvOftAndKoshtarBRiz3;
        private UserControls.UCLabel lab_search3;
        private UserControls.UCLabel la15;
        private UserControls.UCLabel lab15;
        private UserControls.UCLabel lab16;
        private UserControls.UCLabel la16;
        private UserControls.UCLabel lab13;
        private UserControls.UCLabel la13;
        private System.Windows.Forms.BindingSource bndOftAndKoshtarBRiz3;
        private UserControls.UCLabel lab17;
        private UserControls.UCLabel lab11;
        private UserControls.UCLabel lab7;
        private UserControls.UCLabel la17;
        private UserControls.UCLabel la7;
        private UserControls.UCLabel la11;
        private UserControls.UCLabel lab12;
        private UserControls.UCLabel la12;
        private UserControls.UCLabel la18;
        private UserControls.UCLabel lab20;
        private UserControls.UCLabel lab19;
        private UserControls.UCLabel lab18;
        private UserControls.UCLabel la20;
        private UserControls.UCLabel la19;
        private UserControls.UCLabel la14;
        private UserControls.UCLabel lab14;
        private UserControls.UCLabel la3;
        private UserControls.UCLabel la2;
        private UserControls.UCLabel lab3;
        private UserControls.UCLabel lab2;
        private UserControls.UCLabel la45;
        private UserControls.UCLabel lab45;
        private UserControls.UCLabel la91;
        private UserControls.UCLabel la92;
        private UserControls.UCLabel lab91;
        private UserControls.UCLabel lab92;
        private UserControls.UCLabel la121;
        private UserControls.UCLabel lab121;
        private UserControls.UCLabel la71;
        private UserControls.UCLabel la72;
        private UserControls.UCLabel la73;
        private UserControls.UCLabel lab71;
        private UserControls.UCLabel lab72;
        private UserControls.UCLabel lab73;

        /// <summary>
        /// Row lists of the three grids, built in fetch; SetSummary takes a snapshot of each to
        /// compute the totals.
        /// </summary>
        private Amin8BindingList<clsViewOftAndKoshtarBRiz> lstbndOftAndKoshtarBRiz1;
        private Amin8BindingList<clsViewOftAndKoshtarBRiz> lstbndOftAndKoshtarBRiz2;
        private Amin8BindingList<clsViewOftAndKoshtarBRiz2> lstbndOftAndKoshtarBRiz3;
        /// <summary>
        /// Shown in lab20 of the totals panel and passed to the report as its txtTaTarikhVL
        /// parameter.
        /// </summary>
        private string date;
        /// <summary>
        /// First and second purchase tables, turned into grid rows by VOftAndKoshtarBRiz1 and
        /// VOftAndKoshtarBRiz2.
        /// </summary>
        private DataTable dtSelectedKharid1;
        private DataTable dtSelectedKharid2;
        /// <summary>
        /// Read only by SetSummary, which sums its Wazn column and its Wazn times Price; a null
        /// table gives 0 for both.
        /// </summary>
        private DataTable dtSelectedForoush;
        /// <summary>
        /// Source of the third grid, read through VOftAndKoshtarBRiz3 together with lstAnbar.
        /// </summary>
        private DataTable dtSelectedKoshtar;
        /// <summary>
        /// Read only by SetSummary for the entry weight total.
        /// </summary>
        private DataTable dtSelectedVoroud;
        /// <summary>
        /// These three account lists are passed to both purchase views.
        /// </summary>
        private List<viewhesab> lstHesabKoshtar;
        private List<viewhesab> lstHesabKerayehAnam;
        private List<viewhesab> lstHesabTakhfif;
        private List<ClsViewStore> lstAnbar;
        /// <summary>
        /// Read only by SetSummary for the shortage weight total.
        /// </summary>
        private DataTable dtSelectedKasri;
        private decimal CodeAmelRanandeh;
        private decimal CodeAmelKerayeh;
        private bool bedAmelRanandeh;
        /// <summary>
        /// Shown as-is in the totals panel.
        /// </summary>
        private double priceTakhfif;
        private int codeAnbarVoroud;
        /// <summary>
        /// Shown as-is and multiplied by the third grid's delivered weight for the slaughter amount
        /// in the totals panel.
        /// </summary>
        private double priceKoshtar;

        /// <summary>
        /// Column settings of the first level of the two purchase grids; setGrid1 and setGrid2 pass
        /// these same objects to both grids, so a width change made for one grid is carried into
        /// the other. The columns flagged cNotVisble (row, factor, code, average, driver costs,
        /// fare, tip) are still read: SetSummary sums AvamelRanandeh1, Kerayeh and Anam.
        /// </summary>
        private ClsColumnProperties ColRadif1 = new ClsColumnProperties(Utilities.AttColumn.cNotVisble, Utilities.AttColumn.cTheFirst, Utilities.AttColumn.cG, Utilities.AttColumn.cPercent);
        private ClsColumnProperties ColFactor1 = new ClsColumnProperties(Utilities.AttColumn.cNotVisble, Utilities.AttColumn.cTheFirst, Utilities.AttColumn.cG, Utilities.AttColumn.cPercent);
        private ClsColumnProperties ColCode_kf_onvan1 = new ClsColumnProperties(Utilities.AttColumn.cNotVisble, Utilities.AttColumn.cTheLast, Utilities.AttColumn.cG, Utilities.AttColumn.cPercent);
        private ClsColumnProperties ColTedad1 = new ClsColumnProperties(Utilities.AttColumn.cVisble, Utilities.AttColumn.cTheFirst, Utilities.AttColumn.cG, Utilities.AttColumn.cPercent);
        private ClsColumnProperties ColWazn1 = new ClsColumnProperties(Utilities.AttColumn.cVisble, Utilities.AttColumn.cTheNotFirst, Utilities.AttColumn.cG, Utilities.AttColumn.cPercent);
        private ClsColumnProperties ColPrice1 = new ClsColumnProperties(Utilities.AttColumn.cVisble, Utilities.AttColumn.cTheNotFirst, Utilities.AttColumn.cG, Utilities.AttColumn.cPercent);
        private ClsColumnProperties ColPriceKol1 = new ClsColumnProperties(Utilities.AttColumn.cVisble, Utilities.AttColumn.cTheNotFirst, Utilities.AttColumn.cG, Utilities.AttColumn.cPercent);
        private ClsColumnProperties ColMoadel1 = new ClsColumnProperties(Utilities.AttColumn.cNotVisble, Utilities.AttColumn.cTheNotFirst, Utilities.AttColumn.cG, Utilities.AttColumn.cPercent);
        private ClsColumnProperties ColAvamelRanandeh1 = new ClsColumnProperties(Utilities.AttColumn.cNotVisble, Utilities.AttColumn.cTheNotFirst, Utilities.AttColumn.cG, Utilities.AttColumn.cPercent);
        private ClsColumnProperties ColKerayeh = new ClsColumnProperties(Utilities.AttColumn.cNotVisble, Utilities.AttColumn.cTheNotFirst, Utilities.AttColumn.cG, Utilities.AttColumn.cPercent);
        private ClsColumnProperties ColAnam = new ClsColumnProperties(Utilities.AttColumn.cNotVisble, Utilities.AttColumn.cTheNotFirst, Utilities.AttColumn.cG, Utilities.AttColumn.cPercent);
        /// <summary>
        /// Column settings of the third level of both purchase grids, shared between them in the
        /// same way.
        /// </summary>
        private ClsColumnProperties ColRadif2 = new ClsColumnProperties(Utilities.AttColumn.cNotVisble, Utilities.AttColumn.cTheFirst, Utilities.AttColumn.cG, Utilities.AttColumn.cPercent);
        private ClsColumnProperties ColFactor2 = new ClsColumnProperties(Utilities.AttColumn.cNotVisble, Utilities.AttColumn.cTheFirst, Utilities.AttColumn.cG, Utilities.AttColumn.cPercent);
        private ClsColumnProperties ColCode_kf_onvan2 = new ClsColumnProperties(Utilities.AttColumn.cNotVisble, Utilities.AttColumn.cTheLast, Utilities.AttColumn.cG, Utilities.AttColumn.cPercent);
        private ClsColumnProperties ColWazn2 = new ClsColumnProperties(Utilities.AttColumn.cVisble, Utilities.AttColumn.cTheNotFirst, Utilities.AttColumn.cG, Utilities.AttColumn.cPercent);
        private ClsColumnProperties ColPrice2 = new ClsColumnProperties(Utilities.AttColumn.cVisble, Utilities.AttColumn.cTheNotFirst, Utilities.AttColumn.cG, Utilities.AttColumn.cPercent);
        private ClsColumnProperties ColPriceKol2 = new ClsColumnProperties(Utilities.AttColumn.cVisble, Utilities.AttColumn.cTheNotFirst, Utilities.AttColumn.cG, Utilities.AttColumn.cPercent);
        /// <summary>
        /// Column settings of the third grid; Oft and DarSad are hidden, yet SetSummary sums Oft
        /// for the loss total and its percentage.
        /// </summary>
        private ClsColumnProperties ColRadif3 = new ClsColumnProperties(Utilities.AttColumn.cNotVisble, Utilities.AttColumn.cTheFirst, Utilities.AttColumn.cG, Utilities.AttColumn.cPercent);
        private ClsColumnProperties ColNameAnbar = new ClsColumnProperties(Utilities.AttColumn.cVisble, Utilities.AttColumn.cTheFirst, Utilities.AttColumn.cG, Utilities.AttColumn.cPercent);
        private ClsColumnProperties ColWaznTahvil = new ClsColumnProperties(Utilities.AttColumn.cVisble, Utilities.AttColumn.cTheNotFirst, Utilities.AttColumn.cG, Utilities.AttColumn.cPercent);
        private ClsColumnProperties ColWaznTozie = new ClsColumnProperties(Utilities.AttColumn.cVisble, Utilities.AttColumn.cTheNotFirst, Utilities.AttColumn.cG, Utilities.AttColumn.cPercent);
        private ClsColumnProperties ColWaznKasri = new ClsColumnProperties(Utilities.AttColumn.cVisble, Utilities.AttColumn.cTheNotFirst, Utilities.AttColumn.cG, Utilities.AttColumn.cPercent);
        private ClsColumnProperties ColPriceForoush = new ClsColumnProperties(Utilities.AttColumn.cVisble, Utilities.AttColumn.cTheNotFirst, Utilities.AttColumn.cG, Utilities.AttColumn.cPercent);
        private ClsColumnProperties ColOft = new ClsColumnProperties(Utilities.AttColumn.cNotVisble, Utilities.AttColumn.cTheNotFirst, Utilities.AttColumn.cG, Utilities.AttColumn.cPercent);
        private ClsColumnProperties ColDarSad = new ClsColumnProperties(Utilities.AttColumn.cNotVisble, Utilities.AttColumn.cTheNotFirst, Utilities.AttColumn.cG, Utilities.AttColumn.cPercent);

        /// <summary>
        /// Each view builds its grid's row list, resolves property values for the search filters
        /// and keeps the sort order that DoSort changes.
        /// </summary>
        private clsViewOftAndKoshtarBRiz VOftAndKoshtarBRiz1;
        private clsViewOftAndKoshtarBRiz VOftAndKoshtarBRiz2;
        private clsViewOftAndKoshtarBRiz2 VOftAndKoshtarBRiz3;
        /// <summary>
        /// Passed as the title of each grid's print setup.
        /// </summary>
        private string title;

        /// <summary>
        /// Disposes the component container only on an explicit dispose, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the grids, labels, tabs and bars, places the totals panel under the tab control
        /// inside the group panel and the bubble bar at the bottom, and wires each grid's
        /// list-change handler, the bubble-bar click handler and the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dgvOftAndKoshtarBRiz1 = new NewAmin8DataGridView();
            this.lab_search1 = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.bndOftAndKoshtarBRiz1 = new System.Windows.Forms.BindingSource(this.components);
            this.tc = new UserControls.UCTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.dgvOftAndKoshtarBRiz2 = new NewAmin8DataGridView();
            this.bndOftAndKoshtarBRiz2 = new System.Windows.Forms.BindingSource(this.components);
            this.lab_search2 = new UserControls.UCLabel();
            this.ucTableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.dgvOftAndKoshtarBRiz3 = new NewAmin8DataGridView();
            this.lab_search3 = new UserControls.UCLabel();
            this.bndOftAndKoshtarBRiz3 = new System.Windows.Forms.BindingSource(this.components);
            this.la1 = new UserControls.UCLabel();
            this.lab1 = new UserControls.UCLabel();
            this.la2 = new UserControls.UCLabel();
            this.lab2 = new UserControls.UCLabel();
            this.la3 = new UserControls.UCLabel();
            this.lab3 = new UserControls.UCLabel();
            this.la4 = new UserControls.UCLabel();
            this.lab4 = new UserControls.UCLabel();
            this.la45 = new UserControls.UCLabel();
            this.lab45 = new UserControls.UCLabel();
            this.la5 = new UserControls.UCLabel();
            this.lab5 = new UserControls.UCLabel();
            this.la6 = new UserControls.UCLabel();
            this.lab6 = new UserControls.UCLabel();
            this.la7 = new UserControls.UCLabel();
            this.lab7 = new UserControls.UCLabel();
            this.la71 = new UserControls.UCLabel();
            this.lab71 = new UserControls.UCLabel();
            this.la72 = new UserControls.UCLabel();
            this.lab72 = new UserControls.UCLabel();
            this.la73 = new UserControls.UCLabel();
            this.lab73 = new UserControls.UCLabel();
            this.la8 = new UserControls.UCLabel();
            this.lab8 = new UserControls.UCLabel();
            this.la9 = new UserControls.UCLabel();
            this.lab9 = new UserControls.UCLabel();
            this.la91 = new UserControls.UCLabel();
            this.lab91 = new UserControls.UCLabel();
            this.la92 = new UserControls.UCLabel();
            this.lab92 = new UserControls.UCLabel();
            this.la10 = new UserControls.UCLabel();
            this.lab10 = new UserControls.UCLabel();
            this.la11 = new UserControls.UCLabel();
            this.lab11 = new UserControls.UCLabel();
            this.la12 = new UserControls.UCLabel();
            this.lab12 = new UserControls.UCLabel();
            this.la121 = new UserControls.UCLabel();
            this.lab121 = new UserControls.UCLabel();
            this.la13 = new UserControls.UCLabel();
            this.lab13 = new UserControls.UCLabel();
            this.la14 = new UserControls.UCLabel();
            this.lab14 = new UserControls.UCLabel();
            this.la15 = new UserControls.UCLabel();
            this.lab15 = new UserControls.UCLabel();
            this.la16 = new UserControls.UCLabel();
            this.lab16 = new UserControls.UCLabel();
            this.la17 = new UserControls.UCLabel();
            this.lab17 = new UserControls.UCLabel();
            this.la18 = new UserControls.UCLabel();
            this.lab18 = new UserControls.UCLabel();
            this.la19 = new UserControls.UCLabel();
            this.lab19 = new UserControls.UCLabel();
            this.la20 = new UserControls.UCLabel();
            this.lab20 = new UserControls.UCLabel();
            this.SuspendLayout();

            this.ucTableLayoutPanel1.Controls.AddRange(new System.Windows.Forms.Control[] {
                this.la1, this.lab1, this.la2, this.lab2, this.la3, this.lab3, this.la4, this.lab4,
                this.la45, this.lab45, this.la5, this.lab5, this.la6, this.lab6, this.la7, this.lab7,
                this.la71, this.lab71, this.la72, this.lab72, this.la73, this.lab73, this.la8, this.lab8,
                this.la9, this.lab9, this.la91, this.lab91, this.la92, this.lab92, this.la10, this.lab10,
                this.la11, this.lab11, this.la12, this.lab12, this.la121, this.lab121, this.la13, this.lab13,
                this.la14, this.lab14, this.la15, this.lab15, this.la16, this.lab16, this.la17, this.lab17,
                this.la18, this.lab18, this.la19, this.lab19, this.la20, this.lab20 });
            this.ucTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            // the summary: six captions with their totals a line
            this.ucTableLayoutPanel1.ColumnCount = 12;
            this.ucTableLayoutPanel1.Height = 130;

            this.dgvOftAndKoshtarBRiz1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOftAndKoshtarBRiz1.OnListChanged += this.dgvOftAndKoshtarBRiz1_OnListChanged;
            this.lab_search1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabPage1.Controls.Add(this.dgvOftAndKoshtarBRiz1);
            this.tabPage1.Controls.Add(this.lab_search1);

            this.dgvOftAndKoshtarBRiz2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOftAndKoshtarBRiz2.OnListChanged += this.dgvOftAndKoshtarBRiz2_OnListChanged;
            this.lab_search2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabPage2.Controls.Add(this.dgvOftAndKoshtarBRiz2);
            this.tabPage2.Controls.Add(this.lab_search2);

            this.dgvOftAndKoshtarBRiz3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvOftAndKoshtarBRiz3.OnListChanged += this.dgvOftAndKoshtarBRiz3_OnListChanged;
            this.lab_search3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabPage3.Controls.Add(this.dgvOftAndKoshtarBRiz3);
            this.tabPage3.Controls.Add(this.lab_search3);

            this.tabPage1.Text = "خرید - خریدار";
            this.tabPage2.Text = "خرید - فروشنده";
            this.tabPage3.Text = "کشتار - افت انبارها";
            this.tc.Controls.Add(this.tabPage1);
            this.tc.Controls.Add(this.tabPage2);
            this.tc.Controls.Add(this.tabPage3);
            this.tc.Dock = System.Windows.Forms.DockStyle.Fill;

            this.newAmin8GroupPanel1.Controls.Add(this.tc);
            this.newAmin8GroupPanel1.Controls.Add(this.ucTableLayoutPanel1);
            this.newAmin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;

            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.amin8BubbleBar1.ButtonClick += this.amin8BubbleBar1_ButtonClick;

            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Load += this.Browse_OftAndKoshtarBRiz_Load;
            this.ResumeLayout(false);
        }

	    /// <summary>
	    /// Every argument is stored in a field; the order after InitializeComponent matters: the
	    /// views must exist before fetch generates rows from them, the grids are configured before
	    /// data is bound, the totals are filled inside fetch once the row lists exist, and
	    /// DefineKey registers its shortcuts last.
	    /// </summary>
	    public Browse_OftAndKoshtarBRiz (EnSetrr pESetrr, user pCurrentUsers, string date, DataTable dtSelectedKharid1
	        ,DataTable dtSelectedKharid2, DataTable dtSelectedForoush
            , DataTable dtSelectedKoshtar, DataTable dtSelectedVoroud, List<viewhesab> lstHesabKoshtar
            , List<viewhesab> lstHesabKerayehAnam, List<viewhesab> lstHesabTakhfif, List<ClsViewStore> lstAnbar
            , DataTable dtSelectedKasri, decimal CodeAmelRanandeh, decimal CodeAmelKerayeh, bool bedAmelRanandeh
            , double priceTakhfif, int codeAnbarVoroud, double priceKoshtar)
		{
            // InitializeComponent must run first, because every later step reads controls it
            // creates.
            this.InitializeComponent();
			// Passes the current user and the setting object to the base form, which the print and
			// message dialogs later read back as CUsers and ESetrr.
			this.Setr(pCurrentUsers, pESetrr);

            // The stored tables, lists and rates are read later by SetSummary and DoPrint; they
            // are kept by reference.
            this.date = date;
            this.dtSelectedKharid1 = dtSelectedKharid1;
            this.dtSelectedKharid2 = dtSelectedKharid2;
            this.dtSelectedForoush = dtSelectedForoush;
            this.dtSelectedKoshtar = dtSelectedKoshtar;
            this.dtSelectedVoroud = dtSelectedVoroud;
            this.lstHesabKoshtar = lstHesabKoshtar;
            this.lstHesabKerayehAnam = lstHesabKerayehAnam;
            this.lstHesabTakhfif = lstHesabTakhfif;
            this.lstAnbar = lstAnbar;
            this.dtSelectedKasri = dtSelectedKasri;
            this.CodeAmelRanandeh = CodeAmelRanandeh;
            this.CodeAmelKerayeh = CodeAmelKerayeh;
            this.priceTakhfif = priceTakhfif;
            this.codeAnbarVoroud = codeAnbarVoroud;
            this.priceKoshtar = priceKoshtar;
            this.bedAmelRanandeh = bedAmelRanandeh;

            // The two purchase views differ only in their source table and caption; both get the
            // same three account lists.
            this.VOftAndKoshtarBRiz1 = new clsViewOftAndKoshtarBRiz(dtSelectedKharid1, "خرید - خریدار", lstHesabKoshtar, lstHesabKerayehAnam, lstHesabTakhfif);
            this.VOftAndKoshtarBRiz2 = new clsViewOftAndKoshtarBRiz(dtSelectedKharid2, "خرید - فروشنده", lstHesabKoshtar, lstHesabKerayehAnam, lstHesabTakhfif);
            // The third view works from the slaughter table and the warehouse list instead of the
            // account lists.
            this.VOftAndKoshtarBRiz3 = new clsViewOftAndKoshtarBRiz2(dtSelectedKoshtar, lstAnbar);

            // setGrid1 runs before setGrid2 because both use the same level-one and level-three
            // column objects, so grid 2 is built from the widths setGrid1 has just adjusted.
            this.setGrid1();
            this.setGrid2();
            this.setGrid3();
			// Binds the rows and fills the totals; it must follow the grid setup and the creation
			// of the three views.
			this.fetch();
			// Must follow fetch, which has already handed the shortcut list el to each binding
			// list.
			this.DefineKey();
		}

        /// <summary>
        /// Configures the first grid in two passes on the same binding source and account-group
        /// key: first its eleven level-one columns, then its six level-three columns, and finally
        /// widens the weight and total-price columns.
        /// </summary>
        private void setGrid1()
        {
            Utilities.ClsColumnProperties[] ColPropArray = 
            {
                ColRadif1, ColFactor1, ColCode_kf_onvan1, ColTedad1, ColWazn1, ColPrice1, ColPriceKol1, ColMoadel1, ColAvamelRanandeh1
                , ColKerayeh, ColAnam
            };
            ConstControlLayoutInfo TCMarkazKharid = new ConstControlLayoutInfo("", "TableMarkazKharid", 1, 3
                , new System.Windows.Forms.DockStyle[] { System.Windows.Forms.DockStyle.Fill }
                , new System.Windows.Forms.AnchorStyles[] { 
                System.Windows.Forms.AnchorStyles.Top | 
                System.Windows.Forms.AnchorStyles.Bottom | 
                System.Windows.Forms.AnchorStyles.Left | 
                System.Windows.Forms.AnchorStyles.Right }, new System.Drawing.Point(0, 0), new System.Drawing.Size(786, 450), 
                ucTableLayoutPanel1, UserControls.ConstControlLayoutInfo.TableRowCol.row);
            ConstControlLayoutInfo TSCMarkazKharid = new ConstControlLayoutInfo("HDKharidKala", "TableMarkazKharid", 1, 3
                , new System.Windows.Forms.DockStyle[] { System.Windows.Forms.DockStyle.Left, System.Windows.Forms.DockStyle.Left, System.Windows.Forms.DockStyle.None }
                , new System.Windows.Forms.AnchorStyles[] { 
                System.Windows.Forms.AnchorStyles.Top | 
                System.Windows.Forms.AnchorStyles.Bottom | 
                System.Windows.Forms.AnchorStyles.Left | 
                System.Windows.Forms.AnchorStyles.Right }, new System.Drawing.Point(0, 0), new System.Drawing.Size(786, 25), 
                dgvOftAndKoshtarBRiz1, UserControls.ConstControlLayoutInfo.TableRowCol.row);
            // First pass: the eleven level-one column settings, grouped by the
            // AC_hesabgroup_MkzKharid key.
            dgvOftAndKoshtarBRiz1.CreateGridForPrint(this.dataTableToExcel(), title, "dgvOftAndKoshtarBRiz1", this, bndOftAndKoshtarBRiz1, ColPropArray, "AC_hesabgroup_MkzKharid", Amin8DataGridView.EnumLevelGroup.levelOne);

            Utilities.ClsColumnProperties[] ColPropArray1 =
            {
                ColRadif2, ColFactor2, ColCode_kf_onvan2, ColWazn2, ColPrice2, ColPriceKol2
            };
            ConstControlLayoutInfo TSCTakhfif = new ConstControlLayoutInfo("HDTakhfif", "TableMarkazKharid", 1, 4
                , new System.Windows.Forms.DockStyle[] { System.Windows.Forms.DockStyle.Left, System.Windows.Forms.DockStyle.Left, System.Windows.Forms.DockStyle.None }
                , new System.Windows.Forms.AnchorStyles[] { 
                System.Windows.Forms.AnchorStyles.Top | 
                System.Windows.Forms.AnchorStyles.Bottom | 
                System.Windows.Forms.AnchorStyles.Left | 
                System.Windows.Forms.AnchorStyles.Right }, new System.Drawing.Point(0, 0), new System.Drawing.Size(786, 25), 
                dgvOftAndKoshtarBRiz1, UserControls.ConstControlLayoutInfo.TableRowCol.row);
            // Second pass on the same grid: the six level-three column settings under the same
            // group key.
            dgvOftAndKoshtarBRiz1.CreateGridForPrint(this.dataTableToExcel(), title, "dgvOftAndKoshtarBRiz1", this, bndOftAndKoshtarBRiz1, ColPropArray1, "AC_hesabgroup_MkzKharid", Amin8DataGridView.EnumLevelGroup.levelThree);
            
            // The second argument is the tab's width left over beyond the grid's total column
            // width, plus 5; for a 900-pixel tab and a 780-pixel grid it is 125.
            this.ColWazn1.PropApearance(ColWazn1.Width + 1, tabPage1.Width - dgvOftAndKoshtarBRiz1.TotalWidth + 5);
            this.ColPriceKol1.PropApearance(ColPriceKol1.Width + 1, tabPage1.Width - dgvOftAndKoshtarBRiz1.TotalWidth + 5);
        }

        /// <summary>
        /// Same two-pass setup as setGrid1 for the second grid, reusing the same column objects, so
        /// the widths set in setGrid1 carry over.
        /// </summary>
        private void setGrid2()
        {
            // These are the objects setGrid1 has already passed to the first grid and widened.
            Utilities.ClsColumnProperties[] ColPropArray = 
            {
                ColRadif1, ColFactor1, ColCode_kf_onvan1, ColTedad1, ColWazn1, ColPrice1, ColPriceKol1, ColMoadel1, ColAvamelRanandeh1
                , ColKerayeh, ColAnam
            };
            ConstControlLayoutInfo TCMarkazKharid = new ConstControlLayoutInfo("", "TableMarkazKharid", 1, 3
                , new System.Windows.Forms.DockStyle[] { System.Windows.Forms.DockStyle.Fill }
                , new System.Windows.Forms.AnchorStyles[] { 
                System.Windows.Forms.AnchorStyles.Top | 
                System.Windows.Forms.AnchorStyles.Bottom | 
                System.Windows.Forms.AnchorStyles.Left | 
                System.Windows.Forms.AnchorStyles.Right }, new System.Drawing.Point(0, 0), new System.Drawing.Size(786, 450), 
                ucTableLayoutPanel1, UserControls.ConstControlLayoutInfo.TableRowCol.row);
            ConstControlLayoutInfo TSCMarkazKharid = new ConstControlLayoutInfo("HDKharidKala", "TableMarkazKharid", 1, 3
                , new System.Windows.Forms.DockStyle[] { System.Windows.Forms.DockStyle.Left, System.Windows.Forms.DockStyle.Left, System.Windows.Forms.DockStyle.None }
                , new System.Windows.Forms.AnchorStyles[] { 
                System.Windows.Forms.AnchorStyles.Top | 
                System.Windows.Forms.AnchorStyles.Bottom | 
                System.Windows.Forms.AnchorStyles.Left | 
                System.Windows.Forms.AnchorStyles.Right }, new System.Drawing.Point(0, 0), new System.Drawing.Size(786, 25), 
                dgvOftAndKoshtarBRiz2, UserControls.ConstControlLayoutInfo.TableRowCol.row);
            dgvOftAndKoshtarBRiz2.CreateGridForPrint(this.dataTableToExcel(), title, "dgvOftAndKoshtarBRiz2", this, bndOftAndKoshtarBRiz2, ColPropArray, "AC_hesabgroup_MkzKharid", Amin8DataGridView.EnumLevelGroup.levelOne);

            Utilities.ClsColumnProperties[] ColPropArray1 =
            {
                ColRadif2, ColFactor2, ColCode_kf_onvan2, ColWazn2, ColPrice2, ColPriceKol2
            };

            ConstControlLayoutInfo TSCTakhfif = new ConstControlLayoutInfo("HDTakhfif", "TableMarkazKharid", 1, 4
                , new System.Windows.Forms.DockStyle[] { System.Windows.Forms.DockStyle.Left, System.Windows.Forms.DockStyle.Left, System.Windows.Forms.DockStyle.None }
                , new System.Windows.Forms.AnchorStyles[] { 
                System.Windows.Forms.AnchorStyles.Top | 
                System.Windows.Forms.AnchorStyles.Bottom | 
                System.Windows.Forms.AnchorStyles.Left | 
                System.Windows.Forms.AnchorStyles.Right }, new System.Drawing.Point(0, 0), new System.Drawing.Size(786, 25), 
                dgvOftAndKoshtarBRiz2, UserControls.ConstControlLayoutInfo.TableRowCol.row);
            dgvOftAndKoshtarBRiz2.CreateGridForPrint(this.dataTableToExcel(), title, "dgvOftAndKoshtarBRiz2", this, bndOftAndKoshtarBRiz2, ColPropArray1, "AC_hesabgroup_MkzKharid", Amin8DataGridView.EnumLevelGroup.levelThree);

            // Unlike setGrid1, the current widths are kept unchanged and the spare-width argument
            // adds 3 instead of 5.
            this.ColWazn2.PropApearance(ColWazn2.Width, tabPage2.Width - dgvOftAndKoshtarBRiz2.TotalWidth + 3);
            this.ColPrice2.PropApearance(ColPrice2.Width, tabPage2.Width - dgvOftAndKoshtarBRiz2.TotalWidth + 3);
           
        }

        /// <summary>
        /// Configures the third grid with its eight column settings in one pass with no grouping
        /// level, then adjusts its four visible numeric columns.
        /// </summary>
        private void setGrid3()
        {
            Utilities.ClsColumnProperties[] ColPropArray = 
            {
                ColRadif3, ColNameAnbar, ColWaznTahvil, ColWaznTozie, ColWaznKasri, ColPriceForoush, ColOft, ColDarSad
            };

            ConstControlLayoutInfo TableLayoutPanelForoush = new ConstControlLayoutInfo("TableForoush", "", 1, 3
                , new System.Windows.Forms.DockStyle[] { System.Windows.Forms.DockStyle.Fill }
                , new System.Windows.Forms.AnchorStyles[] { 
                System.Windows.Forms.AnchorStyles.Top | 
                System.Windows.Forms.AnchorStyles.Bottom | 
                System.Windows.Forms.AnchorStyles.Left | 
                System.Windows.Forms.AnchorStyles.Right }, new System.Drawing.Point(0, 0), new System.Drawing.Size(786, 455), 
                ucTableLayoutPanel1, UserControls.ConstControlLayoutInfo.TableRowCol.row);
            ConstControlLayoutInfo TSCMarkazForoush = new ConstControlLayoutInfo("HDForoushKala", "TableForoush", 1, 3
                , new System.Windows.Forms.DockStyle[] { System.Windows.Forms.DockStyle.Left, System.Windows.Forms.DockStyle.Left, System.Windows.Forms.DockStyle.None }
                , new System.Windows.Forms.AnchorStyles[] { 
                System.Windows.Forms.AnchorStyles.Top | 
                System.Windows.Forms.AnchorStyles.Bottom | 
                System.Windows.Forms.AnchorStyles.Left | 
                System.Windows.Forms.AnchorStyles.Right }, new System.Drawing.Point(0, 0), new System.Drawing.Size(786, 25), 
                dgvOftAndKoshtarBRiz3, UserControls.ConstControlLayoutInfo.TableRowCol.row);
            // levelNoLevel gives this grid no group level, which matches its list-change handler
            // skipping the per-group summary.
            dgvOftAndKoshtarBRiz3.CreateGridForPrint(this.dataTableToExcel(), title, "dgvOftAndKoshtarBRiz3", this, bndOftAndKoshtarBRiz3, ColPropArray, "AC_hesabgroup_MkzKharid", Amin8DataGridView.EnumLevelGroup.levelNoLevel);

            // All four calls get the same spare-width argument, tab width minus grid width plus 4;
            // only the delivered-weight column also grows its current width by 2.
            this.ColWaznTahvil.PropApearance(ColWaznTahvil.Width + 2, tabPage3.Width - dgvOftAndKoshtarBRiz3.TotalWidth + 4);
            this.ColWaznTozie.PropApearance(ColWaznTozie.Width, tabPage3.Width - dgvOftAndKoshtarBRiz3.TotalWidth + 4);
            this.ColWaznKasri.PropApearance(ColWaznKasri.Width, tabPage3.Width - dgvOftAndKoshtarBRiz3.TotalWidth + 4);
            this.ColPriceForoush.PropApearance(ColPriceForoush.Width, tabPage3.Width - dgvOftAndKoshtarBRiz3.TotalWidth + 4);
        }

        /// <summary>
        /// Wraps each view's generated rows in a binding list tied to its grid, binding source and
        /// the shortcut list el, makes it the source's data, then computes the totals from the
        /// three lists.
        /// </summary>
        private void fetch()
        {
            // The grid and binding source are passed in alongside the rows, then the list is also
            // set as the source's DataSource.
            this.lstbndOftAndKoshtarBRiz1 =
                 new Amin8BindingList<clsViewOftAndKoshtarBRiz>(VOftAndKoshtarBRiz1.Generate_List_Of_Table(), dgvOftAndKoshtarBRiz1, bndOftAndKoshtarBRiz1, true, el);
            // Rows added through the binding list start as empty view objects of the grid's row
            // type.
            this.lstbndOftAndKoshtarBRiz1.AddingNew += delegate(object sender, AddingNewEventArgs e) { e.NewObject = new clsViewOftAndKoshtarBRiz(); };
            bndOftAndKoshtarBRiz1.DataSource = lstbndOftAndKoshtarBRiz1;

            this.lstbndOftAndKoshtarBRiz2 =
                 new Amin8BindingList<clsViewOftAndKoshtarBRiz>(VOftAndKoshtarBRiz2.Generate_List_Of_Table(), dgvOftAndKoshtarBRiz2, bndOftAndKoshtarBRiz2, true, el);
            this.lstbndOftAndKoshtarBRiz2.AddingNew += delegate(object sender, AddingNewEventArgs e) { e.NewObject = new clsViewOftAndKoshtarBRiz(); };
            bndOftAndKoshtarBRiz2.DataSource = lstbndOftAndKoshtarBRiz2;

            this.lstbndOftAndKoshtarBRiz3 =
                 new Amin8BindingList<clsViewOftAndKoshtarBRiz2>(VOftAndKoshtarBRiz3.Generate_List_Of_Table(), dgvOftAndKoshtarBRiz3, bndOftAndKoshtarBRiz3, true, el);
            // The third grid uses the second row type, so its new rows are created with that type
            // too.
            this.lstbndOftAndKoshtarBRiz3.AddingNew += delegate(object sender, AddingNewEventArgs e) { e.NewObject = new clsViewOftAndKoshtarBRiz2(); };
            bndOftAndKoshtarBRiz3.DataSource = lstbndOftAndKoshtarBRiz3;
            // The totals are computed only here, once per fetch; later list changes refresh the
            // grids' own summaries but not this panel.
            this.SetSummary();
        }

        /// <summary>
        /// The summary under the tabs: each caption (la*) with its total (lab*), from the tabs' rows (purchases at the
        /// buyer's and the seller's scale with their discounts and costs, the slaughter's deliveries and loss per
        /// warehouse), from the sales, warehouse entries and shortages passed in, and from the slaughter and discount rates.
        /// </summary>
        private void SetSummary()
        {
            // ToList takes a snapshot of the rows at this moment, so the totals match the data
            // just bound.
            List<clsViewOftAndKoshtarBRiz> kharid1 = lstbndOftAndKoshtarBRiz1.ToList(), kharid2 = lstbndOftAndKoshtarBRiz2.ToList();
            List<clsViewOftAndKoshtarBRiz2> koshtar = lstbndOftAndKoshtarBRiz3.ToList();
            // Sums a value over all rows of a table, and treats a null table as 0 so a missing
            // input gives a zero total instead of an exception.
            Func<DataTable, Func<DataRow, double>, double> sum = (dt, value) => dt == null ? 0 : dt.Rows.Cast<DataRow>().Sum(value);
            // Reads a column as double, giving 0 when the table has no such column or the cell is
            // DBNull; a row with Wazn 120 and Price 35000 adds 4,200,000 to the sales amount.
            Func<DataRow, string, double> num = (r, c) => r.Table.Columns.Contains(c) && r[c] != DBNull.Value ? Convert.ToDouble(r[c]) : 0;
            // The discount amount is the sum of PriceKol2 of the first grid's rows, so net
            // purchase is priceKol1 minus it: 50,000,000 minus 2,000,000 gives 48,000,000.
            double wazn1 = kharid1.Sum(r => r.Wazn1), priceKol1 = kharid1.Sum(r => r.PriceKol1), takhfif1 = kharid1.Sum(r => r.PriceKol2);
            // Values used by more than one total are computed once here.
            double waznForoush = sum(dtSelectedForoush, r => num(r, "Wazn")), tahvil = koshtar.Sum(r => r.WaznTahvil), oft = koshtar.Sum(r => r.Oft);
            // Each entry is a caption label, its value label, the caption text and the value;
            // differences compare the first grid with the second grid or with the sales, and the
            // loss percentage is 0 when nothing was delivered, else oft*100/tahvil rounded to 2
            // places: 50 over 2000 gives 2.5. The slaughter amount is the rate times the delivered
            // weight rounded to a whole number: 1500 times 2000 gives 3,000,000.
            var summary = new[]
            {
                Tuple.Create(la1, lab1, "تعداد خرید", kharid1.Sum(r => r.Tedad1)),
                Tuple.Create(la2, lab2, "وزن خرید - خریدار", wazn1),
                Tuple.Create(la3, lab3, "مبلغ خرید - خریدار", priceKol1),
                Tuple.Create(la4, lab4, "وزن تخفیف", kharid1.Sum(r => r.Wazn2)),
                Tuple.Create(la45, lab45, "مبلغ تخفیف", takhfif1),
                Tuple.Create(la5, lab5, "خالص خرید", priceKol1 - takhfif1),
                Tuple.Create(la6, lab6, "عوامل راننده", kharid1.Sum(r => r.AvamelRanandeh1)),
                Tuple.Create(la7, lab7, "کرایه", kharid1.Sum(r => r.Kerayeh)),
                Tuple.Create(la71, lab71, "انعام", kharid1.Sum(r => r.Anam)),
                Tuple.Create(la72, lab72, "وزن خرید - فروشنده", kharid2.Sum(r => r.Wazn1)),
                Tuple.Create(la73, lab73, "مبلغ خرید - فروشنده", kharid2.Sum(r => r.PriceKol1)),
                Tuple.Create(la8, lab8, "اختلاف وزن خریدار و فروشنده", wazn1 - kharid2.Sum(r => r.Wazn1)),
                Tuple.Create(la9, lab9, "وزن فروش", waznForoush),
                Tuple.Create(la91, lab91, "مبلغ فروش", sum(dtSelectedForoush, r => num(r, "Wazn") * num(r, "Price"))),
                Tuple.Create(la92, lab92, "افت خرید تا فروش", wazn1 - waznForoush),
                Tuple.Create(la10, lab10, "وزن تحویل کشتار", tahvil),
                Tuple.Create(la11, lab11, "وزن توزیع", koshtar.Sum(r => r.WaznTozie)),
                Tuple.Create(la12, lab12, "وزن کسری", koshtar.Sum(r => r.WaznKasri)),
                Tuple.Create(la121, lab121, "افت کشتار", oft),
                Tuple.Create(la13, lab13, "درصد افت کشتار", tahvil == 0 ? 0 : Math.Round(oft * 100 / tahvil, 2)),
                Tuple.Create(la14, lab14, "مبلغ فروش توزیع", koshtar.Sum(r => r.PriceForoush)),
                Tuple.Create(la15, lab15, "وزن ورود به انبار", sum(dtSelectedVoroud, r => num(r, "Wazn"))),
                Tuple.Create(la16, lab16, "وزن کسری انبار", sum(dtSelectedKasri, r => num(r, "Wazn"))),
                Tuple.Create(la17, lab17, "نرخ کشتار", priceKoshtar),
                Tuple.Create(la18, lab18, "مبلغ کشتار", Math.Round(priceKoshtar * tahvil, 0)),
                Tuple.Create(la19, lab19, "نرخ تخفیف", priceTakhfif),
                Tuple.Create(la20, lab20, "تا تاریخ", 0d),
            };
            // Writes every caption with a trailing colon and every value with the group-separated
            // format.
            foreach (var item in summary)
            {
                item.Item1.Text = item.Item3 + " :";
                // The format drops trailing zeros and keeps at most three decimals: 1234.5678
                // shows as 1,234.568 and 2.5 as 2.5.
                item.Item2.Text = item.Item4.ToString("#,0.###");
            }
            // The last entry holds 0 only as a placeholder; its value label is overwritten here
            // with the date.
            lab20.Text = date;
        }

        /// <summary>
        /// Builds the search predicate for the first grid: false when no property is named;
        /// otherwise the row's value of that property, as a lower-case string with PChars and
        /// diacritics turned off, must contain the search text normalized the same way, or the
        /// search text with its Arabic yeh and keh also replaced.
        /// </summary>
        public System.Linq.Expressions.Expression<Func<clsViewOftAndKoshtarBRiz, bool>> filterMethod1(string propertyName, string filterString, FilterOperand filterOperand)
        {
            // The two branches differ only in replaceArabicYehKeh on the search text, so typing
            // either letter form finds the value.
            return row =>
            !String.IsNullOrEmpty(propertyName) &&
            (this.VOftAndKoshtarBRiz1.SetPropertyValue(row, propertyName).ToString().TurnOffPChars().TurnOffDiacritic().ToLower().Contains(filterString.TurnOffPChars().TurnOffPChars().TurnOffDiacritic().ToLower())
            || this.VOftAndKoshtarBRiz1.SetPropertyValue(row, propertyName).ToString().TurnOffPChars().TurnOffDiacritic().ToLower().Contains(filterString.TurnOffPChars().TurnOffDiacritic().replaceArabicYehKeh().ToLower()))
            ;
        }

        /// <summary>
        /// Same predicate for the second grid, resolving the property through VOftAndKoshtarBRiz2.
        /// </summary>
        public System.Linq.Expressions.Expression<Func<clsViewOftAndKoshtarBRiz, bool>> filterMethod2(string propertyName, string filterString, FilterOperand filterOperand)
        {
            return row =>
            !String.IsNullOrEmpty(propertyName) &&
            (this.VOftAndKoshtarBRiz2.SetPropertyValue(row, propertyName).ToString().TurnOffPChars().TurnOffDiacritic().ToLower().Contains(filterString.TurnOffPChars().TurnOffPChars().TurnOffDiacritic().ToLower())
            || this.VOftAndKoshtarBRiz2.SetPropertyValue(row, propertyName).ToString().TurnOffPChars().TurnOffDiacritic().ToLower().Contains(filterString.TurnOffPChars().TurnOffDiacritic().replaceArabicYehKeh().ToLower()))
            ;
        }

        /// <summary>
        /// Same predicate for the third grid's row type, through VOftAndKoshtarBRiz3.
        /// </summary>
        public System.Linq.Expressions.Expression<Func<clsViewOftAndKoshtarBRiz2, bool>> filterMethod3(string propertyName, string filterString, FilterOperand filterOperand)
        {
            return row =>
            !String.IsNullOrEmpty(propertyName) &&
            (this.VOftAndKoshtarBRiz3.SetPropertyValue(row, propertyName).ToString().TurnOffPChars().TurnOffDiacritic().ToLower().Contains(filterString.TurnOffPChars().TurnOffPChars().TurnOffDiacritic().ToLower())
            || this.VOftAndKoshtarBRiz3.SetPropertyValue(row, propertyName).ToString().TurnOffPChars().TurnOffDiacritic().ToLower().Contains(filterString.TurnOffPChars().TurnOffDiacritic().replaceArabicYehKeh().ToLower()))
            ;
        }

        /// <summary>
        /// Prints the selected tab's grid: sets dictionary parameters on the print manager, shows
        /// the print-settings dialog modally, inserts the parameters into the viewer and prints,
        /// showing the viewer too when Preview is true; any exception is shown in full in an error
        /// message box.
        /// </summary>
        private void DoPrint(bool Preview)
        {
            Dictionary<string, object> reportParam;
            // Index 0 and 1 pick the purchase grids; any other index falls to the third grid.
            NewAmin8DataGridView dgv = tc.SelectedIndex == 0 ? dgvOftAndKoshtarBRiz1 : tc.SelectedIndex == 1 ? dgvOftAndKoshtarBRiz2 : dgvOftAndKoshtarBRiz3;

            try
            {
                ucPrintManager.SetParamType(PrintParamType.Dictionary);
                reportParam = new Dictionary<string, object>();
                ucPrintManager.SelectedColumnPrint = false;

                // the selected tab's grid, under its tab's caption, up to the report's date
                reportParam.Add("ViewTitle", tc.SelectedTab.Text);
                // Application-wide settings and the current user's details are passed to the
                // report alongside the grid.
                reportParam.Add("TahayeKonande", AppSetting.TahayeKonande);
                reportParam.Add("ShomareSerialBarname", AppSetting.ShomareSerialBarname);
                reportParam.Add("TedadTakhfifHesab", AppSetting.TedadTakhfifHesab);
                reportParam.Add("TedadTakhfifSatr", AppSetting.TedadTakhfifSatr);
                reportParam.Add("MizanAccessValue", CUsers.user_Access);
                reportParam.Add("user_Access", CUsers.user_Access);
                reportParam.Add("user_Name", CUsers.user_Name);
                reportParam.Add("user_Family", CUsers.user_Family);
                reportParam.Add("ucPrintManager", ucPrintManager);
                reportParam.Add("dgv", dgv);
                reportParam.Add("Optional", 1);
                reportParam.Add("txtTaTarikhVL", date);

                // The print form needs the setting object, the user and this form as its owner.
                clsPrint ReportPrint = new clsPrint(ESetrr, CUsers, this);
                clsPrintIQ1 ReportPrintSetting = new clsPrintIQ1(ESetrr);
                // The settings dialog is shown before the parameters are inserted and the print is
                // sent.
                ReportPrintSetting.ShowDialog();

                ucPrintManager.InsertPrintParams(ReportPrint.PrintViewer, reportParam);
                // Printing happens in both modes; Preview only adds showing the print viewer
                // afterwards.
                ReportPrint.PrintViewer.Print();
                if (Preview)
                    ReportPrint.ShowDialog();
            }
            catch (Exception ex)
            {
                // The language file is loaded before its strings are read for the message title.
                Language.LoadFromXML();

                FrmMessage frmMessage = new FrmMessage(ESetrr, ex.ToString(), Language.language_String("frmMessageTitle"),
                    true, MessageBoxIcon.Error);
                frmMessage.ShowDialog();
            }
        }

        /// <summary>
        /// Print with preview, bound to F2 and the Print button.
        /// </summary>
        private void DoPrintWithPreview()
        {
            this.DoPrint(true);
        }
        /// <summary>
        /// Print without preview, bound to F3 and the DirectPrint button.
        /// </summary>
        private void DoPrintWithOutPreview()
        {
            this.DoPrint(false);
        }
        private void DoExit()
        {
            this.Close();
        }
        /// <summary>
        /// Moves the selected tab's binding source to its first row; when the source has no rows it
        /// instead clears that tab's search caption, removes its border and focuses the grid.
        /// </summary>
        private void DoHome()
        {
            if (tc.SelectedIndex == 0)
            {
                // With no rows there is nothing to move to, so only the search caption is reset.
                if (bndOftAndKoshtarBRiz1.Count == 0)
                {
                    this.lab_search1.Text = "";
                    lab_search1.BorderStyle = BorderStyle.None;
                    dgvOftAndKoshtarBRiz1.Focus();
                    return;
                }
                bndOftAndKoshtarBRiz1.MoveFirst();
            }
            else if (tc.SelectedIndex == 1)
            {
                if (bndOftAndKoshtarBRiz2.Count == 0)
                {
                    this.lab_search2.Text = "";
                    lab_search2.BorderStyle = BorderStyle.None;
                    dgvOftAndKoshtarBRiz2.Focus();
                    return;
                }
                bndOftAndKoshtarBRiz2.MoveFirst();
            }
            else
            {
                if (bndOftAndKoshtarBRiz3.Count == 0)
                {
                    this.lab_search3.Text = "";
                    lab_search3.BorderStyle = BorderStyle.None;
                    dgvOftAndKoshtarBRiz3.Focus();
                    return;
                }
                bndOftAndKoshtarBRiz3.MoveFirst();
            }
        }
        /// <summary>
        /// Mirror of DoHome moving to the last row, with the same reset when the source has no
        /// rows.
        /// </summary>
        private void DoEnd()
        {
            if (tc.SelectedIndex == 0)
            {
                if (bndOftAndKoshtarBRiz1.Count == 0)
                {
                    this.lab_search1.Text = "";
                    lab_search1.BorderStyle = BorderStyle.None;
                    dgvOftAndKoshtarBRiz1.Focus();
                    return;
                }
                bndOftAndKoshtarBRiz1.MoveLast();
            }
            else if (tc.SelectedIndex == 1)
            {
                if (bndOftAndKoshtarBRiz2.Count == 0)
                {
                    this.lab_search2.Text = "";
                    lab_search2.BorderStyle = BorderStyle.None;
                    dgvOftAndKoshtarBRiz2.Focus();
                    return;
                }
                bndOftAndKoshtarBRiz2.MoveLast();
            }
            else
            {
                if (bndOftAndKoshtarBRiz3.Count == 0)
                {
                    this.lab_search3.Text = "";
                    lab_search3.BorderStyle = BorderStyle.None;
                    dgvOftAndKoshtarBRiz3.Focus();
                    return;
                }
                bndOftAndKoshtarBRiz3.MoveLast();
            }
        }
        /// <summary>
        /// Opens the sort dialog on the selected tab's view with its sortable fields and current
        /// order; on OK the view keeps the new order and ResetBindings(true) makes the grid reread
        /// both rows and schema.
        /// </summary>
        private void DoSort()
        {
            if (tc.SelectedIndex == 0)
            {
                Sort f = new Sort(this.VOftAndKoshtarBRiz1.GetSortList(), this.VOftAndKoshtarBRiz1.GetEntityViewOrder(), dgvOftAndKoshtarBRiz1);
                // Cancelling leaves the view's order and the grid unchanged.
                if (f.ShowDialog() == DialogResult.OK)
                {
                    this.VOftAndKoshtarBRiz1.SetEntityViewOrder(f.EntityViewOrder);
                    bndOftAndKoshtarBRiz1.ResetBindings(true);
                }
                // The dialog is disposed whether or not it was accepted.
                f.Dispose();
            }
            else if (tc.SelectedIndex == 1)
            {
                Sort f = new Sort(this.VOftAndKoshtarBRiz2.GetSortList(), this.VOftAndKoshtarBRiz2.GetEntityViewOrder(), dgvOftAndKoshtarBRiz2);
                if (f.ShowDialog() == DialogResult.OK)
                {
                    this.VOftAndKoshtarBRiz2.SetEntityViewOrder(f.EntityViewOrder);
                    bndOftAndKoshtarBRiz2.ResetBindings(true);
                }
                f.Dispose();
            }
            else
            {
                Sort f = new Sort(this.VOftAndKoshtarBRiz3.GetSortList(), this.VOftAndKoshtarBRiz3.GetEntityViewOrder(), dgvOftAndKoshtarBRiz3);
                if (f.ShowDialog() == DialogResult.OK)
                {
                    this.VOftAndKoshtarBRiz3.SetEntityViewOrder(f.EntityViewOrder);
                    bndOftAndKoshtarBRiz3.ResetBindings(true);
                }
                f.Dispose();
            }
        }
        /// <summary>
        /// Opens the search dialog on the selected grid's columns with that tab's filter predicate;
        /// on OK it sets the binding source's filter and shows the criterion in the tab's search
        /// caption with a border.
        /// </summary>
        private void DoSearch()
        {
            string[] name;
            if (tc.SelectedIndex == 0)
            {
                Search f = new Search(dgvOftAndKoshtarBRiz1.Columns, this.filterMethod1,dgvOftAndKoshtarBRiz1);
                if (f.ShowDialog() == DialogResult.OK)
                {
                    // The filter string is property name, operand character and value joined with
                    // nothing between them.
                    bndOftAndKoshtarBRiz1.Filter = f.PropertyName + f.OperandChar + f.Value;
                    dgvOftAndKoshtarBRiz1.Focus();
                    lab_search1.BorderStyle = BorderStyle.FixedSingle;
                    name = new string[(dgvOftAndKoshtarBRiz1.Columns[f.PropertyName].HeaderText).Split().Length];
                    // Split with no arguments breaks on white space, and only the header's last
                    // word is shown; a one-word header is shown whole.
                    name = dgvOftAndKoshtarBRiz1.Columns[f.PropertyName].HeaderText.Split();
                    // A header of Total Weight, operand text equals and value 100 gives Weight,
                    // then the operand text, then 100, then >>>.
                    lab_search1.Text = name[name.Length - 1] + f.ToStringA + f.Value + " >>> ";
                }
                f.Dispose();
            }
            else if (tc.SelectedIndex == 1)
            {
                    // Same steps on the second grid with its own predicate and search caption.
                    Search f = new Search(dgvOftAndKoshtarBRiz2.Columns, this.filterMethod2, dgvOftAndKoshtarBRiz2);
                    if (f.ShowDialog() == DialogResult.OK)
                    {
                        bndOftAndKoshtarBRiz2.Filter = f.PropertyName + f.OperandChar + f.Value;
                        dgvOftAndKoshtarBRiz2.Focus();
                        lab_search2.BorderStyle = BorderStyle.FixedSingle;
                        name = new string[(dgvOftAndKoshtarBRiz2.Columns[f.PropertyName].HeaderText).Split().Length];
                        name = dgvOftAndKoshtarBRiz2.Columns[f.PropertyName].HeaderText.Split();
                        lab_search2.Text = name[name.Length - 1] + f.ToStringA + f.Value + " >>> ";
                    }
                    f.Dispose();
                
            }
            else
            {
                // Same steps on the third grid with filterMethod3 and its search caption.
                Search f = new Search(dgvOftAndKoshtarBRiz3.Columns, this.filterMethod3, dgvOftAndKoshtarBRiz3);
                if (f.ShowDialog() == DialogResult.OK)
                {
                    bndOftAndKoshtarBRiz3.Filter = f.PropertyName + f.OperandChar + f.Value;
                    dgvOftAndKoshtarBRiz3.Focus();
                    lab_search3.BorderStyle = BorderStyle.FixedSingle;
                    name = new string[(dgvOftAndKoshtarBRiz3.Columns[f.PropertyName].HeaderText).Split().Length];
                    name = dgvOftAndKoshtarBRiz3.Columns[f.PropertyName].HeaderText.Split();
                    lab_search3.Text = name[name.Length - 1] + f.ToStringA + f.Value + " >>> ";
                }
                f.Dispose();
            }
        }
        /// <summary>
        /// Deselects one item of the selected grid: the first selected row, or when no whole row is
        /// selected, the first selected cell.
        /// </summary>
        private void DoSelectRow()
        {
            if (tc.SelectedIndex == 0)
            {
                if (dgvOftAndKoshtarBRiz1.SelectedRows.Count != 0)
                {
                    // Only index 0 of the collection is cleared, so each call removes one item
                    // from the selection.
                    dgvOftAndKoshtarBRiz1.SelectedRows[0].Selected = false;
                }
                else if (dgvOftAndKoshtarBRiz1.SelectedCells.Count != 0)
                {
                    dgvOftAndKoshtarBRiz1.SelectedCells[0].Selected = false;
                }
            }
            else if (tc.SelectedIndex == 1)
            {
                if (dgvOftAndKoshtarBRiz2.SelectedRows.Count != 0)
                {
                    dgvOftAndKoshtarBRiz2.SelectedRows[0].Selected = false;
                }
                else if (dgvOftAndKoshtarBRiz2.SelectedCells.Count != 0)
                {
                    dgvOftAndKoshtarBRiz2.SelectedCells[0].Selected = false;
                }
            }
            else
            {
                if (dgvOftAndKoshtarBRiz3.SelectedRows.Count != 0)
                {
                    dgvOftAndKoshtarBRiz3.SelectedRows[0].Selected = false;
                }
                else if (dgvOftAndKoshtarBRiz3.SelectedCells.Count != 0)
                {
                    dgvOftAndKoshtarBRiz3.SelectedCells[0].Selected = false;
                }
            }
        }
        /// <summary>
        /// Selects every cell or row of the selected tab's grid, according to the grid's selection
        /// mode.
        /// </summary>
        private void DoSelectAll()
        {
            if (tc.SelectedIndex == 0)
            {
                dgvOftAndKoshtarBRiz1.SelectAll();
            }
            else if (tc.SelectedIndex == 1)
            {
                dgvOftAndKoshtarBRiz2.SelectAll();
            }
            else
            {
                dgvOftAndKoshtarBRiz3.SelectAll();
            }
        }
        /// <summary>
        /// Clears the selection on the selected grid: every selected row, or when no whole row is
        /// selected, every selected cell.
        /// </summary>
        private void DoReverseSelect()
        {
            if (tc.SelectedIndex == 0)
            {
                // Cells are checked only when no row is selected, so one call clears rows or
                // cells, never both.
                if (dgvOftAndKoshtarBRiz1.SelectedRows.Count != 0)
                {
                    foreach (object o in dgvOftAndKoshtarBRiz1.SelectedRows)
                    {
                        if (o is DataGridViewRow)
                        {
                            ((DataGridViewRow)o).Selected = false;
                        }
                    }
                }
                else if (dgvOftAndKoshtarBRiz1.SelectedCells.Count != 0)
                {
                    foreach (object o in dgvOftAndKoshtarBRiz1.SelectedCells)
                    {
                        if (o is DataGridViewCell)
                        {
                            ((DataGridViewCell)o).Selected = false;
                        }
                    }
                }
            }
            else if (tc.SelectedIndex == 1)
            {
                if (dgvOftAndKoshtarBRiz2.SelectedRows.Count != 0)
                {
                    foreach (object o in dgvOftAndKoshtarBRiz2.SelectedRows)
                    {
                        if (o is DataGridViewRow)
                        {
                            ((DataGridViewRow)o).Selected = false;
                        }
                    }
                }
                else if (dgvOftAndKoshtarBRiz2.SelectedCells.Count != 0)
                {
                    foreach (object o in dgvOftAndKoshtarBRiz2.SelectedCells)
                    {
                        if (o is DataGridViewCell)
                        {
                            ((DataGridViewCell)o).Selected = false;
                        }
                    }
                }
            }
            else
            {
                if (dgvOftAndKoshtarBRiz3.SelectedRows.Count != 0)
                {
                    foreach (object o in dgvOftAndKoshtarBRiz3.SelectedRows)
                    {
                        if (o is DataGridViewRow)
                        {
                            ((DataGridViewRow)o).Selected = false;
                        }
                    }
                }
                else if (dgvOftAndKoshtarBRiz3.SelectedCells.Count != 0)
                {
                    foreach (object o in dgvOftAndKoshtarBRiz3.SelectedCells)
                    {
                        if (o is DataGridViewCell)
                        {
                            ((DataGridViewCell)o).Selected = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Registers each shortcut with its command and caption in the shortcut list el that the
        /// binding lists were given in fetch.
        /// </summary>
        private void DefineKey()
        {
            el.Add(Keys.F2, this.DoPrintWithPreview, Langs.cPrint);
            el.Add(Keys.F3, this.DoPrintWithOutPreview, Langs.cDirectPrint);
            el.Add(Keys.Escape, this.DoExit, Langs.eklbl_exit);
            // Ctrl+Up and Ctrl+Down move to the first and last row of the selected grid.
            el.Add(Keys.Up | Keys.Control, this.DoHome, Langs.cHome);
            el.Add(Keys.Down | Keys.Control, this.DoEnd, Langs.cEnd);
            el.Add(Keys.F6, this.DoSort, Langs.cSortCurrentGrid);
            el.Add(Keys.F7, this.DoSearch, Langs.cSearchCurrentGrid);
            // Ctrl+D clears one selected item, Ctrl+H clears all selected items, Ctrl+A selects
            // everything.
            el.Add(Keys.Control | Keys.D, this.DoSelectRow, Langs.cSelectRowCurrentGrid);
            el.Add(Keys.Control | Keys.H, this.DoReverseSelect, Langs.cReverseSelectCurrentGrid);
            el.Add(Keys.Control | Keys.A, this.DoSelectAll, Langs.cSelectAllCurrentGrid);
        }

        /// <summary>
        /// Gives each tab page a background image generated at the page's client size; it runs on
        /// Load, after the layout has sized the pages.
        /// </summary>
        private void Browse_OftAndKoshtarBRiz_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < this.tc.TabPages.Count; i++)
            {
                // The background color comes from ColorTranslator.FromHtml on the ClearerType
                // setting.
                tc.TabPages[i].BackgroundImage = getImage.GetBackgroundGroupboxImageRuveyeText(60, tc.TabPages[i].ClientRectangle.Width, tc.TabPages[i].ClientRectangle.Height, ColorTranslator.FromHtml(ColorElsanex.ClearerType));
            }
        }

        /// <summary>
        /// On any change of the first grid's list, rebuilds its group, detail, master and form
        /// summaries, each with a fresh SummaryAdd result.
        /// </summary>
        private void dgvOftAndKoshtarBRiz1_OnListChanged(EnGridSummaryCall CallAs)
        {
            dgvOftAndKoshtarBRiz1.RefreshGroupSummary(dgvOftAndKoshtarBRiz1.SummaryAdd());
            dgvOftAndKoshtarBRiz1.RefreshDetailSummary(dgvOftAndKoshtarBRiz1.SummaryAdd());
            dgvOftAndKoshtarBRiz1.RefreshMasterSummary(dgvOftAndKoshtarBRiz1.SummaryAdd());
            dgvOftAndKoshtarBRiz1.RefreshFormSummary(dgvOftAndKoshtarBRiz1.SummaryAdd());

            // The group summary is then rebuilt again, grouped by the same AC_hesabgroup_MkzKharid
            // key the grid was set up with.
            dgvOftAndKoshtarBRiz1.RefreshGroupSummary(dgvOftAndKoshtarBRiz1.SummaryGroupByGroup("AC_hesabgroup_MkzKharid", dgvOftAndKoshtarBRiz1.SummaryAdd()));
        }

        /// <summary>
        /// Same refresh for the second grid, including the grouped summary.
        /// </summary>
        private void dgvOftAndKoshtarBRiz2_OnListChanged(EnGridSummaryCall CallAs)
        {
            dgvOftAndKoshtarBRiz2.RefreshGroupSummary(dgvOftAndKoshtarBRiz2.SummaryAdd());
            dgvOftAndKoshtarBRiz2.RefreshDetailSummary(dgvOftAndKoshtarBRiz2.SummaryAdd());
            dgvOftAndKoshtarBRiz2.RefreshMasterSummary(dgvOftAndKoshtarBRiz2.SummaryAdd());
            dgvOftAndKoshtarBRiz2.RefreshFormSummary(dgvOftAndKoshtarBRiz2.SummaryAdd());

            dgvOftAndKoshtarBRiz2.RefreshGroupSummary(dgvOftAndKoshtarBRiz2.SummaryGroupByGroup("AC_hesabgroup_MkzKharid", dgvOftAndKoshtarBRiz2.SummaryAdd()));
        }
        
        /// <summary>
        /// The third grid has no group level, so only the four plain summaries are rebuilt.
        /// </summary>
        private void dgvOftAndKoshtarBRiz3_OnListChanged(EnGridSummaryCall CallAs)
        {
            dgvOftAndKoshtarBRiz3.RefreshGroupSummary(dgvOftAndKoshtarBRiz3.SummaryAdd());
            dgvOftAndKoshtarBRiz3.RefreshDetailSummary(dgvOftAndKoshtarBRiz3.SummaryAdd());
            dgvOftAndKoshtarBRiz3.RefreshMasterSummary(dgvOftAndKoshtarBRiz3.SummaryAdd());
            dgvOftAndKoshtarBRiz3.RefreshFormSummary(dgvOftAndKoshtarBRiz3.SummaryAdd());
        }
        
        /// <summary>
        /// Sends each bubble-bar button to its command by its Tag; a tag matching none of the
        /// listed names does nothing.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            // Clicks whose sender is not a bubble button are ignored.
            if (sender is BubbleButton)
            {
                if (((BubbleButton)sender).Tag == (object)"Home")
                {
                    this.DoHome();
                }
                else if (((BubbleButton)sender).Tag == (object)"End")
                {
                    this.DoEnd();
                }
                else if (((BubbleButton)sender).Tag == (object)"Print")
                {
                    this.DoPrintWithPreview();
                }
                else if (((BubbleButton)sender).Tag == (object)"DirectPrint")
                {
                    this.DoPrintWithOutPreview();
                }
                else if (((BubbleButton)sender).Tag == (object)"Exit")
                {
                    this.DoExit();
                }
                else if (((BubbleButton)sender).Tag == (object)"Search")
                {
                    this.DoSearch();
                }
                else if (((BubbleButton)sender).Tag == (object)"SelectRow")
                {
                    this.DoSelectRow();
                }
                else if (((BubbleButton)sender).Tag == (object)"ReverseSelect")
                {
                    this.DoReverseSelect();
                }
                else if (((BubbleButton)sender).Tag == (object)"SelectAll")
                {
                    this.DoSelectAll();
                }
                else if (((BubbleButton)sender).Tag == (object)"Sort")
                {
                    this.DoSort();
                }
            }
        }
	}
}
