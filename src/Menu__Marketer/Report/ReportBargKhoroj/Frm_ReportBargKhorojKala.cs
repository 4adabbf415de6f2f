/*
 * A Windows Forms report window derived from Amin8Form that presents two grids, dGView_Kala and
 * DGView_Hesab, with row lists AList_kala and AList_Hesab and binding sources bS_Kala and
 * bS_Hesab. Each grid has its own labels for a count and for sums of weight, tedad and beste. The
 * constructor receives the report context: a user, report IDs, a date range, a list of
 * ViewFactorAmaliat, an Anbar code and name, a Hesab code and name, and three lists of level IDs.
 * Filters are built as LINQ expression predicates per row type. Printing is split by grid, by the
 * F2, F3 or F4 key, and by whether a preview is shown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.Class.F_Factor.View;
using Utilities;
using System.Linq.Expressions;

namespace Elsanex.Menu__Marketer.Report.ReportBargKhoroj
{
    public class Frm_ReportBargKhorojKala : Amin8Form
    {
        #region Controls
        /// <summary>
        /// Standard designer container for components the form creates.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Binding source for the Kala grid; bS_Hesab below plays the same part for the Hesab grid.
        /// </summary>
        private System.Windows.Forms.BindingSource bS_Kala;
        public UserControls.UCLabel lab_Search_Kala;
        private System.Windows.Forms.Panel panel1;
        private UserControls.NewUCGroupPanel amin8GroupPanel1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private UserControls.UCTableLayoutPanel tableLayoutPanel1;
        private UserControls.UCLabel LabCountKala;
        private UserControls.UCLabel laTedad;
        private UserControls.UCLabel LabSumWightKala;
        private UserControls.UCLabel amin8Label2;
        private UserControls.UCLabel amin8Label1;
        private UserControls.UCLabel LabSumTedadKala;
        private UserControls.UCTableLayoutPanel ucTableLayoutPanel1;
        private UserControls.UCLabel ucLabel2;
        private UserControls.UCLabel ucLabel5;
        private UserControls.UCLabel LabOnvanHesab;
        private System.Windows.Forms.BindingSource bS_Hesab;
        /// <summary>
        /// The two grids use NewAmin8DataGridView, whose list-changed callback takes an
        /// EnGridSummaryCall, the same signature as dGView_Kala_OnListChanged and
        /// dGView_Hesab_OnListChanged.
        /// </summary>
        private NewAmin8DataGridView dGView_Kala;
        private NewAmin8DataGridView DGView_Hesab;
        internal Amin8TextBox txtTarikh;
        private UserControls.UCTableLayoutPanel ucTableLayoutPanel2;
        private UserControls.UCLabel LabCountHesab;
        private UserControls.UCLabel ucLabel3;
        public UserControls.UCLabel lab_Search_Hesab;
        private UserControls.UCLabel LabSumWightHesab;
        private UserControls.UCLabel ucLabel9;
        private UserControls.UCLabel ucLabel10;
        private UserControls.UCLabel LabSumTedadHesab;
        internal Amin8TextBox txtCodeHesab;
        private UserControls.UCButton btnSave;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        /// <summary>
        /// Six print menu items, one per pairing of grid (Kala or Hesab) and key (F2, F3 or F4),
        /// matching the DoPrint methods further down.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem MItemPrintKalaF2;
        private System.Windows.Forms.ToolStripMenuItem MItemPrintKalaF3;
        private System.Windows.Forms.ToolStripMenuItem MItemPrintKalaF4;
        private System.Windows.Forms.ToolStripMenuItem MItemPrintHesabF2;
        private System.Windows.Forms.ToolStripMenuItem MItemPrintHesabF3;
        private System.Windows.Forms.ToolStripMenuItem MItemPrintHesabF4;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private UserControls.UCLabel LblID;
        private UserControls.UCLabel LabSumBesteKala;
        private UserControls.UCLabel ucLabel4;
        private UserControls.UCLabel ucLabel6;
        private UserControls.UCLabel LabSumBesteHesab;

        protected override void Dispose(bool disposing)
        {
        }

        private void InitializeComponent()
        {
        }
        #endregion

        #region Property
        /// <summary>
        /// Row lists are Amin8BindingList so the grids can be bound to them; the Kala and Hesab
        /// lists each hold a different row type.
        /// </summary>
        List<clsViewReportBargKhorojFactor> ListViewReportBargKhorojFactor = new List<clsViewReportBargKhorojFactor>();
        internal Amin8BindingList<clsViewReportBargKhorojFactor_Kala> AList_kala = new Amin8BindingList<clsViewReportBargKhorojFactor_Kala>();
        internal Amin8BindingList<clsViewReportBargKhorojFactor_Hesab> AList_Hesab = new Amin8BindingList<clsViewReportBargKhorojFactor_Hesab>();
        /// <summary>
        /// The fields from ListReportID through ListIDLevel3 share names with the constructor's
        /// parameters and hold the same kinds of values.
        /// </summary>
        List<int> ListReportID;
        string AzTarikh;
        string TaTarikh;
        List<ViewFactorAmaliat> ListViewFactorAmaliat;
        decimal CodeAnbar;
        string NameAnbar;
        decimal CodeHesab;
        string NameHesab;
        /// <summary>
        /// The three level lists hold Int64 values, the same type as the long parameters the
        /// constructor takes.
        /// </summary>
        List<Int64> ListIDLevel1;
        List<Int64> ListIDLevel2;
        List<Int64> ListIDLevel3;
        /// <summary>
        /// Two separate ClsColumnProperties instances, each created when the form is constructed.
        /// </summary>
        ClsColumnProperties ColPro__factor = new ClsColumnProperties();
        ClsColumnProperties ColPro__kh_for = new ClsColumnProperties();
        #endregion

        #region Constructor
        /// <summary>
        /// Several parameters (CodeAnbar, NameAnbar, CodeHesab, NameHesab, ListReportID and the
        /// level lists) have the same names as fields, so inside this body those names refer to the
        /// parameters and a field must be reached through this.
        /// </summary>
        public Frm_ReportBargKhorojKala(EnSetrr pESetrr, DataBaseControlers.user pCurrentUser,
            List<int> ListReportID, string pAzTarikh, string pTaTarikh, List<ViewFactorAmaliat> pListViewFactorAmaliat, decimal CodeAnbar, string NameAnbar, decimal CodeHesab, string NameHesab, List<long> ListIDLevel1, List<long> ListIDLevel2, List<long> ListIDLevel3)
        {
            // InitializeComponent runs first so that every control field is created before any
            // other constructor code touches it.
            InitializeComponent();
        }
        #endregion

        #region Property


        public int NewID { get; set; }
        /// <summary>
        /// Save has no setter and returns true on every read.
        /// </summary>
        public bool Save { get { return true; } }
        public string Date { get; set; }
        public decimal CodeRan { get; set; }
        public string onvanRan { get; set; }

        /// <summary>
        /// View_kala and View_hesab read and write backing fields directly, with no check on the
        /// assigned value.
        /// </summary>
        public clsViewReportBargKhorojFactor_Kala View_kala { get { return view_kala; } set { view_kala = value; } }

        public clsViewReportBargKhorojFactor_Hesab View_hesab { get { return view_hesab; } set { view_hesab = value; } }
        #endregion

        #region CallFormProcess
        private void Browse_ReportBargKhorojKala_Load(object sender, EventArgs e)
        {
        }

        private void Browse_ReportBargKhorojKala_Shown(object sender, EventArgs e)
        {
        }

        private void Browse_ReportBargKhorojKala_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void Browse_ReportBargKhorojKala_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void Browse_ReportBargKhorojKala_FormClosing(object sender, FormClosingEventArgs e)
        {

        }
        #endregion

        #region Process

        private void txtCodeHesab_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void txtCodeHesab_Leave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The mode argument and the optional showMessage flag, which defaults to false, do not
        /// change the result; the method returns true in every case.
        /// </summary>
        private bool GetCodeHesab(ChekMode mode, bool showMessage = false)
        {
            return true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
        }

        private void SetStripPrintVisible()
        {

        }
        #endregion

        #region DoSearch
        private void Evaluate()
        {

        }

        private void fetch(bool IsLoad)
        {
        }

        private void fetch_Kala()
        {
        }

        /// <summary>
        /// Builds a predicate over Kala rows from a property name, a filter string and a
        /// FilterOperand; filterMethod_Hesab below takes the same three inputs for Hesab rows.
        /// </summary>
        public Expression<Func<clsViewReportBargKhorojFactor_Kala, bool>> filterMethod_Kala(
            string propertyName, string filterString, FilterOperand filterOperand)
        {
            return null;
        }

        public Expression<Func<clsViewReportBargKhorojFactor_Hesab, bool>> filterMethod_Hesab(
            string propertyName, string filterString, FilterOperand filterOperand)
        {
            return null;
        }


        /// <summary>
        /// Runs when the Kala grid's list changes; CallAs tells the handler which kind of summary
        /// call triggered it.
        /// </summary>
        private void dGView_Kala_OnListChanged(EnGridSummaryCall CallAs)
        {
        }

        private void dGView_Hesab_OnListChanged(EnGridSummaryCall CallAs)
        {
        }
        #endregion

        #region Grid
        private void SetGrid_kala()
        {
        }

        private void SetGrid_Hesab()
        {
        }

        private void DoSort()
        {

        }

        private void DoSearch()
        {

        }
        #endregion

        #region function
        private void DoShowFactor()
        {
        }

        /// <summary>
        /// EKeys selects the F2, F3 or F4 print variant for the Kala grid, and Preview chooses
        /// between the with-preview and without-preview paths.
        /// </summary>
        private void DoPrintKala(Keys EKeys, bool Preview)
        {

        }

        /// <summary>
        /// Hesab counterpart of DoPrintKala, with the same key and preview arguments.
        /// </summary>
        private void DoPrintHesab(Keys EKeys, bool Preview)
        {
        }

        /// <summary>
        /// One method per key, preview choice and grid: Kala for F2, F3 and F4 here, then the Hesab
        /// set from DoPrintWithPreview_Hesab_F2 on.
        /// </summary>
        private void DoPrintWithPreview_Kala_F2()
        {
        }

        private void DoPrintWithOutPreview_Kala_F2()
        {
        }

        private void DoPrintWithPreview_Kala_F3()
        {
        }

        private void DoPrintWithOutPreview_Kala_F3()
        {
        }

        private void DoPrintWithPreview_Kala_F4()
        {
        }

        private void DoPrintWithOutPreview_Kala_F4()
        {
        }

        private void DoPrintWithPreview_Hesab_F2()
        {
        }

        private void DoPrintWithOutPreview_Hesab_F2()
        {
        }

        private void DoPrintWithPreview_Hesab_F3()
        {
        }

        private void DoPrintWithOutPreview_Hesab_F3()
        {
        }

        private void DoPrintWithPreview_Hesab_F4()
        {
        }

        private void DoPrintWithOutPreview_Hesab_F4()
        {
        }


        /// <summary>
        /// DoExit, DoEnd, DoHome and the selection methods below take no arguments and return
        /// nothing.
        /// </summary>
        private void DoExit()
        {
        }

        private void DoEnd()
        {
        }

        private void DoHome()
        {
        }

        private void DoSelectRow()
        {

        }

        private void DoSelectAll()
        {

        }

        private void DoReverseSelect()
        {
        }

        /// <summary>
        /// DefineKey takes no arguments and returns nothing.
        /// </summary>
        private void DefineKey()
        {
        }
        #endregion   
    }
}
