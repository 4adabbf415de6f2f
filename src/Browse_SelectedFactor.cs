/*
 * Lists invoice rows from ViewFactorAmaliats that match filters handed to the constructor
 * (account, level IDs, dates, titles, invoice numbers, goods group and warehouse), with count and
 * weight totals under the grid. The constructor stores the filters, fills blank dates with wide
 * defaults, and calls SetGrid, which defines the columns and runs Fetch; the totals are then
 * summed from LstSelected, the list Fetch produced. enSetrr chooses between an invoice mode and a
 * settlement mode, which differ in the kts values listed and in how the totals are signed. DoEnter
 * returns the listed rows through dtFactorSabtShodeh, and the bubble bar drives refresh, search,
 * export and the grouped print in DoPrintF3.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

using System.Drawing;
using System.IO;
using DataTable = System.Data.DataTable;

namespace Elsanex
{
    public class Browse_SelectedFactor : Amin8Form
    {
        #region designer

        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel grpAll;
        private NewAmin8DataGridView dgvSelectedFactor;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private System.Windows.Forms.BindingSource bndSelectFactor;
        private UserControls.UCLabel lab_search;
        private UserControls.UCTableLayoutPanel amin8TableLayoutPanel1;
        private UserControls.UCLabel la1;
        private UserControls.UCLabel labSumTedad;
        private UserControls.UCLabel LabSumWeight;
        private UserControls.UCLabel ucLabel2;

        /// <summary>
        /// Disposes the designer container, which owns bubbleBarTab1 and bndSelectFactor, then the
        /// base form.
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
        /// Builds the control tree in code: the grid fills grpAll above the search label and the
        /// totals table, and the bubble bar docks at the bottom of the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpAll = new UserControls.NewUCGroupPanel();
            this.dgvSelectedFactor = new NewAmin8DataGridView();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.bndSelectFactor = new System.Windows.Forms.BindingSource(this.components);
            this.lab_search = new UserControls.UCLabel();
            this.amin8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.la1 = new UserControls.UCLabel();
            this.labSumTedad = new UserControls.UCLabel();
            this.LabSumWeight = new UserControls.UCLabel();
            this.ucLabel2 = new UserControls.UCLabel();
            this.SuspendLayout();

            this.dgvSelectedFactor.Name = "dgvSelectedFactor";
            this.dgvSelectedFactor.Dock = DockStyle.Fill;

            this.lab_search.Name = "lab_search";
            this.lab_search.Dock = DockStyle.Bottom;

            this.la1.Name = "la1";
            this.labSumTedad.Name = "labSumTedad";
            this.ucLabel2.Name = "ucLabel2";
            this.LabSumWeight.Name = "LabSumWeight";

            this.amin8TableLayoutPanel1.Name = "amin8TableLayoutPanel1";
            this.amin8TableLayoutPanel1.Dock = DockStyle.Bottom;
            this.amin8TableLayoutPanel1.Controls.Add(this.la1);
            this.amin8TableLayoutPanel1.Controls.Add(this.labSumTedad);
            this.amin8TableLayoutPanel1.Controls.Add(this.ucLabel2);
            this.amin8TableLayoutPanel1.Controls.Add(this.LabSumWeight);

            this.grpAll.Name = "grpAll";
            this.grpAll.Dock = DockStyle.Fill;
            this.grpAll.Controls.Add(this.dgvSelectedFactor);
            this.grpAll.Controls.Add(this.lab_search);
            this.grpAll.Controls.Add(this.amin8TableLayoutPanel1);

            this.bubbleBarTab1.Name = "bubbleBarTab1";

            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = DockStyle.Bottom;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += this.amin8BubbleBar1_ButtonClick;

            this.Controls.Add(this.grpAll);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "Browse_SelectedFactor";
            this.ResumeLayout(false);
        }

        #endregion

        #region define
        /// <summary>
        /// -3 in either codeGorouhKala or codeAnbar turns off the whole goods-group and warehouse
        /// step in Fetch; the other special values are handled there.
        /// </summary>
        private int codeGorouhKala;
        private int codeAnbar;

        /// <summary>
        /// Shamsi date strings compared as text with Date_Factor; empty values are widened in the
        /// constructor to the conversions of DateTime.MinValue and DateTime.MaxValue.
        /// </summary>
        private string azTarikh;
        private string taTarikh;

        /// <summary>
        /// Invoice-number bounds checked against Sh_San_f; -1 switches a bound off.
        /// </summary>
        private int azFactor;
        private int taFactor;

        /// <summary>
        /// Only rows whose N_P is in this list are fetched, so an empty list gives an empty grid.
        /// </summary>
        private List<int> SelectedTitles;


        /// <summary>
        /// -1 means all accounts; any other value must equal Hs_C after conversion to int.
        /// </summary>
        private decimal codeHesab;
        private string nameHesab;

        private string titleExpLevelAfloat;
        private string expLevelAfloat;
        /// <summary>
        /// A row passes when its title ID is in any non-empty list; when all three lists are empty
        /// no level filter applies.
        /// </summary>
        private List<long> ListIDLevel1;
        private List<long> ListIDLevel2;
        private List<long> ListIDLevel3;


        /// <summary>
        /// Column definitions built from db.GetColumnTitleProperty; SetGrid and the constructor
        /// each create a new set.
        /// </summary>
        private Utilities.ClsColumnProperties ColFactor, ColProSh_San_f, ColProDate, ColProCode_KF, ColProNameHesab,
        ColProTitleName, ColProPriceFactor;


        private DataBaseControlers.ViewFactorAmaliat VFactorAmaliat;

        /// <summary>
        /// Supplied as pdb, which defaults to null; with null, the first db call in SetGrid throws,
        /// the constructor's catch shows the message, and construction still finishes.
        /// </summary>
        private DataBaseControlers.LinqDataBaseDataContext db;

        /// <summary>
        /// Grid list filled from LstSelected by Fetch, tied to db through its Database property;
        /// DoEnter and DoPrintF3 convert it to a DataTable.
        /// </summary>
        private DataBaseControlers.Amin8BindingList<DataBaseControlers.ViewFactorAmaliat> lstSelectFactor;

        private List<DataBaseControlers.ViewFactorAmaliat> _lstSelected;

        /// <summary>
        /// Plain list of the rows the last Fetch returned; the constructor starts it empty and the
        /// totals are summed from it.
        /// </summary>
        public List<DataBaseControlers.ViewFactorAmaliat> LstSelected
        {
            get { return _lstSelected; }
            set { _lstSelected = value; }
        }

        #endregion

        #region ctor

        /// <summary>
        /// InitializeComponent runs before the try, so only failures in the filter setup, SetGrid,
        /// the totals and the column rebuild reach the catch, which shows ex.Message and lets the
        /// constructor return normally.
        /// </summary>
        public Browse_SelectedFactor(Utilities.EnSetrr pESetrr, DataBaseControlers.user PCurrentUser, Utilities.FormState pformState,
        int pcodeGorouhKala, int pcodeAnbar, string pazTarikh, string ptaTarikh, int pFromFactor, int pToFactor,
        List<Int32> pSelectedTitles, decimal codeHesab, string nameHesab, string titleExpLevelAfloat, string expLevelAfloat,
        List<long> ListIDLevel1, List<long> ListIDLevel2, List<long> ListIDLevel3, LinqDataBaseDataContext pdb = null)
        : base(PCurrentUser, Utilities.EnSetrr.NormalShow, pformState)
        {
            InitializeComponent();
            try
            {
                // Throws when Similarity.doubleRtf returns more than 1 for this form name; the
                // throw lands in the catch below, so the user sees the default exception message
                // instead of a loaded grid.
                if (Similarity.doubleRtf(this, "Browse_SelectedFactor") > 1) throw new Exception();

                this.codeGorouhKala = pcodeGorouhKala;
                this.codeAnbar = pcodeAnbar;

                this.azTarikh = pazTarikh;
                this.taTarikh = ptaTarikh;

                SelectedTitles = pSelectedTitles;

                azFactor = pFromFactor;
                taFactor = pToFactor;

                this.codeHesab = codeHesab;
                this.nameHesab = nameHesab;

                this.titleExpLevelAfloat = titleExpLevelAfloat;
                this.expLevelAfloat = expLevelAfloat;

                this.ListIDLevel1 = ListIDLevel1;
                this.ListIDLevel2 = ListIDLevel2;
                this.ListIDLevel3 = ListIDLevel3;

                LstSelected = new List<ViewFactorAmaliat>();

                this.db = pdb;

                // enSetrr must be set before SetGrid, because Fetch reads it to choose the kts
                // filter.
                enSetrr = pESetrr;
                amin8BubbleBar1.BarTab = bubbleBarTab1.Name;

                #region initDate

                // A missing bound opens the range: From becomes the Shamsi conversion of
                // DateTime.MinValue and To that of DateTime.MaxValue.
                if (string.IsNullOrEmpty(azTarikh))
                    azTarikh = Dat.Miladi2ShamsiDecimal(DateTime.MinValue).ToString();
                if (string.IsNullOrEmpty(taTarikh))
                    taTarikh = Dat.Miladi2ShamsiDecimal(DateTime.MaxValue).ToString();

                #endregion

                #region load customizing and translate

                lab_search.Text = "Search For : ";
                // The layout customisation file lives under Custom in the startup folder, its name
                // carrying the current language.
                dgvSelectedFactor.CustomizeDir = Path.Combine(Application.StartupPath, "Custom") + "\\مرور گزارش تسویه حساب سفارشی-" + Program.LanguageDescription + "-" + ".xml";
                ChangeLanguage.CheckForTranslate(this, Program.LanguageDescription, "", false, false, new List<Control>());


                #endregion

                #region sumFact

                // Runs the query now, so LstSelected is filled before the totals below are summed.
                SetGrid();

                // sumTedad is double and sumWeight decimal, matching the types of C_Total_B and
                // price_factor_weight.
                double sumTedad = 0; decimal sumWeight = 0;

                double sumTedad1 = 0, sumTedad2 = 0; decimal sumWeight1 = 0, sumWeight2 = 0;


                if (azTarikh == "")
                    azTarikh = Dat.Miladi2ShamsiDecimal(DateTime.MinValue).ToString();
                if (taTarikh == "")
                    taTarikh = Dat.Miladi2ShamsiDecimal(DateTime.MaxValue).ToString();



                // These totals are of the rows Fetch listed (SetGrid runs it first), so they follow the
                // account, group, warehouse, title and invoice-number filters. In this mode every kts except 4 is summed.
                if (enSetrr == EnSetrr.Browse_SelectedFactor)
                {
                    // Invoice mode sums every listed kts except 4. The nullable cast with ?? 0
                    // gives 0 when no row matches.
                    sumTedad = LstSelected.Where(p => p.Date_Factor.CompareTo(azTarikh) >= 0 && p.Date_Factor.CompareTo(taTarikh) <= 0 &&
                    p.kts != 4).Sum(p => (double?)p.C_Total_B) ?? 0;
                    sumWeight = LstSelected.Where(p => p.Date_Factor.CompareTo(azTarikh) >= 0 && p.Date_Factor.CompareTo(taTarikh) <= 0 &&
                        p.kts != 4).Sum(p => (decimal?)p.price_factor_weight) ?? 0;
                }
                else if (enSetrr == EnSetrr.Browse_SelectedFactorForSolvHesab)
                {
                    // Settlement mode nets two groups: kts 1 or 3 count positive and kts 0 or 6
                    // negative, e.g. weights 500 and 700 give -200, shown in red; other kts values
                    // that Fetch lists do not enter the totals.
                    sumTedad1 = LstSelected.Where(p => p.Date_Factor.CompareTo(azTarikh) >= 0 && p.Date_Factor.CompareTo(taTarikh) <= 0 &&
                        (p.kts == 1 || p.kts == 3)).Sum(p => (double?)p.C_Total_B) ?? 0;
                    sumTedad2 = LstSelected.Where(p => p.Date_Factor.CompareTo(azTarikh) >= 0 && p.Date_Factor.CompareTo(taTarikh) <= 0 &&
                    (p.kts == 0 || p.kts == 6)).Sum(p => (double?)p.C_Total_B) ?? 0;
                    sumWeight1 = LstSelected.Where(p => p.Date_Factor.CompareTo(azTarikh) >= 0 && p.Date_Factor.CompareTo(taTarikh) <= 0 &&
                        (p.kts == 1 || p.kts == 3)).Sum(p => (decimal?)p.price_factor_weight) ?? 0;
                    sumWeight2 = LstSelected.Where(p => p.Date_Factor.CompareTo(azTarikh) >= 0 && p.Date_Factor.CompareTo(taTarikh) <= 0 &&
                        (p.kts == 0 || p.kts == 6)).Sum(p => (decimal?)p.price_factor_weight) ?? 0;
                    sumTedad = sumTedad1 - sumTedad2;
                    sumWeight = sumWeight1 - sumWeight2;
                }



                // The count uses default double text; the weight uses #,###0.###, so 1234.5 reads
                // 1,234.5 and zero reads 0.
                labSumTedad.Text = sumTedad.ToString();
                LabSumWeight.Text = sumWeight.ToString("#,###0.###");
                // Negative net weight is drawn in red, zero and positive in black.
                if (sumWeight >= 0) LabSumWeight.ForeColor = Color.Black; else LabSumWeight.ForeColor = Color.Red;



                #endregion

                #region dgv

                // SetGrid built the columns and ran Fetch above, so the grid is already filled before
                // the column properties below are set again.

                dgvSelectedFactor.OnListChanged += dgvSelectedFactor_OnListChanged;



                #endregion

                #region set col property

                // The column properties are built again after the grid was set up; the grid keeps
                // the objects it got in SetGrid, while these fields now hold fresh ones, used
                // below for the title column.
                ColFactor = new ClsColumnProperties(db.GetColumnTitleProperty("colFactor").First(), true);
                ColProSh_San_f = new ClsColumnProperties(db.GetColumnTitleProperty("colSh_San_f").First(), true);
                ColProDate = new ClsColumnProperties(db.GetColumnTitleProperty("colDATE").First(), true);
                ColProCode_KF = new ClsColumnProperties(db.GetColumnTitleProperty("colCOD").First(), true);
                ColProNameHesab = new ClsColumnProperties(db.GetColumnTitleProperty("colNN").First(), true);
                ColProTitleName = new ClsColumnProperties(db.GetColumnTitleProperty("colTITR").First(), true);
                ColProPriceFactor = new ClsColumnProperties(db.GetColumnTitleProperty("colPRG").First(), true);

                ColProSh_San_f.IsIncludeSpecialColumn = true;
                ColProCode_KF.IsIncludeSpecialColumn = true;
                if (ColProCode_KF.dtProperties == null)
                {
                    ColProCode_KF.dtProperties = new DataTable();
                }
                if (!ColProCode_KF.dtProperties.Columns.Contains("IsLinker"))
                {
                    ColProCode_KF.dtProperties.Columns.Add("IsLinker");
                    ColProCode_KF.dtProperties.Columns.Add("LinkerTitle");
                    DataRow dr = ColProCode_KF.dtProperties.NewRow();
                    dr["IsLinker"] = true;
                    dr["LinkerTitle"] = ChangeLanguage.ChangeWord("کد حساب کل");
                    ColProCode_KF.dtProperties.Rows.Add(dr);
                }
                // Only settlement mode shows the title column, which SetGrid hid.
                if (enSetrr == EnSetrr.Browse_SelectedFactorForSolvHesab)
                {
                    ColProTitleName.IsIncludeSpecialColumn = true;
                    dgvSelectedFactor.SetGridColumnVisibility(ColProTitleName.FieldName, true);
                }

                #endregion

            }


            catch (Exception ex)
            {
                // Any failure above ends here as a message box, and the constructor returns
                // normally.
                MessageBox.Show(ex.Message.ToString());
            }
        }
        #endregion


        #region define key

        /// <summary>
        /// Binds Enter, F1 to F4, Escape and the navigation keys to the grid through keyHandler.
        /// </summary>
        private void DefineKey()
        {
            keyHandler.DefineKey(Keys.Enter, this, curControl.DataGridView);

            keyHandler.DefineKey(Keys.F1, this, curControl.DataGridView);
            keyHandler.DefineKey(Keys.F2, this, curControl.DataGridView);
            keyHandler.DefineKey(Keys.F3, this, curControl.DataGridView);
            keyHandler.DefineKey(Keys.F4, this, curControl.DataGridView);

            keyHandler.DefineKey(Keys.Escape, this, Elsanex.CurControl.DataGridView);

            keyHandler.DefineKey(Keys.Down, this, curControl.DataGridView);
            keyHandler.DefineKey(Keys.Up, this, curControl.DataGridView);
            keyHandler.DefineKey(Keys.Home, this, curControl.DataGridView);
            keyHandler.DefineKey(Keys.End, this, curControl.DataGridView);
            keyHandler.DefineKey(Keys.PageDown, this, curControl.DataGridView);
            keyHandler.DefineKey(Keys.PageUp, this, curControl.DataGridView);

        }
        #endregion define key

        #region switch cases

        /// <summary>
        /// Print wrappers: each pair calls one print routine, with preview true or false.
        /// </summary>
        private void DoPrintPreviesF2()
        {
            DoPrint(true);
        }
        private void DoPrintF2()
        {
            DoPrint(false);
        }

        private void DoPrintPreviesF3()
        {
            DoPrintF3(true);
        }
        private void DoPrintF3()
        {
            DoPrintF3(false);
        }

        private void DoPrintPreviesF4()
        {
            DoPrintF4(true);
        }
        private void DoPrintF4()
        {
            DoPrintF4(false);
        }

        /// <summary>
        /// Stores the grid's rows, the invoices of its list, as a table in dtFactorSabtShodeh before
        /// closing. On an empty grid the form stays open.
        /// </summary>
        private void DoEnter()
        {
            if (dgvSelectedFactor.Rows.Count > 0)
            {
                dtFactorSabtShodeh = lstSelectFactor.ToDataTable();

                this.Close();
            }
        }
        /// <summary>
        /// Exit closes through DoEnd without filling dtFactorSabtShodeh.
        /// </summary>
        private void DoExit()
        {
            DoEnd();
        }
        #endregion

        #region private functions
        /// <summary>
        /// Defines seven columns from the first entry that db.GetColumnTitleProperty returns for
        /// each key (First throws when a key has none), hides the title column, sets widths and
        /// number formats, then runs Fetch; opRefresh calls it again, which rebuilds the columns
        /// and requeries.
        /// </summary>
        private void SetGrid()
        {
            ColFactor = new ClsColumnProperties(db.GetColumnTitleProperty("colFactor").First(), true);
            ColProSh_San_f = new ClsColumnProperties(db.GetColumnTitleProperty("colSh_San_f").First(), true);
            ColProDate = new ClsColumnProperties(db.GetColumnTitleProperty("colDATE").First(), true);
            ColProCode_KF = new ClsColumnProperties(db.GetColumnTitleProperty("colCOD").First(), true);
            ColProNameHesab = new ClsColumnProperties(db.GetColumnTitleProperty("colNN").First(), true);
            ColProTitleName = new ClsColumnProperties(db.GetColumnTitleProperty("colTITR").First(), true);
            ColProPriceFactor = new ClsColumnProperties(db.GetColumnTitleProperty("colPRG").First(), true);

            // The special-column flag goes on the invoice-number and account-code columns.
            ColProSh_San_f.IsIncludeSpecialColumn = true;
            ColProCode_KF.IsIncludeSpecialColumn = true;
            // The account-code column gets a properties table with one IsLinker row whose title
            // passes through ChangeWord; the Contains check keeps a table that already has that
            // column from getting a second set of columns and rows.
            if (ColProCode_KF.dtProperties == null)
            {
                ColProCode_KF.dtProperties = new DataTable();
            }
            if (!ColProCode_KF.dtProperties.Columns.Contains("IsLinker"))
            {
                ColProCode_KF.dtProperties.Columns.Add("IsLinker");
                ColProCode_KF.dtProperties.Columns.Add("LinkerTitle");
                DataRow dr = ColProCode_KF.dtProperties.NewRow();
                dr["IsLinker"] = true;
                dr["LinkerTitle"] = ChangeLanguage.ChangeWord("کد حساب کل");
                ColProCode_KF.dtProperties.Rows.Add(dr);
            }

            // The order of this list is the column order in the grid.
            dgvSelectedFactor.SetGridColumnsTitle(new List<ClsColumnProperties>() { ColFactor, ColProSh_San_f, ColProDate, ColProCode_KF, ColProNameHesab, ColProTitleName, ColProPriceFactor });
            dgvSelectedFactor.SetGridColumnVisibility(ColProTitleName.FieldName, false);

            // Widths pair by position with the field names: 50, 190, 100, 50, 1000, 300 and 150,
            // so the account-name column is the widest.
            dgvSelectedFactor.SetGridColumnWidth(
                new List<string>() { ColFactor.FieldName, ColProSh_San_f.FieldName, ColProDate.FieldName, ColProCode_KF.FieldName, ColProNameHesab.FieldName, ColProTitleName.FieldName, ColProPriceFactor.FieldName },
            new List<int>() { 50, 190, 100, 50, 1000, 300, 150 });

            // The invoice ID uses "d", plain integer digits; the account code and amount use "n0",
            // grouped with no decimals, e.g. 1234567 shows as 1,234,567.
            dgvSelectedFactor.SetGridColumnsFormat(new List<xGridCoulmnFormat>() {
                new xGridCoulmnFormat(){ColName=ColFactor.FieldName, Format="d"},
                new xGridCoulmnFormat(){ColName=ColProCode_KF.FieldName, Format="n0"},
                new xGridCoulmnFormat(){ColName=ColProPriceFactor.FieldName, Format="n0"}
            });

            Fetch();
        }

        /// <summary>
        /// Runs the filtered query, narrows it by mode and by goods group and warehouse, and binds
        /// the result; each step adds where-clauses to the same IQueryable, so one final query
        /// reaches the database at ToList.
        /// </summary>
        private void Fetch()
        {
            // A new list on each call, so a refresh replaces the rows instead of appending to
            // them.
            lstSelectFactor = new Amin8BindingList<ViewFactorAmaliat>() { Database = this.db };

            // Account: -1 passes all rows, otherwise Hs_C must equal codeHesab as an int, e.g.
            // 1203 matches Hs_C 1203. Dates compare as strings, so both bounds need the same digit
            // layout as Date_Factor. Invoice numbers: with azFactor 100 and taFactor 200, a
            // Sh_San_f of "150" passes while "250" and an empty one fail. Rows come newest
            // DATE_SYS first.
            IQueryable<ViewFactorAmaliat> qFactor = from p in db.ViewFactorAmaliats
                          where
                            (
                                (codeHesab != -1 && p.Hs_C == int.Parse(codeHesab.ToString())) ||
                                (codeHesab == -1)
                            )
                            &&
                            (
                                (ListIDLevel1.Count > 0 && ListIDLevel1.Contains(p.TitleLevel1R_Tanzimat_Hesab_Kol)) ||
                                (ListIDLevel2.Count > 0 && ListIDLevel2.Contains(p.TitleLevel2R_Tanzimat_Hesab_Kol)) ||
                                (ListIDLevel3.Count > 0 && ListIDLevel3.Contains(p.TitleLevel3R_Tanzimat_Hesab_Kol)) ||
                                (ListIDLevel1.Count == 0 && ListIDLevel2.Count == 0 && ListIDLevel3.Count == 0)
                            )
                            && p.Date_Factor.CompareTo(azTarikh) >= 0 && p.Date_Factor.CompareTo(taTarikh) <= 0
                            && SelectedTitles.Contains(p.N_P)
                            && (azFactor == -1 || (p.Sh_San_f.CompareTo("") != 0 && int.Parse(p.Sh_San_f) >= azFactor))
                            && (taFactor == -1 || (p.Sh_San_f.CompareTo("") != 0 && int.Parse(p.Sh_San_f) <= taFactor))
                          orderby p.DATE_SYS descending
                          select p;

            // Invoice mode drops kts 4; settlement mode also drops kts 2 and 5; any other mode
            // keeps every kts.
            if (enSetrr == EnSetrr.Browse_SelectedFactor)
            {
                qFactor = from p in qFactor
                          where p.kts != 4
                          select p;
            }
            else if (enSetrr == EnSetrr.Browse_SelectedFactorForSolvHesab)
            {
                qFactor = from p in qFactor
                          where p.kts != 4 && p.kts != 5 && p.kts != 2
                          select p;
            }

            // The goods and warehouse step runs only when rows remain and neither code is -3;
            // Count() sends the query once here just to test that.
            if (qFactor.Count() > 0 && codeGorouhKala != -3 && codeAnbar != -3)
            {
                // Each row needs an Anbar_Details line with FLAG not -1. Group: -99 accepts all;
                // 100 or more needs a goods line whose FirstCode equals the code; -100 or less
                // accepts FirstCode equal to the code or its negation, on a goods line or a
                // service line; other values, such as 5, reject every row. Warehouse: 0 or more,
                // and -98, accept all; other negatives need the invoice's first IO_Anbar row, or
                // first KHADAMATDETAIL row when HavActiveAnbar is false, to have that R_A.
                qFactor = from p in qFactor
                          where
                          (
                            db.Anbar_Details.Any(w => w.Sh_F == p.R_F && w.FLAG != -1) &&
                            (
                                (codeGorouhKala <= -100 &&
                                    (db.Anbar_Details.Any(w => w.Sh_F == p.R_F && w.FLAG != -1 &&
                                     (
                                        db.ViewAllGoodsTankhahs.Any(z => z.R_G == w.R_G && (z.FirstCode == codeGorouhKala || z.FirstCode == codeGorouhKala * -1))
                                        ||
                                        db.KHADAMATDETAILs.Any(z => z.Sh_Factor == p.R_F && db.ViewTankhahs.Any(k => k.R_KHADAMAT == z.R_KHADAMAT && (k.FirstCode == codeGorouhKala || k.FirstCode == codeGorouhKala * -1)))
                                    )
                                    ))
                                )
                                || (codeGorouhKala == -99)
                                ||
                                (codeGorouhKala >= 100 && (
                                    db.Anbar_Details.Any(w => w.Sh_F == p.R_F && w.FLAG != -1 && db.ViewAllGoodsTankhahs.Any(z => z.R_G == w.R_G && z.FirstCode == codeGorouhKala)))
                                )
                            )
                            &&
                            (
                                (codeAnbar >= 0) ||
                                (codeAnbar <= -1 &&
                                    ((Program.HavActiveAnbar() && db.IO_Anbar.First(w => w.Sh_F == p.R_F).R_A == codeAnbar) ||
                                    (!Program.HavActiveAnbar() && db.KHADAMATDETAILs.First(w => w.Sh_Factor == p.R_F).R_A == codeAnbar))
                                )
                                || (codeAnbar == -98)
                            )
                          )
                          orderby p.DATE_SYS descending
                          select p;
            }

            // ToList runs the final query; LstSelected keeps the rows for the totals and
            // lstSelectFactor wraps them for the grid.
            LstSelected = qFactor.ToList();
            lstSelectFactor.AddRange(LstSelected);

            // Rebinding the grid makes it show the new list.
            dgvSelectedFactor.DataSource = lstSelectFactor;
        }

        private void dgvSelectedFactor_OnListChanged(EnGridSummaryCall CallAs)
        {
        }

        /// <summary>
        /// Maps a column name and an operand to a predicate over ViewFactorAmaliat. Contains and
        /// NotContains here compare the whole text for equality, e.g. Contains "12" matches R_F 12
        /// but not 112. For invoice ID, invoice number and date, StartsWith and EndsWith test
        /// prefix or suffix; for account code, account name, title and amount they also test
        /// equality. Unknown names or operands return null.
        /// </summary>
        public Expression<Func<ViewFactorAmaliat, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            Expression<Func<ViewFactorAmaliat, bool>> retExpression = null;

            switch (propertyName)
            {
                case "ColFactor":
                    if (filterOperand == FilterOperand.Contains)
                        retExpression = d => "" + d.R_F.ToString() == filterString;
                    if (filterOperand == FilterOperand.NotContains)
                        retExpression = d => "" + d.R_F.ToString() != filterString;
                    if (filterOperand == FilterOperand.StartsWith)
                        retExpression = d => ("" + d.R_F.ToString()).StartsWith(filterString);
                    if (filterOperand == FilterOperand.EndsWith)
                        retExpression = d => ("" + d.R_F.ToString()).EndsWith(filterString);

                    break;

                // The invoice-number text is yearkotaz followed by sh_F, e.g. 1402 and "15" give
                // "140215".
                case "ColProSh_San_f":
                    if (filterOperand == FilterOperand.Contains)
                        retExpression = d => "" + d.yearkotaz.ToString() + d.sh_F == filterString;
                    if (filterOperand == FilterOperand.NotContains)
                        retExpression = d => "" + d.yearkotaz.ToString() + d.sh_F != filterString;
                    if (filterOperand == FilterOperand.StartsWith)
                        retExpression = d => ("" + d.yearkotaz.ToString() + d.sh_F).StartsWith(filterString);
                    if (filterOperand == FilterOperand.EndsWith)
                        retExpression = d => ("" + d.yearkotaz.ToString() + d.sh_F).EndsWith(filterString);

                    break;

                case "ColProDate":
                    if (filterOperand == FilterOperand.Contains)
                        retExpression = d => "" + d.DATE_FACTOR == filterString;
                    if (filterOperand == FilterOperand.NotContains)
                        retExpression = d => "" + d.DATE_FACTOR != filterString;
                    if (filterOperand == FilterOperand.StartsWith)
                        retExpression = d => ("" + d.DATE_FACTOR).StartsWith(filterString);
                    if (filterOperand == FilterOperand.EndsWith)
                        retExpression = d => ("" + d.DATE_FACTOR).EndsWith(filterString);

                    break;

                case "ColProCode_KF":
                    if (filterOperand == FilterOperand.Contains)
                        retExpression = d => "" + d.Hs_C == filterString;
                    if (filterOperand == FilterOperand.NotContains)
                        retExpression = d => "" + d.Hs_C != filterString;
                    if (filterOperand == FilterOperand.StartsWith)
                        retExpression = d => "" + d.Hs_C == filterString;
                    if (filterOperand == FilterOperand.EndsWith)
                        retExpression = d => "" + d.Hs_C == filterString;

                    break;

                case "ColProNameHesab":
                    if (filterOperand == FilterOperand.Contains)
                        retExpression = d => "" + d.NameHesab == filterString;
                    if (filterOperand == FilterOperand.NotContains)
                        retExpression = d => "" + d.NameHesab != filterString;
                    if (filterOperand == FilterOperand.StartsWith)
                        retExpression = d => "" + d.NameHesab == filterString;
                    if (filterOperand == FilterOperand.EndsWith)
                        retExpression = d => "" + d.NameHesab == filterString;

                    break;

                case "ColProTitleName":
                    if (filterOperand == FilterOperand.Contains)
                        retExpression = d => "" + d.Name_P_N == filterString;
                    if (filterOperand == FilterOperand.NotContains)
                        retExpression = d => "" + d.Name_P_N != filterString;
                    if (filterOperand == FilterOperand.StartsWith)
                        retExpression = d => "" + d.Name_P_N == filterString;
                    if (filterOperand == FilterOperand.EndsWith)
                        retExpression = d => "" + d.Name_P_N == filterString;

                    break;

                case "ColProPriceFactor":
                    if (filterOperand == FilterOperand.Contains)
                        retExpression = d => "" + d.Price_Factor == filterString;
                    if (filterOperand == FilterOperand.NotContains)
                        retExpression = d => "" + d.Price_Factor != filterString;
                    if (filterOperand == FilterOperand.StartsWith)
                        retExpression = d => "" + d.Price_Factor == filterString;
                    if (filterOperand == FilterOperand.EndsWith)
                        retExpression = d => "" + d.Price_Factor == filterString;

                    break;

                default:
                    break;
            }

            return retExpression;
        }

        /// <summary>
        /// Resizes the grid columns through BestFitColumns.
        /// </summary>
        private void DoGridSetting()
        {
            dgvSelectedFactor.BestFitColumns();
        }

        /// <summary>
        /// Exports the grid to Word, or below to Excel, under the same fixed caption string.
        /// </summary>
        private void DoExportToWord()
        {
            dgvSelectedFactor.ExportToWord("خروجی");
        }

        private void DoExportToExcel()
        {
            dgvSelectedFactor.ExportToExcel("خروجی");
        }

        /// <summary>
        /// Moves to the first cell of the first row and focuses the grid.
        /// </summary>
        private void DoHome()
        {
            dgvSelectedFactor.CurrentCell = dgvSelectedFactor.Rows[0].Cells[0];
            dgvSelectedFactor.Focus();
        }

        /// <summary>
        /// Closes without filling dtFactorSabtShodeh.
        /// </summary>
        private void DoEnd()
        {
            this.Close();
        }

        /// <summary>
        /// Sort and search behave the same here: the static secondary-column lists on Search are
        /// emptied, a fresh clsSearch is set, and the grid's own search dialog opens.
        /// </summary>
        private void DoSort()
        {
            Search._lstSecondColumnName = new List<string>();
            Search._lstSecondColumnType = new List<SqlDbType>();
            Search._lstSecondColumnTableName = new List<string>();
            Search._lstSecondColumnTitle = new List<string>();

            dgvSelectedFactor.SearchObject = new clsSearch();
            dgvSelectedFactor.dgvSearchDialog();
        }

        private void DoSearch()
        {
            Search._lstSecondColumnName = new List<string>();
            Search._lstSecondColumnType = new List<SqlDbType>();
            Search._lstSecondColumnTableName = new List<string>();
            Search._lstSecondColumnTitle = new List<string>();

            dgvSelectedFactor.SearchObject = new clsSearch();
            dgvSelectedFactor.dgvSearchDialog();
        }


        #endregion

        #region private sub functions
        private void DoPrint(bool Preview)
        {
        }
        /// <summary>
        /// Prints a summary grouped by N_P instead of the grid rows; nothing happens on an empty
        /// grid.
        /// </summary>
        private void DoPrintF3(bool Preview)
        {
            if (dgvSelectedFactor.Rows.Count > 0)
            {
                DataTable dt = lstSelectFactor.ToDataTable();

                #region Resamble
                // The summary table has five text columns: title, date, count, weight and amount;
                // the date column is never filled.
                DataTable dtPrint = new DataTable();

                dtPrint.Columns.Add("معامله");
                dtPrint.Columns.Add("تاریخ");
                dtPrint.Columns.Add("تعداد");
                dtPrint.Columns.Add("وزن");
                dtPrint.Columns.Add("مبلغ");

                // The group sums read C_Total_B as double and price_factor_weight and Price_Factor
                // as decimal, so the DataTable columns must hold those types for Field<T> to
                // succeed.
                var rows = dt.AsEnumerable().
                    GroupBy(r => r.Field<int>("N_P")).
                    Select(g =>
                        new
                        {
                            N_P = g.Key,
                            sumTedad = g.Sum(r => r.Field<double>("C_Total_B")),
                            sumWeight = g.Sum(r => r.Field<decimal>("price_factor_weight")),
                            sumPrice = g.Sum(r => r.Field<decimal>("Price_Factor"))
                        }
                    );

                foreach (var item in rows)
                {
                    DataRow dr = dtPrint.NewRow();
                    dr["معامله"] = item.N_P.ToString();
                    // N_P 2, 8, 14 and 23 print with a marker suffix and negated totals, e.g. N_P
                    // 8 with weight 300 prints as 8 with the suffix and -300; every other N_P
                    // prints its sums as they are.
                    if (item.N_P == 2 || item.N_P == 8 || item.N_P == 14 || item.N_P == 23)
                    {
                        dr["معامله"] = item.N_P.ToString() + "(ب)";
                        dr["تعداد"] = (item.sumTedad * -1).ToString();
                        dr["وزن"] = (item.sumWeight * -1).ToString("#,###0.###");
                        dr["مبلغ"] = (item.sumPrice * -1).ToString("#,###0.###");
                    }
                    else
                    {
                        dr["تعداد"] = item.sumTedad.ToString();
                        dr["وزن"] = item.sumWeight.ToString("#,###0.###");
                        dr["مبلغ"] = item.sumPrice.ToString("#,###0.###");
                    }
                    dtPrint.Rows.Add(dr);
                }

                #endregion

                // RecordCount counts rows, while FactorCount counts distinct R_F values, e.g. rows
                // with R_F 5, 5 and 9 give 3 records and 2 invoices.
                int RecordCount = dt.Rows.Count;
                int FactorCount = 0;

                var countFactor = dt.AsEnumerable().Select(s => new { CountF = s.Field<int>("R_F") }).Distinct().Count();
                FactorCount = countFactor;

                // A single-row grid reports one invoice.
                if (dgvSelectedFactor.Rows.Count == 1)
                {
                    FactorCount = 1;
                }

                // The title adds the header of the current column, so a current cell must exist;
                // the footer counts use the "###" format, which prints nothing for 0.
                DataBaseControlers.Class_All.PrintDt(dtPrint, dgvSelectedFactor.GetWidthColumns(), false, this.Text + " (" + dgvSelectedFactor.Columns[this.dgvSelectedFactor.CurrentCell.ColumnIndex].HeaderText + ")", "تعداد اسناد : " + FactorCount.ToString("###") + ", تعداد رکورد : " + RecordCount.ToString("###"), false, Preview, false, "L", "mrLetter");
            }


        }
        private void DoPrintF4(bool Preview)
        {
        }

        #endregion


        /// <summary>
        /// Closes without filling dtFactorSabtShodeh.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Only leaf buttons act, chosen by Name; Next and Pre are accepted and do nothing. The
        /// print items act only while a DataGridView is the active control and choose by the
        /// current column: 1 runs the F2 print, 2 the grouped F3 print, 3 the F4 print, and any
        /// other column runs nothing.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            DevComponents.DotNetBar.BubbleButton selectedItem = e.Item as DevComponents.DotNetBar.BubbleButton;
            if (selectedItem != null && selectedItem.SubItems.Count == 0)
            {
                if (selectedItem.Name == "Next")
                {
                }
                else if (selectedItem.Name == "Pre")
                {
                }
                else
                {
                    switch (selectedItem.Name)
                    {
                        case "navigateExit": DoExit(); break;
                        case "navigateHome": DoHome(); break;
                        case "navigateEnd": DoEnd(); break;
                        case "opExportToExcel": DoExportToExcel(); break;
                        case "opExportToWord": DoExportToWord(); break;
                        case "opRefresh": SetGrid(); break;
                        case "opSearch": DoSearch(); break;
                        case "PrintWithOutPreview":
                            if (this.ActiveControl is DataGridView)
                            {
                                switch (this.dgvSelectedFactor.CurrentCell.ColumnIndex)
                                {
                                    case 1:
                                        DoPrintF2();
                                        break;
                                    case 2:
                                        DoPrintF3();
                                        break;
                                    case 3:
                                        DoPrintF4();
                                        break;
                                }
                            }
                            break;
                        case "PrintWithPreview":
                            if (this.ActiveControl is DataGridView)
                            {
                                switch (this.dgvSelectedFactor.CurrentCell.ColumnIndex)
                                {
                                    case 1:
                                        this.DoPrintPreviesF2();
                                        break;
                                    case 2:
                                        DoPrintPreviesF3();
                                        break;
                                    case 3:
                                        DoPrintPreviesF4();
                                        break;
                                }
                            }
                            break;
                        case "opGridSetting": DoGridSetting(); break;
                    }
                }
            }
        }

        /// <summary>
        /// DoEnter fills this with the bound list as a DataTable just before closing; as a
        /// reference-type auto-property, it stays null when the form closes by any other path.
        /// </summary>
        public DataTable dtFactorSabtShodeh
        {
            get;
            set;
        }
    }
}
