/*
 * A Windows Forms browse window that lists clsViewMoshtareyanBazaryab rows in a grid and prints
 * them. The rows are selected by a date range, codeAnbar, codeHesab and three level-ID lists, all
 * passed to the constructor. The constructor only stores these values. Load copies them into
 * header labels and defines the grid columns, and Shown then calls fetch. fetch asks the current
 * user object for the rows, binds them through a BindingSource, adds a totals row and wires
 * keyboard actions. Printing either opens a CrystalPrintForm preview built from the bound list,
 * the header label texts and column sums, or sends the grid's print document straight to a chosen
 * printer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using System.Linq.Expressions;
using System.Data.SqlClient;
using System.Collections;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using Elsanex.Properties;
using Utilities;
using Microsoft.SqlServer.Server;
using System.Drawing.Printing;
using DevComponents.DotNetBar;

namespace Elsanex
{
    public partial class Browse_MoshtareyanBazaryab : Elsanex.Amin8Form
    {
        /// <summary>
        /// Rows from the most recent fetch. Each fetch replaces it with a new list, and the same
        /// instance is given to the preview report, so the report prints exactly what the grid is
        /// bound to.
        /// </summary>
        private Amin8BindingList<clsViewMoshtareyanBazaryab> lstbndMoshtareyanBazaryab;
        #region Properties
        /// <summary>
        /// Shown in lab1 and lab2 on Load and also sent to the data query in fetch.
        /// </summary>
        private string azTarikh;
        private string taTarikh;
        /// <summary>
        /// codeAnbar and codeHesab are both sent to the query and shown in lab3 and lab5.
        /// </summary>
        private int codeAnbar;
        /// <summary>
        /// nameAnbar and nameHesab are only displayed (lab4, lab6) and are not sent to the query.
        /// </summary>
        private string nameAnbar;
        private decimal codeHesab;
        private string nameHesab;
        /// <summary>
        /// titleExpLevelAfloat is the value passed to the query, while expLevelAfloat is the text
        /// shown in lab7. The two are separate values and are not swapped anywhere in this form.
        /// </summary>
        private string titleExpLevelAfloat;
        private string expLevelAfloat;
        /// <summary>
        /// The caller's list instances are kept as they are and handed unchanged to the query on
        /// every fetch.
        /// </summary>
        private List<long> ListIDLevel1;
        private List<long> ListIDLevel2;
        private List<long> ListIDLevel3;
        #endregion

        #region Grid Columns
        /// <summary>
        /// Each field is assigned inside setGrid's array initializer, one per row property bound to
        /// the grid.
        /// </summary>
        private Utilities.ClsColumnProperties ColRadif;
        private Utilities.ClsColumnProperties ColCodeVisitor;
        private Utilities.ClsColumnProperties ColNameVisitor;
        private Utilities.ClsColumnProperties ColCodeStreet;
        private Utilities.ClsColumnProperties ColNameStreet;
        private Utilities.ClsColumnProperties ColDate;
        private Utilities.ClsColumnProperties ColShFactor;
        private Utilities.ClsColumnProperties ColCodeHesab;
        private Utilities.ClsColumnProperties ColOnvanHesab;
        private Utilities.ClsColumnProperties ColTel;
        private Utilities.ClsColumnProperties ColMobile;
        private Utilities.ClsColumnProperties ColAddress;
        private Utilities.ClsColumnProperties ColMablagFactor;
        private Utilities.ClsColumnProperties ColTakhfif;
        private Utilities.ClsColumnProperties ColDarSadTakhfif;
        private Utilities.ClsColumnProperties ColMaliyat;
        private Utilities.ClsColumnProperties ColNaghd;
        private Utilities.ClsColumnProperties ColBon;
        private Utilities.ClsColumnProperties ColChek;
        private Utilities.ClsColumnProperties ColPos;
        private Utilities.ClsColumnProperties ColMandehFactor;
        private Utilities.ClsColumnProperties ColMandehMoshtari;
        #endregion

        private clsViewMoshtareyanBazaryab VMoshtareyanBazaryab;
        private string typeReport;

        private string title;

        #region Controls
        private System.ComponentModel.IContainer components;
        private NewAmin8DataGridView dgvMoshtareyanBazaryab;
        private UserControls.UCLabel lab_search;
        private UserControls.UCLabel la1;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private System.Windows.Forms.BindingSource bndMoshtareyanBazaryab;
        private UserControls.UCLabel la3;
        private UserControls.UCLabel la4;
        private UserControls.UCLabel la2;
        private UserControls.UCLabel lab1;
        private UserControls.UCLabel la8;
        private UserControls.UCLabel la7;
        private UserControls.UCLabel la6;
        private UserControls.UCTableLayoutPanel amin8TableLayoutPanel1;
        private UserControls.UCLabel lab2;
        private UserControls.UCLabel lab3;
        private UserControls.UCLabel lab4;
        private UserControls.UCLabel lab5;
        private UserControls.UCLabel lab6;
        private UserControls.UCLabel lab7;
        private UserControls.UCTableLayoutPanel amin8TableLayoutPanel2;
        private UserControls.UCLabel lab_Tel;
        private UserControls.UCLabel lab_Mobile;
        private UserControls.UCLabel lab_Address;
        private UserControls.UCLabel la5;
        private UserControls.UCLabel lab8;
        private UserControls.UCLabel la9;
        private UserControls.UCLabel lab9;
        #endregion

        /// <summary>
        /// Filter values are stored before InitializeComponent so they are already set when Load
        /// reads them. No data is queried here; that waits until the form is shown.
        /// </summary>
        public Browse_MoshtareyanBazaryab(EnSetrr pESetrr, user pCurrentUsers, string azTarikh, string taTarikh,
            int codeAnbar, string nameAnbar, decimal codeHesab, string nameHesab, string titleExpLevelAfloat,
            string expLevelAfloat, List<long> ListIDLevel1, List<long> ListIDLevel2, List<long> ListIDLevel3)
        {
            this.azTarikh = azTarikh;
            this.taTarikh = taTarikh;
            this.codeAnbar = codeAnbar;
            this.nameAnbar = nameAnbar;
            this.codeHesab = codeHesab;
            this.nameHesab = nameHesab;
            this.titleExpLevelAfloat = titleExpLevelAfloat;
            this.expLevelAfloat = expLevelAfloat;
            this.ListIDLevel1 = ListIDLevel1;
            this.ListIDLevel2 = ListIDLevel2;
            this.ListIDLevel3 = ListIDLevel3;

            this.InitializeComponent();
            // Set after InitializeComponent. fetch reads Amin8CurrentUser for the query and the
            // report, so these must be in place before Shown fires.
            base.Amin8ESetrr = pESetrr;
            base.Amin8CurrentUser = pCurrentUsers;
        }

        #region Events

        /// <summary>
        /// Fills the value labels of the header table from the stored filter values. lab8, lab9 and
        /// the three contact labels get "-" placeholders. setGrid then defines the columns before
        /// any data is bound.
        /// </summary>
        private void Browse_MoshtareyanBazaryab_Load(object sender, EventArgs e)
        {
            this.lab1.Text = this.azTarikh;
            this.lab2.Text = this.taTarikh;
            this.lab3.Text = this.codeAnbar.ToString();
            this.lab4.Text = this.nameAnbar;
            this.lab5.Text = this.codeHesab.ToString();
            this.lab6.Text = this.nameHesab;
            this.lab7.Text = this.expLevelAfloat;
            // These placeholders are also what the preview report receives for lab8 and lab9,
            // because DoPrintWithPreview reads the label texts, not the fields.
            this.lab8.Text = "-";
            this.lab_Tel.Text = "-";
            this.lab_Mobile.Text = "-";
            this.lab_Address.Text = "-";
            this.lab9.Text = "-";

            this.setGrid();
        }

        /// <summary>
        /// Shown fires after Load, once the form is first displayed, so the query in fetch starts
        /// with the window already on screen.
        /// </summary>
        private void Browse_MoshtareyanBazaryab_Shown(object sender, EventArgs e)
        {
            {
                this.fetch();
            }
        }

        #endregion

        #region Setup

        /// <summary>
        /// Hands one ClsColumnProperties per displayed property to SetColumnPropertis. Each entry
        /// gives the bound property name, the header text from String_Fa, and the column type. Some
        /// entries also give a width and an order number: Radif is 48 wide at position 1,
        /// CodeVisitor is 180 wide at position 2, and CodeStreet is 180 wide.
        /// </summary>
        public void setGrid()
        {
            Function objFunc = new Function();
            // The visitor name column binds to the DisplayMember property, which filterMethod also
            // searches.
            objFunc.SetColumnPropertis(this.dgvMoshtareyanBazaryab, this,
                new Utilities.ClsColumnProperties[] 
				{
					this.ColRadif = new Utilities.ClsColumnProperties(this.lstbndMoshtareyanBazaryab, "Radif",  global::Elsanex.Properties.String_Fa.Radif,  GridviewColumnType_Str.DgvIntegerColumn, 48, 1),
					this.ColCodeVisitor = new Utilities.ClsColumnProperties(this.lstbndMoshtareyanBazaryab, "CodeVisitor",  String_Fa.CodeVisitor,  GridviewColumnType_Str.DgvIntegerColumn, 180, 2),
					this.ColNameVisitor = new Utilities.ClsColumnProperties(this.lstbndMoshtareyanBazaryab, "DisplayMember",  String_Fa.NameVisitor,  GridviewColumnType_Str.DgvStringColumn), 
                    this.ColCodeStreet = new Utilities.ClsColumnProperties(this.lstbndMoshtareyanBazaryab, "CodeStreet",  String_Fa.CodeStreet,  GridviewColumnType_Str.DgvIntegerColumn, 180),
					this.ColNameStreet = new Utilities.ClsColumnProperties(this.lstbndMoshtareyanBazaryab, "NameStreet",  String_Fa.NameStreet,  GridviewColumnType_Str.DgvStringColumn), 
					this.ColDate = new Utilities.ClsColumnProperties(this.lstbndMoshtareyanBazaryab, "Date",  String_Fa.Date,  GridviewColumnType_Str.DgvPDatePickerColumn), 
					this.ColShFactor = new Utilities.ClsColumnProperties(this.lstbndMoshtareyanBazaryab, "ShFactor",  String_Fa.ShFactor,  GridviewColumnType_Str.DgvIntegerColumn), 
					this.ColCodeHesab = new Utilities.ClsColumnProperties(this.lstbndMoshtareyanBazaryab, "CodeHesab",  String_Fa.CodeHesab,  GridviewColumnType_Str.DgvDecimalColumn3), 
					this.ColOnvanHesab = new Utilities.ClsColumnProperties(this.lstbndMoshtareyanBazaryab, "OnvanHesab",  String_Fa.OnvanHesab,  GridviewColumnType_Str.DgvStringColumn), 
					this.ColTel = new Utilities.ClsColumnProperties(this.lstbndMoshtareyanBazaryab, "Tel",  String_Fa.Tel,  GridviewColumnType_Str.DgvStringColumn), 
					this.ColMobile = new Utilities.ClsColumnProperties(this.lstbndMoshtareyanBazaryab, "Mobile",  String_Fa.Mobile,  GridviewColumnType_Str.DgvStringColumn), 
					this.ColAddress = new Utilities.ClsColumnProperties(this.lstbndMoshtareyanBazaryab, "Address",  String_Fa.Address,  GridviewColumnType_Str.DgvStringColumn), 
					this.ColMablagFactor = new Utilities.ClsColumnProperties(this.lstbndMoshtareyanBazaryab, "MablagFactor",  String_Fa.MablagFactor,  GridviewColumnType_Str.DgvDecimalColumn3), 
					this.ColTakhfif = new Utilities.ClsColumnProperties(this.lstbndMoshtareyanBazaryab, "Takhfif",  String_Fa.Takhfif,  GridviewColumnType_Str.DgvDecimalColumn3), 
					this.ColDarSadTakhfif = new Utilities.ClsColumnProperties(this.lstbndMoshtareyanBazaryab, "DarSadTakhfif",  String_Fa.DarSadTakhfif,  GridviewColumnType_Str.DgvStringColumn), 
					this.ColMaliyat = new Utilities.ClsColumnProperties(this.lstbndMoshtareyanBazaryab, "Maliyat",  String_Fa.Tax,  GridviewColumnType_Str.DgvDecimalColumn3), 
					this.ColNaghd = new Utilities.ClsColumnProperties(this.lstbndMoshtareyanBazaryab, "Naghd",  String_Fa.Naghd,  GridviewColumnType_Str.DgvDecimalColumn3), 
					this.ColBon = new Utilities.ClsColumnProperties(this.lstbndMoshtareyanBazaryab, "Bon",  String_Fa.Bon,  GridviewColumnType_Str.DgvDecimalColumn3), 
					this.ColChek = new Utilities.ClsColumnProperties(this.lstbndMoshtareyanBazaryab, "Chek",  String_Fa.Chek,  GridviewColumnType_Str.DgvDecimalColumn3), 
					this.ColPos = new Utilities.ClsColumnProperties(this.lstbndMoshtareyanBazaryab, "Pos",  String_Fa.Pos,  GridviewColumnType_Str.DgvDecimalColumn3), 
					this.ColMandehFactor = new Utilities.ClsColumnProperties(this.lstbndMoshtareyanBazaryab, "MandehFactor",  String_Fa.MandehFactor,  GridviewColumnType_Str.DgvDecimalColumn3), 
					this.ColMandehMoshtari = new Utilities.ClsColumnProperties(this.lstbndMoshtareyanBazaryab, "MandehMoshtari",  String_Fa.MandehMoshtari,  GridviewColumnType_Str.DgvDecimalColumn3), 
				});
            // la8 is shown only when some grid columns are hidden. For example, with 22 columns of
            // which 2 are hidden, 22 > 20 makes it visible; with none hidden, 22 > 22 is false and
            // it is hidden.
            if (this.dgvMoshtareyanBazaryab.ColumnCount > this.dgvMoshtareyanBazaryab.Columns.GetColumnCount(DataGridViewElementStates.Visible))
            {
                this.la8.Visible = true;
            }
            else
            {
                this.la8.Visible = false;
            }
            // Runs after la8's visibility is decided. The same call is repeated at the end of
            // fetch once data is bound.
            this.SetLabelsVisibleText(this.dgvMoshtareyanBazaryab, this.amin8TableLayoutPanel1, this.la1, this.la2, this.la3, this.la4,
                this.la5, this.la6, this.la7, this.la8, this.la9);
        }

        /// <summary>
        /// Queries the rows through Amin8CurrentUser, then binds them and sets up totals, keys and
        /// caption icons. Everything after the query depends on the grid having a data source.
        /// </summary>
        private void fetch()
        {
            // Amin8OnConflictFetchAndLoad is passed twice, followed by Amin8CheckSyncSubmit and
            // the grid's PrintAllSummery, then the filter values. nameAnbar, nameHesab and
            // expLevelAfloat are not part of the query.
            this.lstbndMoshtareyanBazaryab = new Amin8BindingList<DataBaseControlers.clsViewMoshtareyanBazaryab>(this.Amin8CurrentUser.GetNewMoshtareyanBazaryab(
                this.Amin8OnConflictFetchAndLoad, this.Amin8OnConflictFetchAndLoad, this.Amin8CheckSyncSubmit, this.dgvMoshtareyanBazaryab.Print.PrintAllSummery,
                this.azTarikh, this.taTarikh,
                this.codeAnbar,
                this.codeHesab,
                this.titleExpLevelAfloat,
                this.ListIDLevel1,
                this.ListIDLevel2,
                this.ListIDLevel3));

            // The list goes into the BindingSource first, and the BindingSource then becomes the
            // grid's source, so the grid sees the new rows through bndMoshtareyanBazaryab.
            this.bndMoshtareyanBazaryab.DataSource = this.lstbndMoshtareyanBazaryab;
            this.dgvMoshtareyanBazaryab.CaptionText = this.lab_search.Text;
            this.dgvMoshtareyanBazaryab.DataSource = this.bndMoshtareyanBazaryab;
            // Added after DataSource is set. These nine money columns are the same nine that
            // DoPrintWithPreview sums for the report.
            this.dgvMoshtareyanBazaryab.AddTotalRow(new string[] { "MablagFactor", "Takhfif", "Maliyat", "Naghd", "Bon", "Chek", "Pos", "MandehFactor", "MandehMoshtari" });
            this.dgvMoshtareyanBazaryab.OnListChanged += new ListChanged(this.dgvMoshtareyanBazaryab_OnListChanged);
            // Key actions are bound here, once the grid has data, rather than in Load.
            this.DefineKey();
            // Keeps the group panel docked after the button bar, so it fills the window under the bar.
            newAmin8GroupPanel1.BringToFront();
            // Puts three 21×21 icons in the grid caption, taken from the form-size, config and
            // refresh action items.
            this.Amin8DefineGridCaptionBitmap(this.dgvMoshtareyanBazaryab,
                21, 21, this.Amin8item_Action_FormSize.Bitmap,
                21, 21, this.Amin8item_config.Bitmap,
                21, 21, this.Amin8item_Action_FormRefresh.Bitmap);
            this.SetLabelsVisibleText(this.dgvMoshtareyanBazaryab, this.amin8TableLayoutPanel1, this.la1, this.la2, this.la3, this.la4,
                this.la5, this.la6, this.la7, this.la8, this.la9);
        }

        #endregion

        #region Grid
        private void dgvMoshtareyanBazaryab_OnListChanged(EnGridSummaryCall CallAs)
        {

        }
        #endregion

        #region ToolStrip
        #region filterMethod
        /// <summary>
        /// Builds a row test that passes when any of DisplayMember, NameStreet, NameAnbar,
        /// OnvanHesab or Address, trimmed, contains the trimmed filter text. A null field simply
        /// does not match. filterString must not be null because Trim is called on it. Example:
        /// filter "  Park " becomes "Park", and a row whose NameStreet is " Park Ave" passes even
        /// if every other field is null.
        /// </summary>
        public Expression<Func<clsViewMoshtareyanBazaryab, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            return (clsViewMoshtareyanBazaryab z) => (((z.DisplayMember != null) && z.DisplayMember.Trim().Contains(filterString.Trim())) ||
                (((z.NameStreet != null) && z.NameStreet.Trim().Contains(filterString.Trim())) ||
                (((z.NameAnbar != null) && z.NameAnbar.Trim().Contains(filterString.Trim())) ||
                ((z.OnvanHesab != null) && z.OnvanHesab.Trim().Contains(filterString.Trim())))))
                || ((z.Address != null) && z.Address.Trim().Contains(filterString.Trim()));
        }
       #endregion
        #region Print
        /// <summary>
        /// true opens the report preview form; false shows a print dialog and prints the grid's own
        /// document directly.
        /// </summary>
        public void DoPrint(bool Preview)
        {
            if (Preview)
            {
                this.DoPrintWithPreview();
            }
            else
            {
                this.DoPrintWithOutPreview();
            }
        }

        /// <summary>
        /// Sums nine columns through SummaryT and builds RPT_MoshtareyanBazaryab. Its arguments are
        /// positional: list, branch name, date text, time text, logo, user name, typeReport, the
        /// nine label texts lab1 to lab9, then the sums. The sums run from MandehMoshtari down to
        /// MablagFactor, the reverse of the totals-row order, so a new column must follow the
        /// report constructor's order.
        /// </summary>
        private void DoPrintWithPreview()
        {
            System.Drawing.Image logo = base.LogoExist();
            decimal allMandehMoshtari = this.dgvMoshtareyanBazaryab.SummaryT<clsViewMoshtareyanBazaryab,
                System.Nullable<decimal>>((z => z.MandehMoshtari));
            decimal allMandehFactor = this.dgvMoshtareyanBazaryab.SummaryT<clsViewMoshtareyanBazaryab,
                System.Nullable<decimal>>((z => z.MandehFactor));
            decimal allPos = this.dgvMoshtareyanBazaryab.SummaryT<clsViewMoshtareyanBazaryab,
                System.Nullable<decimal>>((z => z.Pos));
            decimal allChek = this.dgvMoshtareyanBazaryab.SummaryT<clsViewMoshtareyanBazaryab,
                System.Nullable<decimal>>((z => z.Chek));
            decimal allBon = this.dgvMoshtareyanBazaryab.SummaryT<clsViewMoshtareyanBazaryab,
                System.Nullable<decimal>>((z => z.Bon));
            decimal allNaghd = this.dgvMoshtareyanBazaryab.SummaryT<clsViewMoshtareyanBazaryab,
                System.Nullable<decimal>>((z => z.Naghd));
            decimal allMaliyat = this.dgvMoshtareyanBazaryab.SummaryT<clsViewMoshtareyanBazaryab,
                System.Nullable<decimal>>((z => z.Maliyat));
            decimal allTakhfif = this.dgvMoshtareyanBazaryab.SummaryT<clsViewMoshtareyanBazaryab,
                System.Nullable<decimal>>((z => z.Takhfif));
            decimal allMablagFactor = this.dgvMoshtareyanBazaryab.SummaryT<clsViewMoshtareyanBazaryab,
                System.Nullable<decimal>>((z => z.MablagFactor));

            // The date text is today's day name, two spaces, the Shamsi day through ZfillRight at
            // width 2, the month name and the year. The time text is DateTimeToStringWithOutSpace
            // of the current moment through ZfillRight at width 12.
            RPT_MoshtareyanBazaryab objRpt =
                new RPT_MoshtareyanBazaryab(
                    this.lstbndMoshtareyanBazaryab,
                    this.Amin8CurrentUser.CurrentBranch.NameBranch,
                    Amin8Date.GetDayName(Amin8Date.GetDayOfWeek(Amin8Date.Date_Now)) + "  " +
                    Amin8StringDateTime.ZfillRight(Amin8ShamsiDate.Date.Day.ToString(), 2) + " " +
                    Amin8ShamsiDate.GetMonthName(Amin8ShamsiDate.Date.Month) + " " +
                    Amin8ShamsiDate.Date.Year,

                    Amin8StringDateTime.ZfillRight(Amin8Date.DateTimeToStringWithOutSpace(Amin8Date.Date_Now).ToString(), 12),
                    logo,
                    this.Amin8CurrentUser.User_Name,
                    this.typeReport,

                    this.lab1.Text,
                    this.lab2.Text,
                    this.lab3.Text,
                    this.lab4.Text,
                    this.lab5.Text,
                    this.lab6.Text,
                    this.lab7.Text,
                    this.lab8.Text,
                    this.lab9.Text,

                    allMandehMoshtari,
                    allMandehFactor,
                    allPos,
                    allChek,
                    allBon,
                    allNaghd,
                    allMaliyat,
                    allTakhfif,
                    allMablagFactor
                    );

            // Only creating and showing CrystalPrintForm is inside the try. Exceptions while
            // summing or building objRpt reach the caller.
            try
            {
                CrystalPrintForm objCrForm = new CrystalPrintForm(this.Amin8ESetrr, this.Amin8CurrentUser, objRpt, "MoshtareyanBazaryab");
                objCrForm.Show();
            }
            catch (Exception eec)
            {
                // Shows the exception message in a right-aligned, right-to-left box, then resets
                // the cursor to the default.
                DevComponents.DotNetBar.MessageBoxEx.Show(
                    eec.Message, "Microsoft .Net Framework",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1,
                    System.Windows.Forms.MessageBoxOptions.RightAlign | System.Windows.Forms.MessageBoxOptions.RtlReading);
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens a PrintDialog preset with the grid's DocumentDetail. If the user cancels, or the
        /// document or its settings are null, nothing is printed.
        /// </summary>
        private void DoPrintWithOutPreview()
        {
            PrintDialog objPd = new PrintDialog();
            objPd.UseEXDialog = true;
            objPd.Document = this.dgvMoshtareyanBazaryab.Print.DocumentDetail;
            if (objPd.ShowDialog() == DialogResult.OK && objPd.Document != null && objPd.Document.PrinterSettings != null)
            {
                // Forces all pages, whatever range the user picked in the dialog.
                objPd.Document.PrinterSettings.PrintRange = PrintRange.AllPages;
                // The chosen printer and page settings are copied onto the grid's print objects
                // before DirectPrints runs, so the direct print uses what the user picked.
                this.dgvMoshtareyanBazaryab.Print.DocumentDetail.PrinterSettings = objPd.Document.PrinterSettings;
                this.dgvMoshtareyanBazaryab.Print.DocumentDetail.DefaultPageSettings = objPd.Document.DefaultPageSettings;
                this.dgvMoshtareyanBazaryab.Print.PrintDialog.UseEXDialog = objPd.UseEXDialog;
                this.dgvMoshtareyanBazaryab.Print.PrintSettings = objPd.PrinterSettings;
                this.dgvMoshtareyanBazaryab.Print.DirectPrints(objPd.PrinterSettings.PrinterName);
            }
        }
        #endregion

        #region other
        /// <summary>
        /// These thin wrappers forward to grid navigation and selection calls. They are called from
        /// DefineKey's actions and from the button bar.
        /// </summary>
        void DoExit()
        {
            this.Close();
        }
        void DoHome()
        {
            this.dgvMoshtareyanBazaryab.GoHome();
        }
        void DoEnd()
        {
            this.dgvMoshtareyanBazaryab.GoEnd();
        }
        private void DoSort()
        {
            this.dgvMoshtareyanBazaryab.SortControl();
        }
        private void DoSearch()
        {
            this.dgvMoshtareyanBazaryab.RunSearch();
        }
        void DoSelectRow()
        {
            this.dgvMoshtareyanBazaryab.SelectCurrentRow();
        }
        void DoSelectAll()
        {
            this.dgvMoshtareyanBazaryab.SelectAllRow();
        }
        void DoReverseSelect()
        {

            this.dgvMoshtareyanBazaryab.ReverseCurrentRowSelection();
        }
        /// <summary>
        /// The nine actions are positional: select row, select all, reverse selection, search,
        /// sort, setting, exit, setting again, refresh. Amin8SetDataGridViewKeyDown decides what
        /// each slot and the false flag mean, so reordering the actions changes what each slot
        /// runs.
        /// </summary>
        private void DefineKey()
        {
            this.Amin8SetDataGridViewKeyDown(this.dgvMoshtareyanBazaryab, false,
                  new Action(() =>
                  {
                      this.DoSelectRow();
                  }),
                  new Action(() =>
                  {
                      this.DoSelectAll();
                  }),
                  new Action(() =>
                  {
                      this.DoReverseSelect();
                  }),
                  new Action(() =>
                  {
                      this.DoSearch();
                  }),
                  new Action(() =>
                  {
                      this.DoSort();
                  }),
                  new Action(() =>
                  {
                      this.DoSetting();
                  }),
                  new Action(() =>
                  {
                      this.DoExit();
                  }),
                  new Action(() =>
                  {
                      this.DoSetting();
                  }),
                new Action(() => { this.GridRefresh(); })
              );
        }
        #endregion
        #endregion
        
        #region amin8BubbleBar1_ButtonClick
        /// <summary>
        /// Dispatches on the clicked button's Name string, so renaming a button in the designer
        /// sends it to default, which does nothing. Buttons 16, 17, 18 and btn_Print print
        /// directly, 19 and background_print open the preview, and btn_SizeColumn runs DoSort.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            switch (e.Button.Name)
            {
                case "itemBubbleButton16":
                    this.DoPrint(false);
                    break;
                case "itemBubbleButton17":
                    this.DoPrint(false);
                    break;
                case "itemBubbleButton18":
                    this.DoPrint(false);
                    break;
                case "itemBubbleButton19":
                    this.DoPrint(true);
                    break;
                case "btn_Print":
                    this.DoPrint(false);
                    break;
                case "background_print":
                    this.DoPrint(true);
                    break;
                case "btn_SizeColumn":
                    this.DoSort();
                    break;
                case "btn_Refresh":
                    this.GridRefresh();
                    break;
                case "itemBubbleButton2":
                    this.DoExit();
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region Designer
        /// <summary>
        /// Disposes the components container, which holds bubbleBarTab1 and bndMoshtareyanBazaryab,
        /// then lets the base form release the rest.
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
        /// Layout relies on docking, which WinForms applies from the last control in a Controls
        /// collection to the first. In the group panel, lab_search docks at the top first, then
        /// amin8TableLayoutPanel1 below it and amin8TableLayoutPanel2 at the bottom, and the grid
        /// fills what is left. On the form, the bubble bar takes the top and the group panel fills
        /// the rest. The header table has 6 columns and 18 labels, giving 3 rows of caption and
        /// value pairs.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dgvMoshtareyanBazaryab = new NewAmin8DataGridView();
            this.lab_search = new UserControls.UCLabel();
            this.la1 = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.bndMoshtareyanBazaryab = new System.Windows.Forms.BindingSource(this.components);
            this.la3 = new UserControls.UCLabel();
            this.la4 = new UserControls.UCLabel();
            this.la2 = new UserControls.UCLabel();
            this.lab1 = new UserControls.UCLabel();
            this.la8 = new UserControls.UCLabel();
            this.la7 = new UserControls.UCLabel();
            this.la6 = new UserControls.UCLabel();
            this.amin8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.lab2 = new UserControls.UCLabel();
            this.lab3 = new UserControls.UCLabel();
            this.lab4 = new UserControls.UCLabel();
            this.lab5 = new UserControls.UCLabel();
            this.lab6 = new UserControls.UCLabel();
            this.lab7 = new UserControls.UCLabel();
            this.amin8TableLayoutPanel2 = new UserControls.UCTableLayoutPanel();
            this.lab_Tel = new UserControls.UCLabel();
            this.lab_Mobile = new UserControls.UCLabel();
            this.lab_Address = new UserControls.UCLabel();
            this.la5 = new UserControls.UCLabel();
            this.lab8 = new UserControls.UCLabel();
            this.la9 = new UserControls.UCLabel();
            this.lab9 = new UserControls.UCLabel();
            ((System.ComponentModel.ISupportInitialize)(this.bndMoshtareyanBazaryab)).BeginInit();
            this.newAmin8GroupPanel1.SuspendLayout();
            this.amin8TableLayoutPanel1.SuspendLayout();
            this.amin8TableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();

            this.dgvMoshtareyanBazaryab.Name = "dgvMoshtareyanBazaryab";
            this.dgvMoshtareyanBazaryab.Dock = System.Windows.Forms.DockStyle.Fill;

            this.lab_search.Name = "lab_search";
            this.lab_search.Dock = System.Windows.Forms.DockStyle.Top;

            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);

            this.bubbleBarTab1.Name = "bubbleBarTab1";

            this.amin8TableLayoutPanel1.Name = "amin8TableLayoutPanel1";
            this.amin8TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8TableLayoutPanel1.ColumnCount = 6;
            this.amin8TableLayoutPanel1.Height = 75;
            this.amin8TableLayoutPanel1.Controls.Add(this.la1);
            this.amin8TableLayoutPanel1.Controls.Add(this.lab1);
            this.amin8TableLayoutPanel1.Controls.Add(this.la2);
            this.amin8TableLayoutPanel1.Controls.Add(this.lab2);
            this.amin8TableLayoutPanel1.Controls.Add(this.la3);
            this.amin8TableLayoutPanel1.Controls.Add(this.lab3);
            this.amin8TableLayoutPanel1.Controls.Add(this.la4);
            this.amin8TableLayoutPanel1.Controls.Add(this.lab4);
            this.amin8TableLayoutPanel1.Controls.Add(this.la5);
            this.amin8TableLayoutPanel1.Controls.Add(this.lab5);
            this.amin8TableLayoutPanel1.Controls.Add(this.la6);
            this.amin8TableLayoutPanel1.Controls.Add(this.lab6);
            this.amin8TableLayoutPanel1.Controls.Add(this.la7);
            this.amin8TableLayoutPanel1.Controls.Add(this.lab7);
            this.amin8TableLayoutPanel1.Controls.Add(this.la8);
            this.amin8TableLayoutPanel1.Controls.Add(this.lab8);
            this.amin8TableLayoutPanel1.Controls.Add(this.la9);
            this.amin8TableLayoutPanel1.Controls.Add(this.lab9);

            this.amin8TableLayoutPanel2.Name = "amin8TableLayoutPanel2";
            this.amin8TableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.amin8TableLayoutPanel2.Controls.Add(this.lab_Tel);
            this.amin8TableLayoutPanel2.Controls.Add(this.lab_Mobile);
            this.amin8TableLayoutPanel2.Controls.Add(this.lab_Address);

            this.la1.Name = "la1";
            this.la1.Text = "از تاریخ";
            this.la2.Name = "la2";
            this.la2.Text = "تا تاریخ";
            this.la3.Name = "la3";
            this.la3.Text = "کد انبار";
            this.la4.Name = "la4";
            this.la4.Text = "نام انبار";
            this.la5.Name = "la5";
            this.la5.Text = "کد حساب";
            this.la6.Name = "la6";
            this.la6.Text = "نام حساب";
            this.la7.Name = "la7";
            this.la7.Text = "سطوح";
            this.la8.Name = "la8";
            this.la9.Name = "la9";
            this.lab1.Name = "lab1";
            this.lab2.Name = "lab2";
            this.lab3.Name = "lab3";
            this.lab4.Name = "lab4";
            this.lab5.Name = "lab5";
            this.lab6.Name = "lab6";
            this.lab7.Name = "lab7";
            this.lab8.Name = "lab8";
            this.lab9.Name = "lab9";
            this.lab_Tel.Name = "lab_Tel";
            this.lab_Mobile.Name = "lab_Mobile";
            this.lab_Address.Name = "lab_Address";

            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            this.newAmin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newAmin8GroupPanel1.Controls.Add(this.dgvMoshtareyanBazaryab);
            this.newAmin8GroupPanel1.Controls.Add(this.amin8TableLayoutPanel2);
            this.newAmin8GroupPanel1.Controls.Add(this.amin8TableLayoutPanel1);
            this.newAmin8GroupPanel1.Controls.Add(this.lab_search);

            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "Browse_MoshtareyanBazaryab";
            this.Load += new System.EventHandler(this.Browse_MoshtareyanBazaryab_Load);
            this.Shown += new System.EventHandler(this.Browse_MoshtareyanBazaryab_Shown);

            ((System.ComponentModel.ISupportInitialize)(this.bndMoshtareyanBazaryab)).EndInit();
            this.amin8TableLayoutPanel2.ResumeLayout(false);
            this.amin8TableLayoutPanel1.ResumeLayout(false);
            this.newAmin8GroupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
