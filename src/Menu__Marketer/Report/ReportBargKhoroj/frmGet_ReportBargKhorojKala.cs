/*
 * Collects the criteria for a report and builds its result table. Two radio buttons pick the mode:
 * RBtnFilterBy uses a factor code, with the dates and the ucLevel selection; RBtnReportID uses a
 * report number already stored. GetFactor and GetReportID check their boxes when focus leaves
 * them, and btnOK_Click calls them again. Both share two cached lists: the factor rows found for
 * the typed code, and the loaded report rows. btnOK_Click then checks the account and the dates,
 * runs one of two queries into dtSelected, reshapes that table for the mode and closes, leaving
 * the caller to read the results through the public properties.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using UserControls.SearchCode;
using UserControls;
using Utilities;
using DataBaseControlers;
using clsDataBase;
using DataBaseControlers.Class.F_SearchFactor;
using DataBaseControlers.Class.F_ReportBargKhorojKala.View;
using DataBaseControlers.Class.F_ReportBargKhorojKala;
using Facets;

namespace Elsanex.Menu__Marketer.Report.ReportBargKhoroj
{
    public partial class frmGet_ReportBargKhorojKala : Fennotro8Form
    {
        clsDataBase.Selects objSelects = new Selects();
        /// <summary>
        /// Factor rows matching the current TxtFactor code, with CheckArchive 0. GetFactor fills
        /// them, and they persist across clicks. btnOK_Click picks its query by whether this list
        /// is empty and adds one result row per entry.
        /// </summary>
        public List<ViewFactorAmaliat> ListViewFactorAmaliat = new List<ViewFactorAmaliat>();
        /// <summary>
        /// Report rows shared by several methods. GetReportID loads every stored row once, while
        /// the list is empty. btnOK_Click replaces the list in filter mode. GetFactor searches it
        /// for duplicates and ListReportID projects it.
        /// </summary>
        List<ClsViewReportBargKhorojKala> ListViewReportBargKhorojKala = new List<ClsViewReportBargKhorojKala>();
        /// <summary>
        /// Null until btnOK_Click or the DtSelected setter assigns it. It is also passed back into
        /// repReportBargKhorojKala as an input, so a table from an earlier click or from the caller
        /// reaches the next query.
        /// </summary>
        DataTable dtSelected;

        private System.ComponentModel.IContainer components = null;
        private UserControls.NewUCGroupPanel gpMain;
        private Amin8LevelAfloat ucLevel;
        private System.Windows.Forms.Panel pnlFilterBy;
        private System.Windows.Forms.Panel paDate;
        private System.Windows.Forms.Panel paBtn;
        private UserControls.UCButton btnExit;
        private UserControls.UCButton btnOK;
        private System.Windows.Forms.Panel paHesab;
        internal UserControls.UCLabel laNameHesab;
        internal Fennotro8TextBox txtCodeHesab;
        internal UserControls.UCLabel laCodeHesab;
        public UserControls.UCLabel laAzTarikh;
        internal Fennotro8TextBox txtTaTarikh;
        internal Fennotro8TextBox txtAzTarikh;
        public UserControls.UCLabel laTaTarikh;
        private System.Windows.Forms.Panel pnlFactor;
        private Fennotro8TextBox TxtFactor;
        private UserControls.UCLabel ucLabel1;
        private UserControls.UCLabel LabFactor;
        private System.Windows.Forms.Panel paType;
        private UserControls.MyRadioButton RBtnReportID;
        private UserControls.MyRadioButton RBtnFilterBy;
        private System.Windows.Forms.Panel pnlReportID;
        private Fennotro8TextBox TxtReportID;
        private UserControls.UCLabel ucLabel2;
        private UserControls.UCLabel LblReportID;

        public List<int> ListReportID
        {
            get
            {

                // Copies the ReportID of every cached report row into a new list. The list is
                // empty while nothing is cached.
                return new List<int>(ListViewReportBargKhorojKala.Select(z => z.ReportID));
            }
        }
        public string AzTarikh
        {
            get
            {
                // A blank or all-space box gives null rather than an empty string, and that null
                // is what the queries receive.
                if (txtAzTarikh.Text.Trim().Length == 0)
                    return null;
                else
                    return txtAzTarikh.Text.Trim();
            }
        }

        public string TaTarikh
        {
            get
            {
                if (txtTaTarikh.Text.Trim().Length == 0)
                    return null;
                else
                    return txtTaTarikh.Text.Trim();
            }
        }
        public DataTable DtSelected
        {
            get
            {
                return dtSelected;
            }
            set
            {
                dtSelected = value;
            }
        }

        public List<int> listTitleCode
        {
            get
            {
                // Reads column CodeTitleA as int from every row. It needs dtSelected to be filled
                // first, and every row must hold an int in that column.
                return dtSelected.AsEnumerable().Select(z => z.Field<int>("CodeTitleA")).ToList();
            }
        }
        public int ReportID 
        {
            get
            {
                // Outside report-number mode, and for a blank box, the value is 0. Non-numeric
                // text makes int.Parse throw.
                if (RBtnReportID.Checked)
                {
                    if (TxtReportID.Text.Trim().Length == 0)
                        return 0;
                    else
                        return int.Parse(TxtReportID.Text.Trim());
                }
                else return 0;
            }

            set
            {
                // The setter only writes the box in report-number mode and throws otherwise.
                // GetReportID checks the mode before calling it.
                if (RBtnReportID.Checked)
                    TxtReportID.Text = value.ToString();
                else
                    throw new Exception("باید این مورد در حالت فیلتر بندی شده تعریف گردد");
            }
        }

        public decimal CodeHesab
        {
            get
            {
                // Passes the trimmed text of txtCodeHesab to Val, and returns its result as a
                // decimal.
                return CoreSystem.objFennotro2DB.Val(txtCodeHesab.Text.Trim());
            }
        }

        public string NameHesab
        {
            get
            {
                // The label's text is what btnOK_Click tests to decide whether an account is
                // chosen.
                return laNameHesab.Text.Trim();
            }
        }


        public string TitleExpLevelAfloat
        {
            get
            {
                // Takes the distinct TitleAb values of the result rows, then joins every value
                // that is not empty and not "---". For example, "A", "B" and "---" build "A ,B ,".
                // Trim leaves that unchanged because it ends in a comma, and Trim(',') then gives
                // "A ,B ", keeping the inner space.
                List<string> ListTitle_Level = dtSelected.Rows.OfType<DataRow>().Select(z => z.Field<string>("TitleAb")).Distinct().ToList();
                string strTitleExpLevelAfloat = "";

                foreach (var item in ListTitle_Level)
                {
                    if (string.IsNullOrEmpty(item) == false && item != "---")
                        strTitleExpLevelAfloat += item + " ,";
                }
                return strTitleExpLevelAfloat.Trim().Trim(',');
            }
        }

        public string ExpLevelAfloat
        {
            get
            {
                // The remaining properties pass ucLevel's selection straight through to the
                // caller.
                return ucLevel.informations;
            }
        }

        public List<long> ListIDLevel1
        {
            get
            {
                return ucLevel.ListIDLevel1;
            }
        }
        public List<long> ListIDLevel2
        {
            get
            {
                return ucLevel.ListIDLevel2;
            }
        }
        public List<long> ListIDLevel3
        {
            get
            {
                return ucLevel.ListIDLevel3;
            }
        }


        public ViewLevelAfloat VLevelAfloat1
        {
            get
            {
                return ucLevel.VLevelAfloat1;
            }
        }

        public ViewLevelAfloat VLevelAfloat2
        {
            get
            {
                return ucLevel.VLevelAfloat2;
            }
        }
        public ViewLevelAfloat VLevelAfloat3
        {
            get
            {
                return ucLevel.VLevelAfloat3;
            }
        }
        

        public frmGet_ReportBargKhorojKala(EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers)
        {
            InitializeComponent();

            // SetLocSize is called after SetDefault, and both run before the date boxes get
            // today's date. That way the defaults do not overwrite the dates.
            SetDefault();
            SetLocSize();

            Switches = CoreSystem.clSetting.display.Switches;
            Utilities.Calendar.objPersianCalendar cal = new Utilities.Calendar.objPersianCalendar();

            txtAzTarikh.Text = CoreSystem.CurrentDateTimeSt;
            txtTaTarikh.Text = CoreSystem.CurrentDateTimeSt;

        }


        private void frmGet_ReportBargKhorojKala_Shown(object sender, EventArgs e)
        {
            // ucLevel is set up on Shown rather than in the constructor, and focus then goes to
            // txtCodeHesab.
            ucLevel.pIni(false, true, true, true);
            txtCodeHesab.Focus();
        }


        private void TxtFactor_KeyDown(object sender, KeyEventArgs e)
        {
            K_Down(e, TxtFactor, txtCodeHesab);
        }

        private void TxtFactor_Leave(object sender, EventArgs e)
        {
            GetFactor(Utilities.ChekMode.Leave, true);
        }

        /// <summary>
        /// Returns true for an empty box, so a blank factor code passes. In Check mode any failure
        /// returns false with no message. Otherwise the failure is shown either inline on TxtFactor
        /// (showMessage false) or in a message box, after which the box is cleared and reselected.
        /// </summary>
        private bool GetFactor(Utilities.ChekMode mode, bool showMessage = false)
        {
            if (TxtFactor.Text.Trim().Length == 0)
            {
            }
            else
            {
                // A format failure stops here, before the code is padded or looked up.
                if (CoreSystem.ChechFormat(CoreSystem.clConfigCenter.EnFormat.Code, TxtFactor, mode, false) == false)
                    return false;

                // AddToLenByChar brings the typed code to the configured MaxLen before it is
                // compared with stored codes. The comparisons below use this padded text.
                TxtFactor.Text = AddToLenByChar(TxtFactor.Text, CoreSystem.clConfigCenter.EnFormat.Code.MaxLen, CoreSystem.clConfigCenter.EnFormat.Code.Pouchkey).ToString().Trim();

                // This lookup runs while the list is empty or holds rows of another number.
                // Otherwise the cached rows are reused.
                if (ListViewFactorAmaliat.Count == 0 || ListViewFactorAmaliat.Any(z => z.Code != TxtFactor.Text.Trim()))
                {
                    // Only non-archived rows are kept, and several rows may share one code. Each
                    // matching row later becomes one result row.
                    ListViewFactorAmaliat = CoreSystem.objFennotro2DB.ViewFactorAmaliat.Select(z => z).Where(z => z.CheckArchive == 0 && z.Code == TxtFactor.Text.Trim()).ToList();
                }
                if (ListViewFactorAmaliat.Count == 0)
                {
                    if (mode == Utilities.ChekMode.Check)
                        return false;


                    if (showMessage == false)
                        new ModCore._ValidationErrorHandling(TxtFactor, "فاکتوری با شماره وارده یافت نشد", ModCore.ErrorType.Warning);
                    else
                    {
                        try
                        {
                            // Any exception from the message box is caught, so the box is still
                            // cleared and reselected.
                            CoreSystem.MessageBoxEx(
                            "",
                            "فاکتوری با شماره وارده یافت نشد"
                            , CoreSystem.TitleMessage, ModCore.ErrorType.Warning,
                            "",
                            "",
                            "",
                            Color.Red,
                            Color.MintCream,
                            false,
                            true, false, false, false, true
                            );

                        }

                        catch (Exception exx) { string pstrError = exx.Message; }
                        TxtFactor.Text = "".Trim();
                        TxtFactor.Select();
                    }
                    return false;
                }
                else
                {
                    // A factor counts as a duplicate only when both its code and the current
                    // CodeHesab match a cached report row. The same code under another account
                    // passes.
                    ClsViewReportBargKhorojKala IsExist = ListViewReportBargKhorojKala.FirstOrDefault(z => z.FactorCode == TxtFactor.Text.Trim() &&
                                                                                                            z.PersonalCode == this.CodeHesab);
                    if (IsExist != null)
                    {
                        if (mode == Utilities.ChekMode.Check)
                            return false;

                        if (showMessage == false)
                            new ModCore._ValidationErrorHandling(TxtFactor, "فاکتوری با شماره وارده قبلاٌ ثبت شده است", ModCore.ErrorType.Warning);
                        else
                        {
                            try
                            {
                                CoreSystem.MessageBoxEx(
                                "",
                                "فاکتوری با شماره وارده قبلاٌ ثبت شده است!"
                                , CoreSystem.TitleMessage, ModCore.ErrorType.Warning,
                                "",
                                "",
                                "",
                                Color.Red,
                                Color.MintCream,
                                false,
                                true, false, false, false, true
                                );
                            }

                            catch (Exception exx) { string pstrError = exx.Message; }
                            TxtFactor.Text = "".Trim();
                            TxtFactor.Select();

                        }
                        return false;//"فاكتوري با اين شماره قبلاً ثبت شده است"
                    }
                }
            }
            return true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Each mode validates only its own box, with inline warnings. A failure leaves the
            // form open.
            if (RBtnFilterBy.Checked)
            {
                if (GetFactor(Utilities.ChekMode.Leave, false) == false)
                    return;

            }
            if (RBtnReportID.Checked)
            {
                if (GetReportID(Utilities.ChekMode.Leave, false) == false)
                    return;
            }


            // The account check runs after the mode check, and it looks only at whether the name
            // label is filled.
            if (laNameHesab.Text.Trim().Length == 0)//اگر حسابی انتخاب نشده باشه و یا حسابی که انتخاب شده بوده لغو بشه
            {
                CoreSystem.MessageBoxEx(
                "",
                "حسابی انتخاب نشده است!"
                , CoreSystem.TitleMessage, ModCore.ErrorType.Warning,
                "",
                "",
                "",
                Color.Red,
                Color.MintCream,
                false,
                true, false, false, false, true
                );

                txtCodeHesab.Focus();
                return;
            }

            #region CheckDates
            // The date checks run only when the From box is filled. A To date on its own is never
            // validated here.
            if (txtAzTarikh.Text.Trim().Length != 0)
            {
                SDate dat = new SDate();
                if (!dat.Check_Date(txtAzTarikh.Text.Trim(), true, "تاريخ 'از' معتبر نيست"))
                {
                    // When the From date is invalid, the user may open frmGetDate, bounded from
                    // 1900-01-01 to today, to pick a new one. The click still ends here either
                    // way, so OK must be pressed again.
                    if (CoreSystem.M_GetHoseInfo(txtAzTarikh.Text.Trim(), "ساخت تاريخ جديد")
                       == "تایید")
                    {
                        frmGetDate frm = new frmGetDate(new DateTime(1900, 1, 1), DateTime.Now.Date);
                        frm.ShowDialog();
                        if (frm.DialogResult == DialogResult.OK)
                        {
                            txtAzTarikh.Text = frm.txtDate.Text.Trim();
                        }

                    }
                    return;
                }
                if (txtTaTarikh.Text.Trim().Length > 0)
                    if (dat.IsPersianDate(txtTaTarikh.Text.Trim(), "تاريخ 'تا' معتبر نيست", false) == "ERROR")
                    {
                        return;
                    }

                if (txtTaTarikh.Text.Trim().Length > 0 && this.AzTarikh != null)
                {
                    // Both dates are compared as integers, so int.Parse needs digit-only text. If
                    // From parses to a larger number than To, an error shows and nothing is
                    // queried.
                    if (int.Parse(txtAzTarikh.Text.Trim()) > int.Parse(txtTaTarikh.Text.Trim()))
                    {
                        CoreSystem.MessageBoxEx(
                        "تاريخ پايان بايد بزرگتر از تاريخ شروع باشد",
                        ""
                        , CoreSystem.TitleMessage, ModCore.ErrorType.Error,
                        "",
                        "",
                        "",
                        Color.Red,
                        Color.MintCream,
                        false,
                        true, false, false, false, true
                        );

                        return;
                    }
                }


            }
            #endregion CheckDates

            // The general query runs when no factor rows are cached, or in report-number mode, and
            // it receives ReportID, which is 0 outside that mode. Otherwise the cached factor rows
            // go to the search-factor query.
            if (ListViewFactorAmaliat.Count == 0 || RBtnReportID.Checked)
            {
                dtSelected = CoreSystem.objFennotro2DB.repReportBargKhorojKala(CodeHesab,
                                                                TxtFactor.Text,
                                                                AzTarikh,
                                                                TaTarikh,
                                                                dtSelected,
                                                                ReportID
                                                                );
            }
            else
                dtSelected = clsDataBase.GetDSearchFactor.RepReportBargKhorojKala(ListViewFactorAmaliat,
                                                                                AzTarikh,
                                                                                TaTarikh
                                                                                );


            // An empty result stops the click with a mode-specific warning. In both cases focus
            // goes to TxtFactor.
            if (dtSelected.Rows.Count == 0 && RBtnFilterBy.Checked)
            {
                CoreSystem.MessageBoxEx(
                "",
                "گزارشی مطابق با معیار وارد شده موجود نمی باشد!"
                , CoreSystem.TitleMessage, ModCore.ErrorType.Warning,
                "",
                "",
                "",
                Color.Red,
                Color.MintCream,
                false,
                true, false, false, false, true
                );

                TxtFactor.Select();
                return;
            }
            else if (dtSelected.Rows.Count == 0 && RBtnReportID.Checked)
            {
                CoreSystem.MessageBoxEx(
                "",
                "گزارشی مطابق با شماره گزارش وارد شده موجود نمی باشد!"
                , CoreSystem.TitleMessage, ModCore.ErrorType.Warning,
                "",
                "",
                "",
                Color.Red,
                Color.MintCream,
                false,
                true, false, false, false, true
                );

                TxtFactor.Select();
                return;
            }
            if (RBtnFilterBy.Checked)
            {
                // The query rows replace the report cache. One row per cached factor row is then
                // appended, carrying the account, the padded code, its dates, Finalf as Jam, the
                // query table itself in dtpSelected, and CodeTitleA 0.
                ListViewReportBargKhorojKala = dtSelected.ToList<ClsViewReportBargKhorojKala>();
                foreach (ViewFactorAmaliat item in ListViewFactorAmaliat)
                {
                    ClsViewReportBargKhorojKala Factor = new ClsViewReportBargKhorojKala();


                    Factor.PersonalCode = this.CodeHesab;
                    Factor.PersonalName = this.NameHesab;

                    Factor.FactorCode = TxtFactor.Text.Trim();
                    Factor.FactorDate = item.FactorDate;
                    Factor.FactorTaDate = item.FactorTaDate;
                    Factor.Jam = item.Finalf;

                    Factor.dtpSelected = dtSelected;
                    Factor.CodeTitleA = 0;
                    ListViewReportBargKhorojKala.Add(Factor);
                }
                var dt = ListViewReportBargKhorojKala.AsEnumerable();

                // The list becomes a new table named after ClsViewReportBargKhorojKala. Its
                // DefaultView is sorted by account, then CodeTitleA, then factor code, so within
                // one account a row with CodeTitleA 0 sorts before one with 5.
                dtSelected = dt.CopyToDataTable();
                dtSelected.TableName = typeof(ClsViewReportBargKhorojKala).Name;
                DataView dataView = this.dtSelected.DefaultView;
                dataView.Sort = "PersonalCode Asc, CodeTitleA Asc,FactorCode Asc";
            }
            else
            {
                // In report-number mode the query table gets three more columns, Jam, dtpSelected
                // and PersonalName. It is then passed to parsDataTableToListString.
                dtSelected.Columns.Add("Jam", typeof(decimal));
                dtSelected.Columns.Add("dtpSelected", typeof(DataTable));
                dtSelected.Columns.Add("PersonalName", typeof(string));
                parsDataTableToListString(dtSelected);
            }
       
            // This path closes without setting DialogResult, unlike DoExit.
            this.Close();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            DoExit();
        }


        private void DoPre()
        {
            base.DoPre();

            // Focus moves to btnOK unless one of the two buttons already has it. DefineKey runs
            // after that move.
            if (!btnExit.Focused && !btnOK.Focused)
                btnOK.Focus();

            DefineKey();

        }

        private void DoNext()
        {
            base.DoNext();

            if (!btnExit.Focused && !btnOK.Focused)
                btnOK.Focus();

            DefineKey();

        }

        private void DoExit()
        {
            // Cancel is set before Close so the caller sees it as the dialog result.
            DialogResult = DialogResult.Cancel;
            Close();
        }


        private void SetLocSize()
        {

        }

        private void RBtnReportID_CheckedChanged(object sender, EventArgs e)
        {
            // This only reacts when RBtnReportID becomes checked, and then unchecks RBtnFilterBy.
            if(RBtnReportID.Checked)
                RBtnFilterBy.Checked = false;
        }


        private void TxtReportID_Leave(object sender, EventArgs e)
        {
            GetReportID(Utilities.ChekMode.Leave, true);
        }

        /// <summary>
        /// The empty-box check runs only with showMessage. Without it, empty or non-digit text
        /// makes the check fail silently.
        /// </summary>
        private bool GetReportID(Utilities.ChekMode mode, bool showMessage = false)
        {
            if (showMessage == true)
            {
                if (TxtReportID.Text.Trim().Length == 0)
                {
                    CoreSystem.MessageBoxEx(
                    "",
                    "فیلد شماره گزارش خالی می باشد !!"
                    , CoreSystem.TitleMessage, ModCore.ErrorType.Warning,
                    "",
                    "",
                    "",
                    Color.Red,
                    Color.MintCream,
                    false,
                    true, false, false, false, true
                    );

                    return false;
                }
            }

            // The whole stored report set is loaded once, only while the cache is empty. If the
            // view reports zero records, a warning is placed on TxtReportID even when showMessage
            // is false.
            if (ListViewReportBargKhorojKala.Count == 0)
            {
                ViewReportBargKhorojKala.GetData(DataBaseControlers.LinqDataBaseDataContext.ConnectionString);
                if (ViewReportBargKhorojKala.RecordCount == 0)
                {
                    new ModCore._ValidationErrorHandling(TxtReportID, "بارگیری اطلاعات از دیتابیس انجام نشده است", ModCore.ErrorType.Warning);
                }
                else
                    ListViewReportBargKhorojKala = CoreSystem.objFennotro2DB.ViewReportBargKhorojKala.Select(z => z).ToList();
            }
            if (ListViewReportBargKhorojKala.Count == 0)
            {
                if (showMessage == true)
                    new ModCore._ValidationErrorHandling(TxtFactor, "فاکتوری یا گزارشی قبلاً ثبت نشده است", ModCore.ErrorType.Warning);
                return false;
            }
            else
            {
                int _ReportID;
                // Text that is not a valid int fails silently here, whatever showMessage is.
                if (int.TryParse(TxtReportID.Text.Trim(), out _ReportID) == false)
                    return false;
                var IsExist = ListViewReportBargKhorojKala.FirstOrDefault(z => z.ReportID == _ReportID);
                if (IsExist == null)
                {
                    if (showMessage == true)
                        new ModCore._ValidationErrorHandling(TxtReportID, "شماره گزارش وارده شده یافت نشد.", ModCore.ErrorType.Warning);
                    return false;
                }
                else if (RBtnReportID.Checked)
                    this.ReportID = _ReportID;
            }
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, and base.Dispose
            // always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. gpMain fills the form, and because the Fill-docked pnlFilterBy is
        /// added first, the Top and Bottom panels added after it take the edges first. RBtnFilterBy
        /// starts checked, so the form opens in factor-filter mode, and the Leave, KeyDown, Click,
        /// Load and Shown handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gpMain = new UserControls.NewUCGroupPanel();
            this.ucLevel = new Amin8LevelAfloat();
            this.pnlFilterBy = new System.Windows.Forms.Panel();
            this.paDate = new System.Windows.Forms.Panel();
            this.paBtn = new System.Windows.Forms.Panel();
            this.btnExit = new UserControls.UCButton();
            this.btnOK = new UserControls.UCButton();
            this.paHesab = new System.Windows.Forms.Panel();
            this.laNameHesab = new UserControls.UCLabel();
            this.txtCodeHesab = new Fennotro8TextBox();
            this.laCodeHesab = new UserControls.UCLabel();
            this.laAzTarikh = new UserControls.UCLabel();
            this.txtTaTarikh = new Fennotro8TextBox();
            this.txtAzTarikh = new Fennotro8TextBox();
            this.laTaTarikh = new UserControls.UCLabel();
            this.pnlFactor = new System.Windows.Forms.Panel();
            this.TxtFactor = new Fennotro8TextBox();
            this.ucLabel1 = new UserControls.UCLabel();
            this.LabFactor = new UserControls.UCLabel();
            this.paType = new System.Windows.Forms.Panel();
            this.RBtnReportID = new UserControls.MyRadioButton();
            this.RBtnFilterBy = new UserControls.MyRadioButton();
            this.pnlReportID = new System.Windows.Forms.Panel();
            this.TxtReportID = new Fennotro8TextBox();
            this.ucLabel2 = new UserControls.UCLabel();
            this.LblReportID = new UserControls.UCLabel();
            this.gpMain.SuspendLayout();
            this.pnlFilterBy.SuspendLayout();
            this.paDate.SuspendLayout();
            this.paBtn.SuspendLayout();
            this.paHesab.SuspendLayout();
            this.pnlFactor.SuspendLayout();
            this.paType.SuspendLayout();
            this.pnlReportID.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpMain
            // 
            this.gpMain.Controls.Add(this.pnlFilterBy);
            this.gpMain.Controls.Add(this.pnlReportID);
            this.gpMain.Controls.Add(this.paType);
            this.gpMain.Controls.Add(this.paHesab);
            this.gpMain.Controls.Add(this.paBtn);
            this.gpMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpMain.Location = new System.Drawing.Point(0, 0);
            this.gpMain.Name = "gpMain";
            this.gpMain.Size = new System.Drawing.Size(460, 400);
            this.gpMain.TabIndex = 0;
            // 
            // paHesab
            // 
            this.paHesab.Controls.Add(this.laNameHesab);
            this.paHesab.Controls.Add(this.txtCodeHesab);
            this.paHesab.Controls.Add(this.laCodeHesab);
            this.paHesab.Dock = System.Windows.Forms.DockStyle.Top;
            this.paHesab.Name = "paHesab";
            this.paHesab.Size = new System.Drawing.Size(460, 34);
            this.paHesab.TabIndex = 0;
            // 
            // laCodeHesab
            // 
            this.laCodeHesab.Location = new System.Drawing.Point(370, 7);
            this.laCodeHesab.Name = "laCodeHesab";
            this.laCodeHesab.Size = new System.Drawing.Size(80, 20);
            this.laCodeHesab.TabIndex = 0;
            this.laCodeHesab.Text = "کد حساب :";
            // 
            // txtCodeHesab
            // 
            this.txtCodeHesab.Location = new System.Drawing.Point(260, 7);
            this.txtCodeHesab.Name = "txtCodeHesab";
            this.txtCodeHesab.Size = new System.Drawing.Size(105, 20);
            this.txtCodeHesab.TabIndex = 1;
            this.txtCodeHesab.Leave += new System.EventHandler(this.txtCodeHesab_Leave);
            // 
            // laNameHesab
            // 
            this.laNameHesab.Location = new System.Drawing.Point(10, 7);
            this.laNameHesab.Name = "laNameHesab";
            this.laNameHesab.Size = new System.Drawing.Size(245, 20);
            this.laNameHesab.TabIndex = 2;
            // 
            // paType
            // 
            this.paType.Controls.Add(this.RBtnReportID);
            this.paType.Controls.Add(this.RBtnFilterBy);
            this.paType.Dock = System.Windows.Forms.DockStyle.Top;
            this.paType.Name = "paType";
            this.paType.Size = new System.Drawing.Size(460, 30);
            this.paType.TabIndex = 1;
            // 
            // RBtnFilterBy
            // 
            this.RBtnFilterBy.Checked = true;
            this.RBtnFilterBy.Location = new System.Drawing.Point(300, 5);
            this.RBtnFilterBy.Name = "RBtnFilterBy";
            this.RBtnFilterBy.Size = new System.Drawing.Size(150, 20);
            this.RBtnFilterBy.TabIndex = 0;
            this.RBtnFilterBy.Text = "فیلتر بر اساس فاکتور";
            // 
            // RBtnReportID
            // 
            this.RBtnReportID.Location = new System.Drawing.Point(140, 5);
            this.RBtnReportID.Name = "RBtnReportID";
            this.RBtnReportID.Size = new System.Drawing.Size(150, 20);
            this.RBtnReportID.TabIndex = 1;
            this.RBtnReportID.Text = "شماره گزارش";
            this.RBtnReportID.CheckedChanged += new System.EventHandler(this.RBtnReportID_CheckedChanged);
            // 
            // pnlReportID
            // 
            this.pnlReportID.Controls.Add(this.LblReportID);
            this.pnlReportID.Controls.Add(this.ucLabel2);
            this.pnlReportID.Controls.Add(this.TxtReportID);
            this.pnlReportID.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlReportID.Name = "pnlReportID";
            this.pnlReportID.Size = new System.Drawing.Size(460, 34);
            this.pnlReportID.TabIndex = 2;
            // 
            // LblReportID
            // 
            this.LblReportID.Location = new System.Drawing.Point(370, 7);
            this.LblReportID.Name = "LblReportID";
            this.LblReportID.Size = new System.Drawing.Size(80, 20);
            this.LblReportID.TabIndex = 0;
            this.LblReportID.Text = "شماره گزارش";
            // 
            // ucLabel2
            // 
            this.ucLabel2.Location = new System.Drawing.Point(360, 7);
            this.ucLabel2.Name = "ucLabel2";
            this.ucLabel2.Size = new System.Drawing.Size(10, 20);
            this.ucLabel2.TabIndex = 1;
            this.ucLabel2.Text = ":";
            // 
            // TxtReportID
            // 
            this.TxtReportID.Location = new System.Drawing.Point(250, 7);
            this.TxtReportID.Name = "TxtReportID";
            this.TxtReportID.Size = new System.Drawing.Size(105, 20);
            this.TxtReportID.TabIndex = 2;
            this.TxtReportID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtReportID_KeyDown);
            this.TxtReportID.Leave += new System.EventHandler(this.TxtReportID_Leave);
            // 
            // pnlFilterBy
            // 
            this.pnlFilterBy.Controls.Add(this.ucLevel);
            this.pnlFilterBy.Controls.Add(this.paDate);
            this.pnlFilterBy.Controls.Add(this.pnlFactor);
            this.pnlFilterBy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFilterBy.Name = "pnlFilterBy";
            this.pnlFilterBy.TabIndex = 3;
            // 
            // pnlFactor
            // 
            this.pnlFactor.Controls.Add(this.LabFactor);
            this.pnlFactor.Controls.Add(this.ucLabel1);
            this.pnlFactor.Controls.Add(this.TxtFactor);
            this.pnlFactor.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlFactor.Name = "pnlFactor";
            this.pnlFactor.Size = new System.Drawing.Size(460, 34);
            this.pnlFactor.TabIndex = 0;
            // 
            // LabFactor
            // 
            this.LabFactor.Location = new System.Drawing.Point(370, 7);
            this.LabFactor.Name = "LabFactor";
            this.LabFactor.Size = new System.Drawing.Size(80, 20);
            this.LabFactor.TabIndex = 0;
            this.LabFactor.Text = "شماره فاکتور";
            // 
            // ucLabel1
            // 
            this.ucLabel1.Location = new System.Drawing.Point(360, 7);
            this.ucLabel1.Name = "ucLabel1";
            this.ucLabel1.Size = new System.Drawing.Size(10, 20);
            this.ucLabel1.TabIndex = 1;
            this.ucLabel1.Text = ":";
            // 
            // TxtFactor
            // 
            this.TxtFactor.Location = new System.Drawing.Point(250, 7);
            this.TxtFactor.Name = "TxtFactor";
            this.TxtFactor.Size = new System.Drawing.Size(105, 20);
            this.TxtFactor.TabIndex = 2;
            this.TxtFactor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtFactor_KeyDown);
            this.TxtFactor.Leave += new System.EventHandler(this.TxtFactor_Leave);
            // 
            // paDate
            // 
            this.paDate.Controls.Add(this.laAzTarikh);
            this.paDate.Controls.Add(this.txtAzTarikh);
            this.paDate.Controls.Add(this.laTaTarikh);
            this.paDate.Controls.Add(this.txtTaTarikh);
            this.paDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.paDate.Name = "paDate";
            this.paDate.Size = new System.Drawing.Size(460, 34);
            this.paDate.TabIndex = 1;
            // 
            // laAzTarikh
            // 
            this.laAzTarikh.Location = new System.Drawing.Point(370, 7);
            this.laAzTarikh.Name = "laAzTarikh";
            this.laAzTarikh.Size = new System.Drawing.Size(80, 20);
            this.laAzTarikh.TabIndex = 0;
            this.laAzTarikh.Text = "از تاریخ :";
            // 
            // txtAzTarikh
            // 
            this.txtAzTarikh.Location = new System.Drawing.Point(260, 7);
            this.txtAzTarikh.Name = "txtAzTarikh";
            this.txtAzTarikh.Size = new System.Drawing.Size(105, 20);
            this.txtAzTarikh.TabIndex = 1;
            // 
            // laTaTarikh
            // 
            this.laTaTarikh.Location = new System.Drawing.Point(150, 7);
            this.laTaTarikh.Name = "laTaTarikh";
            this.laTaTarikh.Size = new System.Drawing.Size(80, 20);
            this.laTaTarikh.TabIndex = 2;
            this.laTaTarikh.Text = "تا تاریخ :";
            // 
            // txtTaTarikh
            // 
            this.txtTaTarikh.Location = new System.Drawing.Point(40, 7);
            this.txtTaTarikh.Name = "txtTaTarikh";
            this.txtTaTarikh.Size = new System.Drawing.Size(105, 20);
            this.txtTaTarikh.TabIndex = 3;
            // 
            // ucLevel
            // 
            this.ucLevel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucLevel.Name = "ucLevel";
            this.ucLevel.TabIndex = 2;
            // 
            // paBtn
            // 
            this.paBtn.Controls.Add(this.btnExit);
            this.paBtn.Controls.Add(this.btnOK);
            this.paBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.paBtn.Name = "paBtn";
            this.paBtn.Size = new System.Drawing.Size(460, 40);
            this.paBtn.TabIndex = 4;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(250, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 25);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "تایید";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(120, 8);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(90, 25);
            this.btnExit.TabIndex = 1;
            this.btnExit.Text = "خروج";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // frmGet_ReportBargKhorojKala
            // 
            this.ClientSize = new System.Drawing.Size(460, 400);
            this.Controls.Add(this.gpMain);
            this.Name = "frmGet_ReportBargKhorojKala";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "گزارش برگ خروج کالا";
            this.Load += new System.EventHandler(this.frmGet_ReportBargKhorojKala_Load);
            this.Shown += new System.EventHandler(this.frmGet_ReportBargKhorojKala_Shown);
            this.gpMain.ResumeLayout(false);
            this.pnlFilterBy.ResumeLayout(false);
            this.paDate.ResumeLayout(false);
            this.paBtn.ResumeLayout(false);
            this.paHesab.ResumeLayout(false);
            this.pnlFactor.ResumeLayout(false);
            this.paType.ResumeLayout(false);
            this.pnlReportID.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
