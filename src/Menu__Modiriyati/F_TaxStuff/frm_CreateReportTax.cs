/*
 * A dialog that lists invoice headers in one grid and the lines of the current header in a second
 * grid, lets the user filter, search, select and open them, and on confirm turns the selected
 * headers and their lines into formatted items for the tax system. The constructor stores the date
 * range, account and invoice lists it is given, then sets the server type, pattern and description
 * choices by checking radio buttons and check boxes. Those three properties have no backing
 * fields, so every read goes back to the controls. Load builds the grids and reads the headers.
 * Moving through the header grid sets vH and reloads the lines, and vH also drives the line filter
 * and the invoice viewer. btnSave_Click reads the Selected flags, builds and passes on the items,
 * calls DoCreateFileJson, and then either keeps the screen open with a warning or closes it and
 * shows the collected messages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Diagnostics;

using System.Linq.Expressions;

using System.Windows.Forms;

using System.IO;


using Elsanex.Classes;

using DataBaseControlers;
using DataBaseControlers.Class;

using Utilities.Amin8Resources;
using Utilities;

using Excel = Microsoft.Office.Interop.Excel;

using Elsanex;
using Elsanex.Properties;
using DataBaseControlers.Class.F_TaxStuff;

namespace Elsanex.Menu__Modiriyati.F_TaxStuff
{
    public partial class frm_CreateReportTax : Elsanex.Amin8Form
    {
        #region Defintion - تعریفات
        clsShowMessage objShowMessage;
        /// <summary>
        /// Each print method replaces this with a fresh instance before it starts Excel.
        /// </summary>
        Utilities.ClsUTExcel objUTExcel = new Utilities.ClsUTExcel();
        List<clsViewReportTax> ListTaxStuff;
        /// <summary>
        /// Header rows behind DGViewHeader, read through dsHeader.Current. btnSave_Click reads
        /// their Selected and CBadTry values, and DoSearch installs the filterMethod that narrows
        /// them.
        /// </summary>
        Amin8BindingList<ViewHeadreSendInvoiceToGovTax> AListHeader;
        /// <summary>
        /// Line rows. DoSearch sets their filterMethod to filterMethodBody, so only lines whose
        /// id_Lng matches the current header vH pass.
        /// </summary>
        Amin8BindingList<ViewBodySendInvoiceToGovTax> AListBody;
        /// <summary>
        /// Starts empty so btnSave_Click has a list before any body is loaded.
        /// fetchBody replaces it with the lines of the current header only.
        /// </summary>
        List<ViewBodySendInvoiceToGovTax> ListBodyDto = new List<ViewBodySendInvoiceToGovTax>();

        /// <summary>
        /// Header under the grid cursor, set by CurrentCellChanged. filterMethodBody and
        /// DoShowFactor read it when they run, so both follow the latest row, and both fail while
        /// it is still null.
        /// </summary>
        ViewHeadreSendInvoiceToGovTax vH;
        ViewBodySendInvoiceToGovTax vB;
        /// <summary>
        /// Passed to getListTpFormat when the selected headers are formatted in btnSave_Click.
        /// </summary>
        public string FileName { get; set; }
        #region AnotherConstant - ثوابت متفرقه

        /// <summary>
        /// Date bounds for the search filter. In DoSearch the text "MinValue" means no bound on
        /// that side, and when both bounds are null DoSearch colours the header grid a second time.
        /// </summary>
        string AzTarikh;
        string TaTarikh;
        /// <summary>
        /// Invoice list searched by DoShowFactor; a header is matched to an entry when the entry's
        /// ID, as text, equals the header's FactorID.
        /// </summary>
        List<ViewFactorAmaliat> ListViewFactorAmaliat;
        List<decimal> ListTitilCodeTax;
        decimal CodeHesab = 0;
        string NameHesab;
        bool WithSendSuccess = false;

        /// <summary>
        /// Reads and writes the radio buttons directly. OldServer is RBtn_Inty_1 and NewServer is
        /// RBtn_Inty_1_inp_2, so the value changes whenever the user picks a different button.
        /// </summary>
        public EnGovTaxType EGovTaxType
        {
            get { return GetEGovTaxType(); }
            set { SetEGovTaxType(value); }
        }

        /// <summary>
        /// Backed only by RBtn_Inty_3 (FullPattern) and RBtn_Inty_1_inp_1 (FetchPattern). If
        /// neither is checked, the getter returns Empty.
        /// </summary>
        public EnGovTaxPattern EGovTaxPattern
        {
            get { return GetEGovTaxPattern(); }
            set { SetEGovTaxPattern(value); }
        }
        /// <summary>
        /// Mirrors ChBoxSendDescription as 1 for checked and 0 for clear; the setter leaves the box
        /// as it is for any other number.
        /// </summary>
        public int EGovTaxSendDescription
        {
            get { return GetEGovTaxSendDescription(); }
            set { SetEGovTaxSendDescription(value); }
        }

        /// <summary>
        /// Read-only view of CurrentGovTaxSubject, which the constructor sets from its argument.
        /// btnSave_Click chooses its submission path from this value.
        /// </summary>
        public EnGovTaxSubject EGovTaxSubject
        {
            get { return GetEnGovTaxSubject(); }
        }
        /// <summary>
        /// Two slots filled by the constructor: index 0 holds the height of the button row and
        /// index 1 the height of the date and options panel, as InitializeComponent left them.
        /// </summary>
        public List<int> ListGovTaxSubject { get; set; }
        public EnGovTaxFactorState EGovTaxFactorStateFilter { get; set; }
        public EnGovTaxSubject CurrentGovTaxSubject { get; set; }

        /// <summary>
        /// True while ChBoxCustomDateTime is checked. SetDefualt checks that box and disables it,
        /// so after that call this stays true.
        /// </summary>
        public bool CustomDateTime
        {
            get { return ChBoxCustomDateTime.Checked; }
        }

        /// <summary>
        /// Raw text of the date box, passed through without conversion, unlike InsrDate below.
        /// </summary>
        public string DateChoice
        {
            get { return this.TxtDateChoice.Text; }
            set { this.TxtDateChoice.Text = value; }
        }
        public string TimeChoice
        {
            get { return this.TxtTimeChoice.Text; }
            set { this.TxtTimeChoice.Text = value; }
        }

        /// <summary>
        /// Has only two states: HasInsr while ChBoxInsr is checked, NotInsr otherwise.
        /// </summary>
        public EnGovTaxInsr EGovTaxInsr
        {
            get
            {
                if (this.ChBoxInsr.Checked)
                    return EnGovTaxInsr.HasInsr;
                else
                    return EnGovTaxInsr.NotInsr;
            }
        }

        string InsrDate
        {
            get
            {
                // Parses the box text with the one-argument DateConvertor and returns its
                // DateTypeString form.
                Utilities.NumberToString.DateConvertor DateTimeConvertor = new Utilities.NumberToString.DateConvertor(this.TxtInsrDate.Text);
                return DateTimeConvertor.DateTypeString;
            }
            set
            {
                // Parses the given value as input text and shows it in the box in its Shamsi form.
                Utilities.NumberToString.DateConvertor DateTimeConvertor = new Utilities.NumberToString.DateConvertor(value, Utilities.NumberToString.EnDateType.InputString);
                this.TxtInsrDate.Text = DateTimeConvertor.ShamsiDateTimeType;
            }
        }
        string InsrTime
        {
            get
            {
                // Unlike the date getter, this passes EnDateType.InputString explicitly and
                // returns only the time part, TimeTypeString.
                Utilities.NumberToString.DateConvertor DateTimeConvertor = new Utilities.NumberToString.DateConvertor(this.TxtInsrTime.Text, Utilities.NumberToString.EnDateType.InputString);
                return DateTimeConvertor.TimeTypeString;
            }
            set
            {
                Utilities.NumberToString.DateConvertor DateTimeConvertor = new Utilities.NumberToString.DateConvertor(value, Utilities.NumberToString.EnDateType.InputString);
                this.TxtInsrTime.Text = DateTimeConvertor.ShamsiDateTimeType;
            }
        }
        #endregion

        Utilities.ClsColumnProperties ColPro__MyID;


        /// <summary>
        /// Messages collected during a save. btnSave_Click hands this list to the tax message
        /// dialog after the screen closes.
        /// </summary>
        List<viewMessage> ListValidateMessage =
            new List<viewMessage>();

        #endregion

        #region Contructor - سازنده

        /// <summary>
        /// Stores the caller's report settings and presets the tax choices. The radio-button
        /// handlers are already wired by InitializeComponent, so the setters below raise
        /// CheckedChanged events before Load has run.
        /// </summary>
        public frm_CreateReportTax(
                Utilities.EnSetrr ESetrr,
                DataBaseControlers.user CurrentUsers,
                Utilities.EnGovTaxSubject EGovTaxSubject,
                string AzTarikh,
                string TaTarikh,
                decimal CodeHesab,
                string NameHesab,
                List<ViewFactorAmaliat> ListViewFactorAmaliat,
                List<decimal> ListTitilCodeTax
                , bool WithSendSuccess
            )
            : base(ESetrr, CurrentUsers)
        {
            // Must come first: every setter below works on radio buttons and check boxes that
            // InitializeComponent creates.
            InitializeComponent();

            this.AzTarikh                   = AzTarikh;
            this.TaTarikh                   = TaTarikh;
            this.CodeHesab                  = CodeHesab;
            this.NameHesab                  = NameHesab;
            this.ListViewFactorAmaliat      = ListViewFactorAmaliat;
            this.ListTitilCodeTax           = ListTitilCodeTax;
            this.WithSendSuccess            = WithSendSuccess;
            objShowMessage = new clsShowMessage();

            #region EGov-Taxx - بخش های از پیش تعیین شده
            // Set before any other step reads EGovTaxSubject, because that property just returns
            // this field.
            this.CurrentGovTaxSubject = EGovTaxSubject;
            // Checks RBtn_Inty_1_inp_2 and runs Evaluate, which clears and disables RBtn_Inty_1
            // and RBtn_Inty_3 for the new server.
            this.EGovTaxType = EnGovTaxType.NewServer;
            SetEGovTaxType(EnGovTaxType.NewServer);
            // Checks RBtn_Inty_1_inp_1. It shares ucTableLayoutPanel3 with RBtn_Inty_1_inp_2, so
            // the button checked by the type setter is cleared again here.
            this.EGovTaxPattern = EnGovTaxPattern.FetchPattern;
            this.EGovTaxSendDescription = 0;
            SetEGovTaxSendDescription(0);
            #endregion

            // Hides the panel holding RBtn_Inty_1, RBtn_Inty_2 and RBtn_Inty_3, and the panel
            // holding the RBtn_Inty_2_inp buttons. Code still sets and reads them, but the user
            // cannot click them.
            this.ucTableLayoutPanel1.Visible = false;
            this.ucTableLayoutPanel4.Visible = false;

            // Starts with two zero slots so the index assignments below have places to write to.
            ListGovTaxSubject = new List<int> { 0, 0 };
            ListGovTaxSubject[0] = this.tableLayoutPanel1.Height;
            ListGovTaxSubject[1] = this.ucTableLayoutPanel5.Height;
        }
        #endregion



        #region Events - رویداد ها




        /// <summary>
        /// Load - بارگذاری
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frm_SetTaxStuffIDForCodeCala_Load(object sender, EventArgs e)
        {
            // Order matters: the grid columns and key bindings are set up before fetch(true) reads
            // the headers, and DefineKey registers its keys on the grid after it is filled.
            try
            {
                SetGrid();
                SetKey_dataGridView();
                fetch(true);
                DefineKey();

                // Runs after fetch(true), so if this changes the checked filter,
                // RBtn_Inty_1_inp_CheckedChanged reacts to it with the list already in place.
                RBtn_Inty_1_inp_1.Checked = true;
                RBtn_Inty_2_inp_1.Checked = true;
            }
            catch (Exception ex)
            {
                // Any failure during set-up is reported through ProcessException, and the form
                // stays open.
                ExceptionMethods.ProcessException(this, ex, connection.lang);
            }
        }

        private void frm_SetTaxStuffIDForCodeCala_Shown(object sender, EventArgs e)
        {
            // Gives the header grid the focus so the navigation and selection keys act on it from
            // the start.
            this.ActiveControl = this.DGViewHeader;
            DGViewHeader.Select();
        }
        /// <summary>
        /// keys - کلید ها
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frm_SetTaxStuffIDForCodeCala_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyPreview is on, so the form sees each key before the grid does. The key code
                // is mapped to a grid action, and any action without a case here does nothing.
                switch (connection.KeysGridMaster[e.KeyCode])
                {
                    case EnKeysGridMaster.ShowSearch:
                        ShowSearch();
                        break;

                    case EnKeysGridMaster.SortAndSearch:
                        DoSearch();
                        break;

                    case EnKeysGridMaster.SortAndSearch2:
                        // Sorts first, so the search that follows runs against the new order.
                        DoSort();
                        DoSearch();
                        break;

                    case EnKeysGridMaster.Print:
                        DoPrint(false);
                        break;

                    case EnKeysGridMaster.PrintWithPreview:
                        DoPrint(true);
                        break;

                    case EnKeysGridMaster.Next:
                        DoNext();
                        break;

                    case EnKeysGridMaster.Exit:
                        DButClose();
                        break;

                    case EnKeysGridMaster.End:
                        DoEnd();
                        break;

                    case EnKeysGridMaster.Home:
                        DoHome();
                        break;

                    case EnKeysGridMaster.SelectRow:
                        DoSelectRow();
                        break;

                    case EnKeysGridMaster.SelectAll:
                        DoSelectAll();
                        break;

                    case EnKeysGridMaster.ReverseSelect:
                        DoReverseSelect();
                        break;

                    // Opens the invoice of the current header in read-only form; see DoShowFactor.
                    case EnKeysGridMaster.AddNew:
                        DoShowFactor();
                        break;

                }
            }
            catch (Exception ex)
            {
                ExceptionMethods.ProcessException(this, ex, connection.lang);
            }
        }


        #region خروجی 1039
        private void RBtn_Inty_1_CheckedChanged_1(object sender, EventArgs e)
        {
            try
            {
                // Wired only to the four filters RBtn_Inty_1_inp_4 to inp_7. When one of them
                // becomes checked while RBtn_Inty_2 is checked, the choice moves to
                // RBtn_Inty_2_inp_3.
                if (this.RBtn_Inty_1_inp_4.Checked)
                {
                    switch (this.RBtn_Inty_2.Checked)
                    {
                        case true:
                            this.RBtn_Inty_2_inp_3.Checked = true;
                            break;
                        case false:
                            break;
                    }
                }
                this.RBtn_Inty_2.Enabled = !this.RBtn_Inty_1_inp_4.Checked;
                this.RBtn_Inty_2_inp_3.Enabled = !this.RBtn_Inty_1_inp_4.Checked;

                if (this.RBtn_Inty_1_inp_5.Checked)
                {
                    switch (this.RBtn_Inty_2.Checked)
                    {
                        case true:
                            this.RBtn_Inty_2_inp_3.Checked = true;
                            break;
                        case false:
                            break;
                    }
                }
                this.RBtn_Inty_2.Enabled = !this.RBtn_Inty_1_inp_5.Checked;
                this.RBtn_Inty_2_inp_3.Enabled = !this.RBtn_Inty_1_inp_5.Checked;

                if (this.RBtn_Inty_1_inp_6.Checked)
                {
                    switch (this.RBtn_Inty_2.Checked)
                    {
                        case true:
                            this.RBtn_Inty_2_inp_3.Checked = true;
                            break;
                        case false:
                            break;
                    }
                }
                this.RBtn_Inty_2.Enabled = !this.RBtn_Inty_1_inp_6.Checked;
                this.RBtn_Inty_2_inp_3.Enabled = !this.RBtn_Inty_1_inp_6.Checked;

                if (this.RBtn_Inty_1_inp_7.Checked)
                {
                    switch (this.RBtn_Inty_2.Checked)
                    {
                        case true:
                            this.RBtn_Inty_2_inp_3.Checked = true;
                            break;
                        case false:
                            break;
                    }
                }
                this.RBtn_Inty_2.Enabled = !this.RBtn_Inty_1_inp_7.Checked;
                this.RBtn_Inty_2_inp_3.Enabled = !this.RBtn_Inty_1_inp_7.Checked;

                if (this.RBtn_Inty_2_inp_3.Checked)
                    this.RBtn_Inty_2_inp_3.Checked = false;
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>A filter chosen shows the list again under it (once the list was first read).</summary>
        private void RBtn_Inty_1_inp_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires for the button being cleared as well as the one being checked,
            // so testing Checked limits this to one fetch per switch. The null test skips the
            // events raised by the constructor's setters before Load first reads the list.
            if (((RadioButton)sender).Checked && AListHeader != null)
                fetch(false);
        }
        #endregion

        #region خروج
        /// <summary>
        /// خروج
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BtnExit_Click(object sender, EventArgs e)
        {
            try
            {
                // Callers that opened the dialog with ShowDialog see Cancel as the result.
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                // DoExit asks the user to confirm; the form closes only on OK.
                DoExit();
            }
            catch (Exception ex)
            {
                ExceptionMethods.ProcessException(this, ex, connection.lang);
            }
        }
        #endregion

        #region تایید
        /// <summary>
        /// تایید
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
                // views is a deferred query. package, getListTpFormat and the two ToList calls
                // below each enumerate it again against the current Selected flags and
                // the header's lines. It pairs every selected header with each of its body lines
                // whose id_Lng equals the header ID read as a decimal, so a header with three
                // matching lines yields three rows and a header with none yields nothing.
                // Convert.ToDecimal throws on a non-numeric ID.
                var views = (
                    from z in AListHeader.Where(z => z.Selected).ToList()
                    from w in GetItemBodyDto(z.ID)
                    .Where(w => Convert.ToDecimal(z.ID) == w.id_Lng)
                    .ToList()
                        select
                            new
                            {
                                ID = z.ID,
                                Stf = z.Stf,
                                LName = z.LName,
                                FNum = z.FNum,
                                Tas = z.Tas,
                                Soor = z.Soor,
                                CurrentDate = z.CurrentDate,
                                CurrentTime = z.CurrentTime

                                , IDD = w.ID
                                , Cost = w.Cost
                                , Off = w.Off

                                , Ins = w.Ins
                                , InsType = w.InsType
                                , OInsType = w.OInsType
                                , SModTyp = w.SModTyp
                                , SModID = w.SModID
                                , CusN = w.CusN
                                , CusID = w.CusID
                                , CusR = w.CusR
                                , CenTyp = w.CenTyp
                                , CenID = w.CenID
                                , AccTyp = w.AccTyp
                                , AccID = w.AccID
                                , PriceNoVAT = w.PriceNoVAT
                                , PriceVAT = w.PriceVAT
                                , PriceTotal = w.PriceTotal
                                , Quantity = w.Quantity
                                , CntRelID = w.CntRelID
                                , CFormNum = w.CFormNum
                                , CFormDate = w.CFormDate
                                , CFormName = w.CFormName
                                , CstNo = w.CstNo

                                , Max = w.Max
                                , NegLmt = w.NegLmt
                                , PosLmt = w.PosLmt

                                , CodCtrl = w.CodCtrl
                                , GovtTraceNumber = w.GovtTraceNumber
                                , GovtNotificationId = w.GovtNotificationId
                                , CBadTry = w.CBadTry
                            });
                // Groups the selected headers with the rows of views. Since views is deferred,
                // this enumerates it once more.
                var take = package(AListHeader.Where(z => z.Selected).ToList(), views);
                // Builds the items to submit from the flattened rows and the package. An empty
                // result ends the save at the check below, and no file or dialog follows.
                List<clsClass> list = getListTpFormat(views.ToList<object>(), take, FileName);
                // A copy of ListBodyDto taken at this moment, so a reload of the lines during the
                // steps below cannot change what is passed on.
                List<ViewBodySendInvoiceToGovTax> viewsView = new List<ViewBodySendInvoiceToGovTax>();
                viewsView.AddRange(ListBodyDto);
                if (list.Count == 0) return;
                // Invoices being sent take the parent-id step and the newer formatting call. Any
                // other subject has its ids submitted directly through DoSubmitReturnIDTaxBill.
                if (EGovTaxSubject == EnGovTaxSubject.SendFactor)
                {
                    DoSetTaxBillParentID();
                    #region بخش جدید
                    getListTpFormat_Begin(list, views.ToList<object>(), viewsView, EGovTaxSubject, take, FileName);
                    #endregion
                }
                else
                {
                    Classes.GeneralMethods.GeneralMethods.DoSubmitReturnIDTaxBill<AClassID>(list);
                }
                // Two counters starting at zero. DoCreateFileJson receives them, and the message
                // dialog later shows them.
                List<int> ListCalaResult = new List<int> {0, 0};
                DoCreateFileJson(list, ListCalaResult: ListCalaResult);
                this.DGViewHeader.Refresh();
                // A header with three or more failed tries (CBadTry) keeps the screen open. The
                // warning goes into ListValidateMessage, and the method returns before DoExit, so
                // the user can see the rows that failed.
                if (this.AListHeader.Count(z => z != null && z.CBadTry >= 3) > 0)
                {
                    this.Cursor = Cursors.Arrow;
                    string Warning = "برخی از فاکتورها دارای مشکل بوده اند که این مشکل در ستون خطا های قبل قابل مشاهده می باشد";
                    this.AddViewMessage(Warning);
                    return;
                };
                // If the user answers Cancel in DoExit's prompt, the form stays open, but the
                // steps below still run.
                this.DoExit();
                // For a return on any server other than the new one, the list goes through
                // DoSubmitReturnIDTaxBill at this point. Every other case shows the message dialog
                // and then calls CreateFileJsonByFetch.
                if (EGovTaxSubject == EnGovTaxSubject.ReturnFactor && EGovTaxType != EnGovTaxType.NewServer)
                {
                    Classes.GeneralMethods.GeneralMethods.DoSubmitReturnIDTaxBill<AClassID>(list);
                }
                else
                {
                    Crm.frm_ShowMessageForTax ftax = (Crm.frm_ShowMessageForTax)GetTaxStuffGMethod.CallShowMessageForTax(this.ESetrr, this.CurrentUsers, null);
                    ftax.ListViewMessage_1 = ListValidateMessage;
                    ftax.ListCalaResult = ListCalaResult;
                    ftax.ShowDialog(IsDisposed ? null : this); // a screen closed by DoExit owns it no more
                    CreateFileJsonByFetch();
                }
        }

        /// <summary>
        /// Joins the chosen date and time boxes through DateConvertor and returns the combined
        /// StringType text. Both boxes are read as input text.
        /// </summary>
        private string GetCustomDateTime()
        {
            Utilities.NumberToString.DateConvertor DateTimeConvertor = new Utilities.NumberToString.DateConvertor(
                this.TxtDateChoice.Text
                , this.TxtTimeChoice.Text
                , Utilities.NumberToString.EnDateType.InputString
                );
            return DateTimeConvertor.StringType;
        }

        /// <summary>
        /// Same as GetCustomDateTime, but reads the two insurance date and time boxes.
        /// </summary>
        private string GetInsrDateTime()
        {
            Utilities.NumberToString.DateConvertor DateTimeConvertor = new Utilities.NumberToString.DateConvertor(
                this.TxtInsrDate.Text
                , this.TxtInsrTime.Text
                , Utilities.NumberToString.EnDateType.InputString
                );
            return DateTimeConvertor.StringType;
        }
        #endregion
        #endregion

        #region Methods - متد ها

        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            try
            {
                // Dispatches on the bubble-bar button name. A name with no case here is ignored.
                switch (e.Button.Name)
                {
                    case "Sort1":
                        DoSort();
                        DoSearch();
                        break;

                    case "Print1":
                        // Runs both print paths in turn: first the one that saves and opens a
                        // file, then the one that leaves Excel open for the user.
                        DoPrintWithOutPreview();
                        DoPrintWithPreview();
                        break;
                }
            }
            catch (Exception ex)
            {
                ExceptionMethods.ProcessException(this, ex, connection.lang);
            }
        }

        /// <summary>
        /// تعریف متد فیلتر
        /// </summary>
        /// <param name="propertyName">نام فیلد مورد نظر</param>
        /// <param name="filterString">متن فیلتر</param>
        /// <param name="filterOperand">عملگر</param>
        /// <returns></returns>
        public System.Linq.Expressions.Expression<Func<ViewHeadreSendInvoiceToGovTax, bool>>
            filterMethodHeader(string propertyName, string filterString, FilterOperand filterOperand)
        {
            // Builds a predicate that finds the named property by reflection each time it is
            // evaluated. A null value fails the test, and an unknown name makes GetProperty return
            // null, so evaluation throws. Matching ignores case: with StartWith and filter "ab", a
            // value "Abc" lowers to "abc" and passes. Any operand not listed falls through to
            // plain equality.
            return
                t =>
                    (object)typeof(ViewHeadreSendInvoiceToGovTax).GetProperty(propertyName).GetValue(t, null) != null
                    &&
                    (
                    (filterOperand == FilterOperand.StartWith) ? typeof(ViewHeadreSendInvoiceToGovTax).GetProperty(propertyName).GetValue(t, null).ToString().ToLower().StartsWith(filterString.ToLower())
                        : (filterOperand == FilterOperand.EndWith) ? typeof(ViewHeadreSendInvoiceToGovTax).GetProperty(propertyName).GetValue(t, null).ToString().ToLower().EndsWith(filterString.ToLower())
                        : (filterOperand == FilterOperand.Contains) ? typeof(ViewHeadreSendInvoiceToGovTax).GetProperty(propertyName).GetValue(t, null).ToString().ToLower().Contains(filterString.ToLower())
                        : (filterOperand == FilterOperand.DoesNotContain) ? !typeof(ViewHeadreSendInvoiceToGovTax).GetProperty(propertyName).GetValue(t, null).ToString().ToLower().Contains(filterString.ToLower())
                        : (filterOperand == FilterOperand.NotEqual) ? !(typeof(ViewHeadreSendInvoiceToGovTax).GetProperty(propertyName).GetValue(t, null).ToString().ToLower() == filterString.ToLower())
                        : (typeof(ViewHeadreSendInvoiceToGovTax).GetProperty(propertyName).GetValue(t, null).ToString().ToLower() == filterString.ToLower())
                    );
        }

        /// <summary>
        /// Applies only to lines of the current header: id_Lng must equal vH.ID read as a decimal,
        /// so vH must be set and hold a numeric ID. There is no null test on the property value
        /// here, so every line it is tried on needs a non-null value.
        /// </summary>
        public System.Linq.Expressions.Expression<Func<ViewBodySendInvoiceToGovTax, bool>>
            filterMethodBody(string propertyName, string filterString, FilterOperand filterOperand)
        {
            return
                t =>
                (
                    t.id_Lng == Convert.ToDecimal(this.vH.ID)
                    &&
                    (
                    (filterOperand == FilterOperand.StartWith) ? typeof(ViewBodySendInvoiceToGovTax).GetProperty(propertyName).GetValue(t, null).ToString().ToLower().StartsWith(filterString.ToLower())
                        : (filterOperand == FilterOperand.EndWith) ? typeof(ViewBodySendInvoiceToGovTax).GetProperty(propertyName).GetValue(t, null).ToString().ToLower().EndsWith(filterString.ToLower())
                        : (filterOperand == FilterOperand.Contains) ? typeof(ViewBodySendInvoiceToGovTax).GetProperty(propertyName).GetValue(t, null).ToString().ToLower().Contains(filterString.ToLower())
                        : (filterOperand == FilterOperand.DoesNotContain) ? !typeof(ViewBodySendInvoiceToGovTax).GetProperty(propertyName).GetValue(t, null).ToString().ToLower().Contains(filterString.ToLower())
                        : (filterOperand == FilterOperand.NotEqual) ? !(typeof(ViewBodySendInvoiceToGovTax).GetProperty(propertyName).GetValue(t, null).ToString().ToLower() == filterString.ToLower())
                        : (typeof(ViewBodySendInvoiceToGovTax).GetProperty(propertyName).GetValue(t, null).ToString().ToLower() == filterString.ToLower())
                    )
                );
        }
        #endregion

        #region Sub Methods - متد های فرعی

        /// <summary>
        /// اعتبارسجی
        /// </summary>
        private void Evaluate()
        {
            // Locks the choices that do not apply to the chosen server. Old server: the four
            // filters inp_4 to inp_7 and RBtn_Inty_3 are cleared and disabled, along with
            // RBtn_Inty_1. New server: RBtn_Inty_1 and RBtn_Inty_3 are cleared and disabled. Any
            // other value leaves the controls unchanged.
            switch (this.EGovTaxType)
            {
                case EnGovTaxType.OldServer:
                    this.RBtn_Inty_1_inp_4.Checked = false;
                    this.RBtn_Inty_1_inp_5.Checked = false;
                    this.RBtn_Inty_1_inp_6.Checked = false;
                    this.RBtn_Inty_1_inp_7.Checked = false;

                    this.RBtn_Inty_1.Enabled = false;

                    this.RBtn_Inty_1_inp_4.Enabled = false;
                    this.RBtn_Inty_1_inp_5.Enabled = false;
                    this.RBtn_Inty_1_inp_6.Enabled = false;
                    this.RBtn_Inty_1_inp_7.Enabled = false;

                    this.RBtn_Inty_3.Checked = false;
                    this.RBtn_Inty_3.Enabled = false;
                    break;

                case EnGovTaxType.NewServer:
                    this.RBtn_Inty_1.Checked = false;

                    this.RBtn_Inty_1.Enabled = false;

                    this.RBtn_Inty_3.Checked = false;
                    this.RBtn_Inty_3.Enabled = false;
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// مقدار دهی اولیه به کنترل ها
        /// </summary>
        private void SetDefualt()
        {
            // Puts the options panel into its starting state: the send-description box is hidden
            // and off, the custom date is forced on, and the not-sent filter is checked.
            try
            {
                #region ChBox
                this.ChBoxSendDescription.Checked = false;
                this.ChBoxSendDescription.Visible = false;
                this.ChBoxSendDescription.Enabled = false;
                #endregion

                this.ChBoxCustomDateTime.Checked = true;
                this.ChBoxCustomDateTime.Enabled = false;

                #region DateTime-Now
                // Fills in the current date and time only when the date box is empty, so a date
                // typed earlier is kept.
                if (string.IsNullOrWhiteSpace(this.TxtDateChoice.Text))
                {
                    Utilities.NumberToString.DateConvertor DateTimeConvertor = new Utilities.NumberToString.DateConvertor();
                    this.TxtDateChoice.Text = DateTimeConvertor.ShamsiStringOnly;
                    this.TxtTimeChoice.Text = DateTimeConvertor.LongTimeString;
                }
                #endregion
                #region Choice way
                // Checking this filter also raises its CheckedChanged, which refetches the list if
                // it has already been read.
                this.RBtn_Inty_1_inp_2.Checked = true;

                // The getter tests RBtn_Inty_1 before RBtn_Inty_1_inp_2, so OldServer still wins
                // here when RBtn_Inty_1 is checked.
                if (this.EGovTaxType == EnGovTaxType.OldServer)
                  this.RBtn_Inty_3.Checked = true;

                this.RBtn_Inty_1.Visible = false;
                #endregion
            }
            catch (Exception ex)
            {
                ExceptionMethods.ProcessException(this, ex, connection.lang);
            }
            finally
            {
                // Runs even after an error, so the cursor is never left in a busy state.
                Cursor = Cursors.Arrow;
            }
        }


        /// <summary>
        /// سلول انتخاب شده در گرید
        /// </summary>
        private void CurrentCellChanged()
        {
            // With no headers, nothing is read. Otherwise the current row becomes vH and its lines
            // are loaded.
            if (this.AListHeader.Count == 0) return;
            vH = ((ViewHeadreSendInvoiceToGovTax)dsHeader.Current);

            // dsHeader.Current can be null, for example while the binding has no position. In that
            // case vH is left null and no lines are loaded.
            if (vH == null) return;

            fetchBody(vH.ID);
        }





        /// <summary>
        /// جستجو در گرید
        /// </summary>
        private void DoSearch()
        {
            try
            {
                #region وضعیت های ثبت اطلاعات
                // The line grid is always recoloured; the header grid only when it has rows.
                BackgroundColorGrid(this.DGViewBody);
                if (this.AListHeader.Count > 0)
                    BackgroundColorGrid(this.DGViewHeader, 0, 1);
                #endregion

                #region FilterMethodHeader
                // Starts from the generic reflection filter. The branches below replace it only
                // when the search text parses as a date or a number.
                AListHeader.filterMethod = filterMethodHeader;

                if (!string.IsNullOrWhiteSpace(SearchString))
                {
                    // Only a DateTime column gets special handling. Columns of every other data
                    // type go to the numeric branch.
                    switch (ColSearch.DataType)
                    {
                        case "System.DateTime":
                            if (SearchString.ToColDateTime() != DateTime.MinValue)
                            {
                                string filterString = SearchString;
                                // The filter ignores its three arguments and uses ColSearch and
                                // the captured text. A row passes when its CurrentDate lies within
                                // AzTarikh and TaTarikh (each side open when it reads "MinValue")
                                // and the column's date text starts with the search text.
                                AListHeader.filterMethod = (p, f, o) =>

                                    t =>
                                        (object)typeof(ViewHeadreSendInvoiceToGovTax).GetProperty(ColSearch.FieldName).GetValue(t, null) != null
                                        &&
                                        (
                                            AzTarikh != "MinValue" ? Convert.ToDateTime(t.CurrentDate) >= Convert.ToDateTime(AzTarikh) : true
                                        )
                                        &&
                                        (
                                            TaTarikh != "MinValue" ? Convert.ToDateTime(t.CurrentDate) <= Convert.ToDateTime(TaTarikh) : true
                                        )
                                        &&
                                        (
                                            typeof(ViewHeadreSendInvoiceToGovTax).GetProperty(ColSearch.FieldName).GetValue(t, null).StDateTime().ToLower().StartsWith(filterString.ToLower())
                                        );
                            }
                            else
                                AListHeader.filterMethod = filterMethodHeader;
                            break;

                            default:
                                if (Utilities.Converting.IUDataConvert.ToDouble(SearchString) == Utilities.Converting.IUDataConvert.MinValue)
                                {
                                    AListHeader.filterMethod = filterMethodHeader;
                                }
                                else
                                {
                                    decimal filterDecimal = Utilities.Converting.IUDataConvert.ToDecimal(SearchString);
                                    // A row passes when the column's decimal or integer text
                                    // starts with the number's own text. For a search of 12, a
                                    // value whose text begins with "12", such as 120, passes.
                                    AListHeader.filterMethod = (p, f, o) =>
                                        t =>
                                            (object)typeof(ViewHeadreSendInvoiceToGovTax).GetProperty(ColSearch.FieldName).GetValue(t, null) != null
                                            &&
                                            (
                                                typeof(ViewHeadreSendInvoiceToGovTax).GetProperty(ColSearch.FieldName).GetValue(t, null).StDecimal().ToLower().StartsWith(filterDecimal.ToString().ToLower())
                                                ||
                                                typeof(ViewHeadreSendInvoiceToGovTax).GetProperty(ColSearch.FieldName).GetValue(t, null).StInt().ToLower().StartsWith(filterDecimal.ToString().ToLower())
                                            );
                                }
                                break;
                    }
                }
                #endregion

                #region FilterMethodBody
                AListBody.filterMethod = filterMethodBody;
                #endregion

                // The current row is read right after MoveFirst. With no rows, Current is null,
                // the indexer call throws, and the catch below reports it.
                dsHeader.MoveFirst();

                string scurrentCellValue = ((ViewHeadreSendInvoiceToGovTax)dsHeader.Current)[SortStringFinal];

                if (Utilities.Converting.IUDataConvert.ToDouble(scurrentCellValue) == Utilities.Converting.IUDataConvert.MinValue)
                    scurrentCellValue = ((ViewHeadreSendInvoiceToGovTax)dsHeader.Current)[SortStringFinal].ToString();

                // When the first row has no value in the sort column, a Down key is sent for an
                // ascending order and an End key for a descending one. SendKeys queues these keys
                // to the focused control.
                if (scurrentCellValue == null && Ascending)
                    System.Windows.Forms.SendKeys.Send("{Down}");

                if (DGViewHeader.CurrentColumn != null)
                    DGViewHeader.CurrentColumnIndex = DGViewHeader.CurrentColumn.Index;

                if (scurrentCellValue == null && !Ascending)
                    System.Windows.Forms.SendKeys.Send("{End}");

                if (this.AzTarikh == null && this.TaTarikh == null)
                {
                    #region BackgroundColorGrid
                    BackgroundColorGrid(DGViewHeader);
                    #endregion
                }

                // Records the current header's ID for next/previous navigation.
                ClsNextPreviousAccounts.ID = ((ViewHeadreSendInvoiceToGovTax)dsHeader.Current).ID;

                DGViewHeader.Refresh();
            }
            catch (Exception ex)
            {
                ExceptionMethods.ProcessException(this, ex, connection.lang); 
            }
        }

        private void DoPrint(bool Preview)
        {
            // True opens Excel for the user; false saves a workbook and opens the saved file.
            if (Preview == true)
                DoPrintWithPreview();
            else
                DoPrintWithOutPreview();
        }

        private void DoPrintWithPreview()
        {
            try
            {
                objUTExcel = new Utilities.ClsUTExcel();

                // Does nothing unless printing to Excel is switched on.
                if (GetAppGInterFace.bPrintToExcel == true)
                {
                    string ChosenPath = Classes.GeneralMethods.GeneralMethods.CreatFolderAndFile("گزارش مالیاتی", "GovTax", ".xlsx");

                    #region Write - نوشتن 
                    #region Excel - اکسل

                    Excel.Application objApp;
                    Excel.Workbook objBook;

                    objApp = new Excel.Application();
                    objBook = objApp.Workbooks.Add(Type.Missing);

                    // Leaves the new workbook open in a visible Excel under the user's control,
                    // and the method returns without quitting it.
                    objApp.Visible = true;
                    objApp.UserControl = true;
                    #endregion
                    #endregion
                }
            }
            catch (Exception ex)
            {
                ExceptionMethods.ProcessException(this, ex, connection.lang);
            }
        }

        private void DoPrintWithOutPreview()
        {
            try
            {
                objUTExcel = new Utilities.ClsUTExcel();

                if (GetAppGInterFace.bPrintToExcel == true)
                {
                    string ChosenPath = Classes.GeneralMethods.GeneralMethods.CreatFolderAndFile("گزارش مالیاتی", "GovTax", ".xlsx");

                    #region Excel - اکسل

                    Excel.Application objApp;
                    Excel.Workbook objBook;

                    objApp = new Excel.Application();
                    objBook = objApp.Workbooks.Add(Type.Missing);

                    // Any old file at the chosen path is deleted first, so SaveAs writes a new
                    // file without asking about overwriting.
                    string fileName = ChosenPath;

                    if (System.IO.File.Exists(fileName) == true)
                        System.IO.File.Delete(fileName);

                    objBook.SaveAs(fileName);
                    // Excel quits after the save, and the file is then opened again through its
                    // shell association.
                    objApp.Quit();

                    System.Diagnostics.Process Process = new System.Diagnostics.Process();
                    Process.EnableRaisingEvents = false;
                    Process.StartInfo.FileName = fileName;
                    // Starting a process on the file path opens it with the program the system
                    // associates with .xlsx.
                    Process.Start();
                    Process.Dispose();
                    #endregion
                }
            }
            catch (Exception ex)
            {
                ExceptionMethods.ProcessException(this, ex, connection.lang);
            }
        }

        private void DoNext()
        {
            try
            {
                // Moves only when there is a next row. With 5 rows and Position 4, nothing happens
                // and the lines stay as they are.
                if (dsHeader.Position < dsHeader.Count - 1)
                {
                    dsHeader.MoveNext();
                    DGViewHeader.Refresh();
                    CurrentCellChanged();
                }
            }
            catch (Exception ex)
            {
                ExceptionMethods.ProcessException(this, ex, connection.lang);
            }
        }

        private void DoExit()
        {
            try
            {
                DialogResult dr;
                dr = System.Windows.Forms.MessageBox.Show(
                    StringResources.CloseForm_Info,
                    StringResources.BoxManagement,
                    System.Windows.Forms.MessageBoxButtons.OKCancel,
                    System.Windows.Forms.MessageBoxIcon.Question,
                    System.Windows.Forms.MessageBoxDefaultButton.Button1,
                    System.Windows.Forms.MessageBoxOptions.RightAlign);

                // Only OK closes and disposes the form. On Cancel it stays open, and the caller
                // carries on in either case.
                if (dr == DialogResult.OK)
                {
                    Close();
                    Dispose();
                }
            }
            catch (Exception ex)
            {
                ExceptionMethods.ProcessException(this, ex, connection.lang);
            }
        }

        private void DoEnd()
        {
            // Moves the cursor and reloads the lines for the new row. With an empty list,
            // CurrentCellChanged returns at once.
            dsHeader.MoveLast();
            CurrentCellChanged();
        }

        private void DoHome()
        {
            dsHeader.MoveFirst();
            CurrentCellChanged();
        }

        private void DoSelectRow()
        {
        }

        private void DoSelectAll()
        {
            // Only sets the flags that btnSave_Click reads. The grid is refreshed afterwards to
            // show the change.
            foreach (ViewHeadreSendInvoiceToGovTax item in AListHeader)
            {
                item.Selected = true;
            }

            DGViewHeader.Refresh();
        }

        private void DoReverseSelect()
        {
            foreach (ViewHeadreSendInvoiceToGovTax item in AListHeader)
            {
                // Flips each flag on its own: with three rows marked true, false and true, the
                // result is false, true and false.
                item.Selected = !item.Selected;
            }

            DGViewHeader.Refresh();
        }

        private void DefineKey()
        {
            // Registers two key sets on the header grid, one for each grid key mode.
            NewDefineKey NDK = new NewDefineKey();
            NDK.RegisterKey(this.KeysFalseDataGridView, DGViewHeader, EnKeysGridMaster.PublicKeysFalseDataGridView);
            NDK.RegisterKey(this.KeysTrueDataGridView, DGViewHeader, EnKeysGridMaster.PublicKeysTrueDataGridView);
        }

        /// <summary>
        /// Opens the current header's invoice in the invoice screen, under its transaction title.
        /// </summary>
        private void DoShowFactor()
        {
            // Uses the current header's FactorID. If there is no current header or no invoice with
            // that ID, nothing opens.
            var factor = this.vH == null ? null : this.ListViewFactorAmaliat.FirstOrDefault(z => z.ID.ToString() == this.vH.FactorID);
            if (factor == null)
                return;
            // The invoice kind comes from the title whose Code equals the invoice's N_P (the
            // default value if there is none), and the caption adds the invoice's sh_F. The screen
            // is modal and is disposed when it closes.
            using (var frm = new frmFactor(this.db.GetTable<title>().Where(t => t.Code == factor.N_P).Select(t => t.FactorKind).FirstOrDefault(), "فاکتور " + factor.sh_F,
                this.CurrentUsers, FormState.Show, factor.N_P, factor.R_F, 0, EnCallFactor.Default, null, null, -1, null))
                frm.ShowDialog(this);
        }

        private bool IsValidate(ViewHeadreSendInvoiceToGovTax dto)
        {
            // Accepts every header as it stands.
            return true;
        }

        private void AddViewMessage(List<string> Message)
        {
            // Wraps the given lines in one message with the default validation code and adds it to
            // the list the tax message dialog shows.
            DataBaseControlers.viewMessage vm = new DataBaseControlers.viewMessage(Message);
            vm.EValidationCode = default(EnValuesValidation);
            ListValidateMessage.Add(vm);
        }



        /// <summary>
        /// Checks the button that stands for the given server and then runs Evaluate to lock what
        /// does not apply. Empty or other values check nothing, and Evaluate then changes nothing
        /// either.
        /// </summary>
        private void SetEGovTaxType(EnGovTaxType value)
        {
            EnGovTaxType EGovTaxType = value;
            switch (EGovTaxType)
            {
                case EnGovTaxType.OldServer:
                    this.RBtn_Inty_1.Checked = true;
                    break;

                case EnGovTaxType.NewServer:
                    this.RBtn_Inty_1_inp_2.Checked = true;
                    break;

                default:
                    break;
            }

            Evaluate();
        }
        private EnGovTaxType GetEGovTaxType()
        {
            EnGovTaxType EGovTaxType = EnGovTaxType.Empty;

            // RBtn_Inty_1 is tested first, so it wins if both buttons are somehow checked. If
            // neither is checked, the result is Empty.
            if (this.RBtn_Inty_1.Checked)
                EGovTaxType = EnGovTaxType.OldServer;
            else if (this.RBtn_Inty_1_inp_2.Checked)
                EGovTaxType = EnGovTaxType.NewServer;

            return EGovTaxType;
        }

        private void SetEGovTaxPattern(EnGovTaxPattern value)
        {
            EnGovTaxPattern EGovTaxPattern = value;
            switch (EGovTaxPattern)
            {
                // FullPattern and FetchPattern each check their own button. Since the two buttons
                // sit in different panels, checking one does not clear the other.
                case EnGovTaxPattern.FullPattern:
                    this.RBtn_Inty_3.Checked = true;
                    break;

                case EnGovTaxPattern.FetchPattern:
                    this.RBtn_Inty_1_inp_1.Checked = true;
                    break;

                default:
                    break;
            }
        }
        private EnGovTaxPattern GetEGovTaxPattern()
        {
            EnGovTaxPattern EGovTaxPattern = EnGovTaxPattern.Empty;

            if (this.RBtn_Inty_3.Checked)
                EGovTaxPattern = EnGovTaxPattern.FullPattern;
            else if (this.RBtn_Inty_1_inp_1.Checked)
                EGovTaxPattern = EnGovTaxPattern.FetchPattern;

            return EGovTaxPattern;
        }



        private int GetEGovTaxSendDescription()
        {
            int EGovTaxSendDescription = (this.ChBoxSendDescription.Checked == true) ? 1 : 0;

            return EGovTaxSendDescription;
        }

        private EnGovTaxSubject GetEnGovTaxSubject()
        {
            return this.CurrentGovTaxSubject;
        }


        /// <summary>
        /// Only 1 and 0 change the box; any other number leaves it unchanged.
        /// </summary>
        private void SetEGovTaxSendDescription(int ESendDescription)
        {
            switch (ESendDescription)
            {
                case 1:
                    this.ChBoxSendDescription.Checked = true;
                    break;

                case 0:
                    this.ChBoxSendDescription.Checked = false;
                    break;

                default:
                    break;
            }
        }

        private void AddToListGovTaxSubject(EnGovTaxSubject EGovTaxSubject)
        {
            switch (EGovTaxSubject)
            {
                case EnGovTaxSubject.SendFactor:
                case EnGovTaxSubject.ReturnFactor:
                    break;

                default:
                    break;
            }
        }

        #endregion

        #region check box - چک باکس ها
        private void ChBoxCustomDateTime_CheckedChanged(object sender, EventArgs e)
        {
            // Turns only the date box on or off; the time box stays as it is.
            this.TxtDateChoice.Enabled = this.ChBoxCustomDateTime.Checked;
        }

        private void ChBoxInsr_CheckedChanged(object sender, EventArgs e)
        {
            // Turns the insurance date box and the panel that holds both insurance boxes on or off
            // together.
            this.TxtInsrDate.Enabled = this.TLPnlInsr.Enabled = this.ChBoxInsr.Checked;
        }
        #endregion

        #region Designer - طراحی فرم
        private System.ComponentModel.IContainer components = null;
        private NewAmin8DataGridView DGViewHeader;
        private System.Windows.Forms.BindingSource dsHeader;
        public UserControls.UCLabel lab_Search;
        private System.Windows.Forms.Panel panel1;
        private UserControls.NewUCGroupPanel amin8GroupPanel1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private NewAmin8DataGridView DGViewBody;
        public UserControls.UCLabel ucLabel1;
        private System.Windows.Forms.BindingSource dsBody;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private UserControls.UCButton btnSave;
        private UserControls.UCButton BtnExit;
        private UserControls.UCTableLayoutPanel ucTableLayoutPanel1;
        private UserControls.UCTableLayoutPanel ucTableLayoutPanel2;
        private UserControls.MyRadioButton RBtn_Inty_1;
        private UserControls.MyRadioButton RBtn_Inty_2;
        private UserControls.MyRadioButton RBtn_Inty_3;
        private UserControls.UCTableLayoutPanel ucTableLayoutPanel3;
        private UserControls.MyRadioButton RBtn_Inty_1_inp_1;
        private UserControls.MyRadioButton RBtn_Inty_1_inp_2;
        private UserControls.MyRadioButton RBtn_Inty_1_inp_3;
        private UserControls.MyRadioButton RBtn_Inty_1_inp_4;
        private UserControls.MyRadioButton RBtn_Inty_1_inp_5;
        private UserControls.MyRadioButton RBtn_Inty_1_inp_6;
        private UserControls.MyRadioButton RBtn_Inty_1_inp_7;
        private UserControls.UCTableLayoutPanel ucTableLayoutPanel4;
        private UserControls.MyRadioButton RBtn_Inty_2_inp_1;
        private UserControls.MyRadioButton RBtn_Inty_2_inp_3;
        public UserControls.UCLabel ucLabel2;
        private UserControls.MyCheckBox ChBoxSendDescription;
        private UserControls.MyCheckBox myCheckBox1;
        private UserControls.UCTableLayoutPanel ucTableLayoutPanel5;
        private UserControls.MyCheckBox ChBoxCustomDateTime;
        private Amin8TextBox TxtDateChoice;
        private System.Windows.Forms.MaskedTextBox TxtTimeChoice;
        private System.Windows.Forms.Panel panel2;
        private UserControls.MyCheckBox ChBoxInsr;
        private UserControls.UCTableLayoutPanel TLPnlInsr;
        private Amin8TextBox TxtInsrDate;
        private System.Windows.Forms.MaskedTextBox TxtInsrTime;

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the two binding sources, before the base
            // form cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: headers above, lines in the middle with the options panel under them,
        /// and the two buttons along the bottom. All handlers are attached here, before the
        /// constructor body runs, so the constructor's setters already trigger them. KeyPreview
        /// lets the form handle keys before the grid. Each filter button has the refetch handler,
        /// and inp_4 to inp_7 have a second one.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.DGViewHeader = new NewAmin8DataGridView();
            this.dsHeader = new System.Windows.Forms.BindingSource(this.components);
            this.lab_Search = new UserControls.UCLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.amin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.DGViewBody = new NewAmin8DataGridView();
            this.ucLabel1 = new UserControls.UCLabel();
            this.dsBody = new System.Windows.Forms.BindingSource(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnSave = new UserControls.UCButton();
            this.BtnExit = new UserControls.UCButton();
            this.ucTableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.ucTableLayoutPanel2 = new UserControls.UCTableLayoutPanel();
            this.RBtn_Inty_1 = new UserControls.MyRadioButton();
            this.RBtn_Inty_2 = new UserControls.MyRadioButton();
            this.RBtn_Inty_3 = new UserControls.MyRadioButton();
            this.ucTableLayoutPanel3 = new UserControls.UCTableLayoutPanel();
            this.RBtn_Inty_1_inp_1 = new UserControls.MyRadioButton();
            this.RBtn_Inty_1_inp_2 = new UserControls.MyRadioButton();
            this.RBtn_Inty_1_inp_3 = new UserControls.MyRadioButton();
            this.RBtn_Inty_1_inp_4 = new UserControls.MyRadioButton();
            this.RBtn_Inty_1_inp_5 = new UserControls.MyRadioButton();
            this.RBtn_Inty_1_inp_6 = new UserControls.MyRadioButton();
            this.RBtn_Inty_1_inp_7 = new UserControls.MyRadioButton();
            this.ucTableLayoutPanel4 = new UserControls.UCTableLayoutPanel();
            this.RBtn_Inty_2_inp_1 = new UserControls.MyRadioButton();
            this.RBtn_Inty_2_inp_3 = new UserControls.MyRadioButton();
            this.ucLabel2 = new UserControls.UCLabel();
            this.ChBoxSendDescription = new UserControls.MyCheckBox();
            this.myCheckBox1 = new UserControls.MyCheckBox();
            this.ucTableLayoutPanel5 = new UserControls.UCTableLayoutPanel();
            this.ChBoxCustomDateTime = new UserControls.MyCheckBox();
            this.TxtDateChoice = new Amin8TextBox();
            this.TxtTimeChoice = new System.Windows.Forms.MaskedTextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ChBoxInsr = new UserControls.MyCheckBox();
            this.TLPnlInsr = new UserControls.UCTableLayoutPanel();
            this.TxtInsrDate = new Amin8TextBox();
            this.TxtInsrTime = new System.Windows.Forms.MaskedTextBox();

            this.panel1.SuspendLayout();
            this.amin8GroupPanel1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();

            // DGViewHeader
            this.DGViewHeader.Name = "DGViewHeader";
            this.DGViewHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGViewHeader.AutoGenerateColumns = false;
            this.DGViewHeader.DataSource = this.dsHeader;
            this.DGViewHeader.CurrentCellChanged += new System.EventHandler(this.dGViewHeader_CurrentCellChanged);

            // lab_Search
            this.lab_Search.Name = "lab_Search";
            this.lab_Search.Dock = System.Windows.Forms.DockStyle.Top;

            // DGViewBody
            this.DGViewBody.Name = "DGViewBody";
            this.DGViewBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGViewBody.DataSource = this.dsBody;

            // ucLabel1
            this.ucLabel1.Name = "ucLabel1";
            this.ucLabel1.Dock = System.Windows.Forms.DockStyle.Top;

            // splitContainer1
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.DGViewHeader);
            this.splitContainer1.Panel1.Controls.Add(this.lab_Search);
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);

            // splitContainer2
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.DGViewBody);
            this.splitContainer2.Panel1.Controls.Add(this.ucLabel1);
            this.splitContainer2.Panel2.Controls.Add(this.panel2);

            // RBtn_Inty
            this.RBtn_Inty_1.Name = "RBtn_Inty_1";
            this.RBtn_Inty_2.Name = "RBtn_Inty_2";
            this.RBtn_Inty_3.Name = "RBtn_Inty_3";
            this.RBtn_Inty_1_inp_1.Name = "RBtn_Inty_1_inp_1";
            this.RBtn_Inty_1_inp_2.Name = "RBtn_Inty_1_inp_2";
            this.RBtn_Inty_1_inp_3.Name = "RBtn_Inty_1_inp_3";
            this.RBtn_Inty_1_inp_4.Name = "RBtn_Inty_1_inp_4";
            this.RBtn_Inty_1_inp_5.Name = "RBtn_Inty_1_inp_5";
            this.RBtn_Inty_1_inp_6.Name = "RBtn_Inty_1_inp_6";
            this.RBtn_Inty_1_inp_7.Name = "RBtn_Inty_1_inp_7";
            this.RBtn_Inty_2_inp_1.Name = "RBtn_Inty_2_inp_1";
            this.RBtn_Inty_2_inp_3.Name = "RBtn_Inty_2_inp_3";
            this.RBtn_Inty_1_inp_1.Text = "ارسال شده";
            this.RBtn_Inty_1_inp_2.Text = "ارسال نشده";
            this.RBtn_Inty_1_inp_3.Text = "ارسال در زمان ایجاد";
            this.RBtn_Inty_1_inp_4.Text = "ارسال با تاخیر";
            this.RBtn_Inty_1_inp_5.Text = "موفق";
            this.RBtn_Inty_1_inp_6.Text = "ناموفق";
            this.RBtn_Inty_1_inp_7.Text = "نامشخص";
            this.RBtn_Inty_1_inp_4.CheckedChanged += new System.EventHandler(this.RBtn_Inty_1_CheckedChanged_1);
            this.RBtn_Inty_1_inp_5.CheckedChanged += new System.EventHandler(this.RBtn_Inty_1_CheckedChanged_1);
            this.RBtn_Inty_1_inp_6.CheckedChanged += new System.EventHandler(this.RBtn_Inty_1_CheckedChanged_1);
            this.RBtn_Inty_1_inp_7.CheckedChanged += new System.EventHandler(this.RBtn_Inty_1_CheckedChanged_1);
            foreach (var filter in new[] { RBtn_Inty_1_inp_1, RBtn_Inty_1_inp_2, RBtn_Inty_1_inp_3, RBtn_Inty_1_inp_4, RBtn_Inty_1_inp_5, RBtn_Inty_1_inp_6, RBtn_Inty_1_inp_7 })
                filter.CheckedChanged += new System.EventHandler(this.RBtn_Inty_1_inp_CheckedChanged);

            // ucTableLayoutPanel1
            this.ucTableLayoutPanel1.Name = "ucTableLayoutPanel1";
            this.ucTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucTableLayoutPanel1.Controls.Add(this.RBtn_Inty_1);
            this.ucTableLayoutPanel1.Controls.Add(this.RBtn_Inty_2);
            this.ucTableLayoutPanel1.Controls.Add(this.RBtn_Inty_3);

            // ucTableLayoutPanel3: the filters in one row
            this.ucTableLayoutPanel3.Name = "ucTableLayoutPanel3";
            this.ucTableLayoutPanel3.ColumnCount = 7;
            this.ucTableLayoutPanel3.AutoSize = true;
            this.ucTableLayoutPanel3.Controls.Add(this.RBtn_Inty_1_inp_1);
            this.ucTableLayoutPanel3.Controls.Add(this.RBtn_Inty_1_inp_2);
            this.ucTableLayoutPanel3.Controls.Add(this.RBtn_Inty_1_inp_3);
            this.ucTableLayoutPanel3.Controls.Add(this.RBtn_Inty_1_inp_4);
            this.ucTableLayoutPanel3.Controls.Add(this.RBtn_Inty_1_inp_5);
            this.ucTableLayoutPanel3.Controls.Add(this.RBtn_Inty_1_inp_6);
            this.ucTableLayoutPanel3.Controls.Add(this.RBtn_Inty_1_inp_7);

            // ucTableLayoutPanel4
            this.ucTableLayoutPanel4.Name = "ucTableLayoutPanel4";
            this.ucTableLayoutPanel4.Controls.Add(this.RBtn_Inty_2_inp_1);
            this.ucTableLayoutPanel4.Controls.Add(this.RBtn_Inty_2_inp_3);

            // ucTableLayoutPanel2
            this.ucTableLayoutPanel2.Name = "ucTableLayoutPanel2";
            this.ucTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucTableLayoutPanel2.Controls.Add(this.ucTableLayoutPanel3);
            this.ucTableLayoutPanel2.Controls.Add(this.ucTableLayoutPanel4);

            // ChBox
            this.ucLabel2.Name = "ucLabel2";
            this.ChBoxSendDescription.Name = "ChBoxSendDescription";
            this.myCheckBox1.Name = "myCheckBox1";
            this.ChBoxCustomDateTime.Name = "ChBoxCustomDateTime";
            this.ChBoxCustomDateTime.CheckedChanged += new System.EventHandler(this.ChBoxCustomDateTime_CheckedChanged);
            this.ChBoxInsr.Name = "ChBoxInsr";
            this.ChBoxInsr.CheckedChanged += new System.EventHandler(this.ChBoxInsr_CheckedChanged);

            // Txt
            this.TxtDateChoice.Name = "TxtDateChoice";
            this.TxtTimeChoice.Name = "TxtTimeChoice";
            this.TxtInsrDate.Name = "TxtInsrDate";
            this.TxtInsrTime.Name = "TxtInsrTime";

            // TLPnlInsr
            this.TLPnlInsr.Name = "TLPnlInsr";
            this.TLPnlInsr.Controls.Add(this.TxtInsrDate);
            this.TLPnlInsr.Controls.Add(this.TxtInsrTime);

            // ucTableLayoutPanel5
            this.ucTableLayoutPanel5.Name = "ucTableLayoutPanel5";
            this.ucTableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucTableLayoutPanel5.Controls.Add(this.ucLabel2);
            this.ucTableLayoutPanel5.Controls.Add(this.ChBoxCustomDateTime);
            this.ucTableLayoutPanel5.Controls.Add(this.TxtDateChoice);
            this.ucTableLayoutPanel5.Controls.Add(this.TxtTimeChoice);
            this.ucTableLayoutPanel5.Controls.Add(this.ChBoxInsr);
            this.ucTableLayoutPanel5.Controls.Add(this.TLPnlInsr);
            this.ucTableLayoutPanel5.Controls.Add(this.ChBoxSendDescription);
            this.ucTableLayoutPanel5.Controls.Add(this.myCheckBox1);

            // panel2
            this.panel2.Name = "panel2";
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Controls.Add(this.ucTableLayoutPanel2);
            this.panel2.Controls.Add(this.ucTableLayoutPanel1);
            this.panel2.Controls.Add(this.ucTableLayoutPanel5);

            // btnSave
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "تایید";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);

            // BtnExit
            this.BtnExit.Name = "BtnExit";
            this.BtnExit.Text = "خروج";
            this.BtnExit.Click += new System.EventHandler(this.BtnExit_Click);

            // tableLayoutPanel1
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.btnSave, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.BtnExit, 1, 0);

            // panel1
            this.panel1.Name = "panel1";
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Controls.Add(this.tableLayoutPanel1);

            // amin8GroupPanel1
            this.amin8GroupPanel1.Name = "amin8GroupPanel1";
            this.amin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amin8GroupPanel1.Controls.Add(this.splitContainer1);

            // frm_CreateReportTax
            this.Name = "frm_CreateReportTax";
            this.Text = "گزارش ارسال به سامانه مالیاتی";
            this.KeyPreview = true;
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Controls.Add(this.amin8GroupPanel1);
            this.Controls.Add(this.panel1);
            this.Load += new System.EventHandler(this.frm_SetTaxStuffIDForCodeCala_Load);
            this.Shown += new System.EventHandler(this.frm_SetTaxStuffIDForCodeCala_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frm_SetTaxStuffIDForCodeCala_KeyDown);

            this.panel1.ResumeLayout(false);
            this.amin8GroupPanel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
