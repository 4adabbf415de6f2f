/*
 * Runs a dialog that moves account balances into a new financial period. It writes an opening
 * document from the Ef controls and a closing document from the Ekh controls, through a DBEntegal
 * data context built on DBNewSal's connection string. CodeHesabEf and CodeHesabEkh turn the two
 * typed codes into VCodeHesabEf and _VCodeHesabEkh. The buttons then run DoPre, btnCancel_Click or
 * btnEslah_Click, which read the decimal list ListThrong in pairs from its end and pass them to
 * san_no.InsertSanads and UpDateSanadSubst. When a write throws, a codetropic note goes to a
 * default-constructed context, a fresh DBEntegal is opened and earlier entries are tried, except
 * that an exception mentioning NoSandogh shows a message and stops. DoExit writes from ListThrong,
 * the grid or both, as the flags IsEntegalSanad, IsEntegalMojadad and ExistSanadEf decide, then
 * closes the form with the given result.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using System.Xml.Linq;

namespace Elsanex
{
    public partial class frmBastanHesabDaem : Fennotro8Form
    {
        #region Properties
        /// <summary>
        /// Source (Ef) and destination (Ekh) accounts, null until CodeHesab resolves a typed code.
        /// The buttons check them for null before any document is written, and every write reads
        /// their code.
        /// </summary>
        DataBaseControlers.viewhesab VCodeHesabEf = null, _VCodeHesabEkh = null;//For Enteghal
        /// <summary>
        /// Created in the Load handler. btnEslah_Click uses it for the correction call, and the
        /// AddEditDeleHesab overload receives it by ref.
        /// </summary>
        DataBaseControlers.clsDBHesab objDBHesab;
        DataBaseControlers.ClsDBSelects objDBSelects = new ClsDBSelects();
        /// <summary>
        /// Supplies LevelTypesDataTable, the code-to-title source that the Load handler attaches to
        /// the grid's code column.
        /// </summary>
        clsDataBase.Selects objSelects = new clsDataBase.Selects();
        /// <summary>
        /// Flat list of decimals consumed in pairs from the end: the last index and the one before
        /// it feed InsertSanads, and the indexes two, four and so on below the last feed
        /// UpDateSanadSubst. A count of zero means nothing to transfer and sends the buttons to
        /// DoEscape or straight to DoExit.
        /// </summary>
        List<decimal> ListThrong = new List<decimal>();
        List<viewhesab> _ListHesab;

        /// <summary>
        /// Built once in the Load handler. RBtn_CheckedChanged only swaps these three instances
        /// between the grid's CodeTitleEx slots 0 to 2, so they must exist before either radio
        /// button changes.
        /// </summary>
        private ClsColumnProperties ColPro__code, ColPro__onvan, ColPro__onvanT;

        /// <summary>
        /// Period bounds forwarded to the Potential form in DoPre and to HappendSelect2 in DoExit;
        /// they are not read anywhere else here.
        /// </summary>
        private string StartDate;
        private string EndDate;

        public string NameNewSal { get; set; }
        /// <summary>
        /// Context for the new period. Its connection string is reused every time a fresh DBEntegal
        /// is created, and CurrentNumber reads document numbers from it.
        /// </summary>
        private LinqDataBaseDataContext DBNewSal { get; set; }
        public bool IsEntegalSanad { get; set; }
        /// <summary>
        /// اگر همزمان تنظیمات کدهای تجمیعی فعال باشد
        /// کد فعلی ساخته می شوند جدید لیست
        /// خالی است ListHesab می شود Nothing در صورتی که
        /// </summary>
        internal List<viewhesab> ListHesab
        {
            get { return _ListHesab; }
            set { _ListHesab = value; }
        }
        /// <summary>
        /// Set by the caller before the form loads. The Load handler branches on it, and only when
        /// it is true is ListHesab filled; btnEslah_Click refuses to run otherwise.
        /// </summary>
        public bool IsEntegalMojadad { get; set; }
        /// <summary>
        /// Tells the Load handler and DoExit whether an opening document already exists. When true,
        /// DoExit reuses San_noEf as the document number instead of asking CurrentNumber.
        /// </summary>
        public bool ExistSanadEf { get; set; }
        internal int San_noEf
        {
            // TryParse leaves number at zero on failure, so a label reading "" or "abc" yields 0
            // rather than throwing; "57" yields 57.
            get { int number; int.TryParse(LblSan_noEf.Text, out number); return number; }
            set { LblSan_noEf.Text = value.ToString(); }
        }
        public DataBaseControlers.viewhesab VCodeHesabEf1
        {
            get { return VCodeHesabEf; }
            set { VCodeHesabEf = value; }
        }
        /// <summary>
        /// Reads and writes the date text box directly, so assigning DateSanadEf changes the
        /// control and any later read returns what the user has typed since.
        /// </summary>
        internal string DateSanadEf
        {
            get { return TxtDateSanadEf.Text; }
            set { TxtDateSanadEf.Text = value; }
        }
        internal string SharhEf
        {
            get { return txtSharhEf.Text; }
            set { txtSharhEf.Text = value; }
        }
        internal int San_noEkh
        {
            get { int number; int.TryParse(LblSan_noEkh.Text, out number); return number; }
            set { LblSan_noEkh.Text = value.ToString(); }
        }
        public DataBaseControlers.viewhesab VCodeHesabEkh
        {
            get { return _VCodeHesabEkh; }
            set { _VCodeHesabEkh = value; }
        }
        internal string DateSanadEkh
        {
            get { return TxtDateSanadEkh.Text; }
            set { TxtDateSanadEkh.Text = value; }
        }
        internal string SharhEkh
        {
            get { return txtSharhEkh.Text; }
            set { txtSharhEkh.Text = value; }
        }
        /// <summary>
        /// Read-only view of the reverse-row check box; DoPre passes it to the Potential form.
        /// </summary>
        public bool saptMakos
        {
            get
            {
                return ChBoxRadifMakos.Checked;
            }
        }

        public string NameSubstation { get; set; }
        /// <summary>
        /// Nullable substation filter. setGrid compares potential rows against it, and DoPre
        /// forwards it to the Potential form.
        /// </summary>
        public byte? IDSubstation { get; set; }
        #endregion

        #region Enome
        /// <param name="IsEntegalSanad">
        /// ورودی/خروجی
        /// چنانچه توازن نداشته باشد هشدار می دهد
        /// true فعال و 
        /// است False در صورت عدم موازنه سند ها منتقل نمی شوند و مقدار
        /// </param>
        /// <param name="IsEntegalMojadad">چنانچه سند افتتاحیه تراز نبود هشدار می دهد Trace</param>
        public frmBastanHesabDaem(EnSetrr ESetrr, user CurrentUsers, LinqDataBaseDataContext DBNewSal, string NameNewSal, bool IsEntegalSanad, string StartDate, string EndDate, byte? IDSubstation, string NameSubstation, bool IsEntegalMojadad)
        {
            // Must run first, because every line below touches controls that InitializeComponent
            // creates.
            InitializeComponent();

            //To Normalize groupBox
            Global.NormalizeControls.NormalizeGP(ref GPnlSanadEF);
            Global.NormalizeControls.NormalizeGP(ref GPnlSanadEkh);

            // WorkUsers1 is a new user object built from CurrentUsers. DoPre later copies its
            // properties into the Potential form's WorkUsers.
            WorkUsers1 = new user(CurrentUsers);
            WorkUsers.Edit = true;
            // Stores the constructor arguments before the Load handler runs, because that handler
            // and every button handler read these fields rather than parameters.
            this.ESETRR = ESetrr; this.NameNewSal = NameNewSal;
            this.DBNewSal = DBNewSal;
            this.IsEntegalSanad = IsEntegalSanad; this.IsEntegalMojadad = IsEntegalMojadad;
            this.StartDate = StartDate; this.EndDate = EndDate;
            this.IDSubstation = IDSubstation; this.NameSubstation = NameSubstation;

            // When GetKhodkar returns true for this user and the closing column setting, the
            // accounts panel is taken out of the tab order; it stays clickable.
            if (Global.FennotroHKomakSetrrCols.GetKhodkar(CurrentUsers, (short)KGridHKomakS.Col_SetrrHBastan))
                GPnlHesab.TabEnabled = false;
        }
        #endregion

        #region Load
        /// <summary>
        /// Control data is ready only after this handler, because it builds the grid column
        /// properties, clears the fields through DefineKey and loads ListHesab.
        /// </summary>
        private void frmBastanHesabDaem_Load(object sender, EventArgs e)
        {
            // Starts the reverse-row check box from the stored LastMakosed value. btnEslah_Click,
            // btnCancel_Click and DoExit branch on this box.
            ChBoxRadifMakos.Checked = ClsDBMakseds.LastMakosed(false);

            Function.setValueToControls(typeof(UserControls.UCButton), null, null, "", ButtonProperty.Enabled, "btnFinish");
            Function.setValueToControls(typeof(UserControls.UCButton), null, null, "", ButtonProperty.Enabled, "btnc");

            Global.NormalizeControls.NormalizeTableLayoutPanelCols(ref fennotro8TableLayoutPanel1);
            #region Defined
            //Ctrl
            objDBHesab = new clsDBHesab();

            #region Grid
            // setGrid reads the grid's current row and the DBEntegal context, so both must already
            // be usable when the form loads.
            setGrid();
            #endregion

            //Kh
            if (!Global.ThisIsTebA(WorkUsers))
            {
                Global.FennotroHKomakSetrrCols.GetKhodkar(WorkUsers, (short)KGridHKomakS.Col_SetrrHBastan);
            }

            //Display
            label2.Text = "دوره مالی" + " " + NameNewSal;

            // Three cases. A re-transfer in document-transfer mode with an existing opening
            // document takes a new number for Ef and copies the Ef date and description into the
            // Ekh fields. A re-transfer alone shows the existing opening document, or puts a fresh
            // number on both labels. Any other combination touches neither label.
            if (IsEntegalMojadad && IsEntegalSanad && ExistSanadEf)
            {
                LblSan_noEf.Text = san_no.CurrentNumber(DBNewSal, "423").ToString();
                // DateSanadEf and SharhEf read the Ef text boxes, so the Ekh fields become copies
                // of what Ef currently holds; Update forces an immediate repaint.
                TxtDateSanadEkh.Text = DateSanadEf; TxtDateSanadEkh.Update();
                txtSharhEkh.Text = SharhEf; txtSharhEkh.Update();
                TxtCodeEkh.Focus();
            }
            else if (IsEntegalMojadad)
            {
                if (ExistSanadEf)
                {
                    // Rewrites the label through San_noEf's parse, so its text becomes a plain
                    // integer: "0012" becomes "12", and non-numeric text becomes "0".
                    LblSan_noEf.Text = San_noEf.ToString();
                    TxtDateSanadEf.Text = DateSanadEf;
                    txtSharhEf.Text = SharhEf;
                }
                else
                {
                    // Both labels get the same CurrentNumber value, read twice from DBNewSal.
                    LblSan_noEf.Text = san_no.CurrentNumber(DBNewSal, "423").ToString();
                    LblSan_noEkh.Text = san_no.CurrentNumber(DBNewSal, "423").ToString();
                }

                TxtCodeEf.Focus();
            }
            #endregion

            #region GridEF Styles
            fennotro8DataGridView1.RowHeadersVisible = true;
            fennotro8DataGridView1.AllowUserToAddRows = true;
            fennotro8DataGridView1.AllowUserToDeleteRows = true;
            fennotro8DataGridView1.BackgroundColor = System.Drawing.Color.White;

            //جمع زیر
            fennotro8DataGridView1.BottomTotalCols = ";0;1;";

            //Cols level
            ColPro__code = new ClsColumnProperties();
            ColPro__code.ColumnName = "code";
            ColPro__code.Max = 13;
            ColPro__code.Min = 6;
            ColPro__code.Ex = true;

            // Ties the code column to LevelTypesDataTable, so a typed code is looked up there and
            // its title column supplies the displayed text.
            ColPro__code.ValueProperty =
            new ClsColumnProperties.
            DataValue(objSelects.LevelTypesDataTable, "code", "title", 1);

            ColPro__onvan = new ClsColumnProperties();
            ColPro__onvan.ColumnName = "title";
            ColPro__onvan.ReadOnly = true;
            ColPro__onvan.AutoComplete = true;
            ColPro__onvan.Ex = true;

            ColPro__onvanT = new ClsColumnProperties();
            ColPro__onvanT.ColumnName = "titleT";
            ColPro__onvanT.ReadOnly = true;
            ColPro__onvanT.AutoComplete = true;
            ColPro__onvanT.Ex = true;

            // Slot 0 holds the code column and slots 1 and 2 the two title columns.
            // RBtn_CheckedChanged rewrites these same three slots.
            fennotro8DataGridView1.CodeTitleEx[0] = ColPro__code;
            fennotro8DataGridView1.CodeTitleEx[1] = ColPro__onvan;
            fennotro8DataGridView1.CodeTitleEx[2] = ColPro__onvanT;

            // The chained assignment puts one shared ClsColumnProperties instance in slots 3, 4
            // and 5, so changing a property through any of them changes all three.
            fennotro8DataGridView1.CodeTitleEx[5] = fennotro8DataGridView1.CodeTitleEx[4] = fennotro8DataGridView1.CodeTitleEx[3]
                = new ClsColumnProperties() { Ex = true, ForeDisable = Color.White };
            #endregion

            //Ctrl
            DefineKey();

            // ListHesab stays null unless this is a re-transfer. btnEslah_Click queries it only
            // after confirming IsEntegalMojadad, and fetchHesab passes it on as is.
            if (IsEntegalMojadad)
                ListHesab = DBHesab.Select(LevelHesab.Kol);

            TxtCodeEf.Focus();
        }

        /// <summary>
        /// Reached from btnGhabol_Click and btnCancel_Click once both accounts are set. It fills
        /// ListThrong when needed, then writes the opening document from it, logging and skipping
        /// entries whose write fails.
        /// </summary>
        private void DoPre()
        {
            // Only outside document-transfer mode, and only while the list is empty, is the
            // Potential form shown modally to produce the list; a second call with entries left
            // reuses them.
            if (IsEntegalSanad == false && ListThrong.Count == 0)
            {
                var FPotential = Global.FennotroFormOfNameTable.FormOfNameTable(NameTables.Potential);
                FPotential.StartDate = StartDate; FPotential.EndDate = EndDate;
                FPotential.NameNewSal = DBNewSal.CurrentUser;
                // The Potential form works with a copy of this form's user properties and always
                // in full add/edit/delete mode, whatever mode this form is in.
                FPotential.WorkUsers.CopyProperty(WorkUsers1);
                FPotential.ESETRR = EnSetrr.AdditionAndEdittingAndDeleting;
                FPotential.IsEntegalMojadad = IsEntegalMojadad;
                FPotential.IDSubstation = IDSubstation;
                FPotential.NameSubstation = NameSubstation;
                FPotential._saptMakos = saptMakos;

                FPotential.ShowDialog();
                ListThrong = FPotential.ListThrong;
                // The first ten entries are dropped, or all of them if fewer come back.
                if (ListThrong.Count == 0)
                    DoEscape();
                else
                    ListThrong.RemoveRange(0, Math.Min(10, ListThrong.Count));//حذف 10 حساب بالانس قبلی
            }

            if (ListThrong.Count == 0)
                DoEscape();
            else
            {
                // A separate context on the new period's connection string, so a failed write can
                // be abandoned by replacing this object without touching DBNewSal.
                var DBEntegal =
                    new LinqDataBaseDataContext(DBNewSal.Connection.ConnectionString, Global.mappingInformation);

                // Default-constructed context used for the account lookups and the codetropic
                // notes that record entries not transferred.
                var DBOld = new LinqDataBaseDataContext();
                // i points at the top of the next pair. The loop runs while i is above 0, so
                // ListThrong[i - 1] is always a valid index inside it.
                int i = ListThrong.Count - 1;
                decimal ii = ListThrong[i];
                while (i > 0)
                {
                    try
                    {
                        // The pair (ListThrong[i], ListThrong[i - 1]) goes to InsertSanads with
                        // both accounts, and the returned number is reused for each follow-up
                        // update. With six entries a0..a5, the insert uses a5 and a4.
                        var san_no2 = san_no.InsertSanads(DBEntegal, 0, 167, ListThrong[i], Current.UserName,
                            TxtDateSanadEf.Text, san_no.CodeSanadsType.افتتاحیه,
                            VCodeHesabEf.code, "دوره مالی " + NameNewSal + " انتقالی از " + Environment.NewLine + NameSubstation, 0,
                            ListThrong[i - 1], VCodeHesabEkh.code, 0, false);
                        i -= 2;
                        // Continuing the six-entry example: i drops to 3 and a3 is used. If a3 is
                        // non-zero it is applied, then i drops to 1 and a1 is read. Below index 0
                        // the value is taken as 0m, which ends the inner loop. A zero at index 3
                        // stops it before index 1 is read.
                        decimal ValueAb = i >= 0 ? ListThrong[i] : 0m;
                        while (ValueAb != 0)
                        {
                            // Math.Abs means a negative entry such as -250 is applied as 250.
                            san_no2 = DBEntegal.UpDateSanadSubst(san_no2, VCodeHesabEf.code, Math.Abs(ValueAb),
                                0, DateSanadEf, TxtCodeEf.Text + "  " + txtSharhEf.Text + " با اصلاحیه ");

                            i -= 2;
                            ValueAb = i >= 0 ? ListThrong[i] : 0m;
                        }

                        // One successful insert ends the whole outer loop; no further pairs are
                        // attempted.
                        break;
                    }
                    catch (Exception Exc)
                    {
                        // The exception text is searched for NoSandogh. On a match, a message box
                        // shows the description and the method returns, abandoning the remaining
                        // entries.
                        if (Exc.ToString().Contains("NoSandogh"))
                        {
                            { MessageBox.Show(txtSharhEf.Text, Global.stMG.MGNosandogh, MessageBoxButtons.OK); return; }
                        }

                        // Every later attempt works against a new context instead of the one the
                        // failed call used.
                        DBEntegal = new LinqDataBaseDataContext(DBNewSal.Connection.ConnectionString, Global.mappingInformation);

                        // Normally runs once and breaks. The continue branch below repeats the
                        // lookup with an earlier entry.
                        while (true)
                        {
                            // ii, a value from ListThrong, is looked up as an account code in the
                            // default context, and the match gives the title for the note.
                            var VCodeHesab = Function.SelectWhere(DBOld.hesabs, h => h.code == ii).FirstOrDefault();
                            var CurrentCode = ii;
                            var VHText = "";

                            if (ii != 0)
                                if (VCodeHesab != null)
                                    VHText = VCodeHesab.title;
                                else
                                {
                                    // When the code is absent and i lies strictly between 1 and
                                    // the last index, ii moves two entries down. List.Remove then
                                    // deletes the first element equal to the old value, which
                                    // shifts later indexes, and the lookup repeats.
                                    if (i < ListThrong.Count - 1 && i > 1)
                                    {
                                        i -= 2;
                                        ii = ListThrong[i];
                                        ListThrong.Remove(CurrentCode);
                                        continue;
                                    }

                                    // Second attempt against the new-period context. If that also
                                    // finds nothing, the note is written with an empty title.
                                    VCodeHesab = Function.SelectWhere(DBEntegal.hesabs, h => h.code == ii).FirstOrDefault();
                                    if (VCodeHesab != null)
                                        VHText = VCodeHesab.title;
                                }

                            // Accounts that are not Full also get a view-licence row queued on the
                            // same context, so it is saved by the SubmitChanges below.
                            if (!WorkUsers.Full)
                            {
                                clsDataBase.Licence.AddViewLicenc(LicencValue.Sazmani);
                                DBOld.user_viewlicenc.InsertOnSubmit(clsDataBase.Licence.kh2);
                            }
                            // The note carries the account code and title with a fixed message,
                            // dated from BeginingWorkingDateTime in Shamsi form. It is submitted
                            // at once, so it is stored even if a later step returns early.
                            DBOld.codetropic.InsertOnSubmit(new codetropic()
                            {
                                adad = 0,
                                adad1 = 0,
                                Date = Function.GetShamsiDate(Current.BeginingWorkingDateTime),
                                Rsan_no = 0,
                                Sharh = "حساب" + " " + CurrentCode.ToString() + " " + VHText + " " + "به دلیل موازنه نداشتن منتقل نشد" + "\r\n" +
                                    "در صورت استفاده از فرم سربرگها" + " " + "\r\n" + NameNewSal + " سند آنها را در دوره جدید با شماره سند دستی نصب کنید",
                                strmark = "",
                                Time = Function.GetTimeHHmmss(),
                                username = WorkUsers.Username
                            }); DBOld.SubmitChanges();

                            // Replaced again after the note, so the retry starts clean.
                            DBEntegal = new LinqDataBaseDataContext(DBNewSal.Connection.ConnectionString, Global.mappingInformation);

                            // i moves two entries on, toward the start of the list, before the
                            // outer loop retries, and ii becomes the code looked up on the next failure.
                            i -= 2;
                            ii = i >= 0 ? ListThrong[i] : 0m;
                            // Back in the outer loop, the next pair is tried only while i is still
                            // above 0.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resets the form for another source account. It relabels the date, hides the Ef number,
        /// locks the Ekh date, clears both accounts and both re-transfer flags, and focuses the Ef
        /// code box.
        /// </summary>
        private void DoNext()
        {
            LabTopicEfDate.Text = "تاریخ مبدا:";
            LabTopicEfSan_no.Visible = false;
            LblSan_noEf.Visible = false;
            TxtDateSanadEkh.Enabled = false;
            VCodeHesabEf = null; _VCodeHesabEkh = null;
            ExistSanadEf = false; IsEntegalMojadad = false;
            TxtCodeEf.Text = TxtDateSanadEkh.Text = txtSharhEkh.Text =
            labOnvanEkh.Text = TxtCodeEkh.Text = "";
            LblSan_noEkh.Text = "0";
            TxtCodeEf.Select(); TxtCodeEf.Enabled = true;
        }

        /// <summary>
        /// Re-enables btnFinish and sets the main tab's text controls to the form's edit state.
        /// Show-only forms get false.
        /// </summary>
        private void DoEscape()
        {
            Function.setValueToControls(typeof(UserControls.UCButton), null, null, "", ButtonProperty.Enabled, "btnFinish");
            ManageProperty.SetTxtsVal(ref fennotro8TableLayoutPanel1, UcTbMain.Name, 2, (ESETRR != EnSetrr.OnlyShow));
        }

        /// <summary>
        /// RBtnHesab puts the code column in slot 0 and the second title column in slots 1 and 2.
        /// RBtnThrongHesab puts the code column in slots 0 and 2 and the first title column in slot
        /// 1. With neither checked, nothing changes.
        /// </summary>
        private void RBtn_CheckedChanged(object sender, EventArgs e)
        {
            if (RBtnHesab.Checked)
            {
                fennotro8DataGridView1.CodeTitleEx[0] = ColPro__code;
                fennotro8DataGridView1.CodeTitleEx[1] = fennotro8DataGridView1.CodeTitleEx[2] = ColPro__onvanT;
            }
            else if (RBtnThrongHesab.Checked)
            {
                fennotro8DataGridView1.CodeTitleEx[0] = fennotro8DataGridView1.CodeTitleEx[2] = ColPro__code;
                fennotro8DataGridView1.CodeTitleEx[1] = ColPro__onvan;
            }
        }

        #region BntGPnlHesab ---- FennotroChangeTexts(txt)
        /// <summary>
        /// Shared by the add, edit and delete buttons. GetFillTable returning null cancels.
        /// Otherwise the grid's code-entry path is called with column roles that depend on the
        /// checked radio button, or with nulls when neither is checked.
        /// </summary>
        private void BtnHesab_Click(object sender, EventArgs e)
        {
            string FillTable = Function.GetFillTable(GPnlHesab);
            if (FillTable == null) return;

            if (RBtnHesab.Checked)
                fennotro8DataGridView1_BeforKeyCodeDown(new Tuple<Fennotro8DataGridView.ColumnProperties?, List<string>,
                    string>(Fennotro8DataGridView.ColumnProperties.Code, new List<string>(
                    new string[] { "title", "code", "titleT", "code" }), FillTable), null);
            else if (RBtnThrongHesab.Checked)
                fennotro8DataGridView1_BeforKeyCodeDown(new Tuple<Fennotro8DataGridView.ColumnProperties?, List<string>,
                    string>(Fennotro8DataGridView.ColumnProperties.Title, new List<string>(
                    new string[] { "titleT", "code", "titleT", "code" }), FillTable), null);
            else
                fennotro8DataGridView1_BeforKeyCodeDown(
                    new Tuple<Fennotro8DataGridView.ColumnProperties?, List<string>, string>(null, null, FillTable), null);
        }
        #endregion

        #region txtComponentEf,"txtComponentEkh"(Leave,KeyDown) --- "txtSharhEf","txtSharhEkh"(Leave,KeyDown)
        private void TxtCodeEf_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter is swallowed so the text box never acts on it. A successful, message-showing
            // code check then moves focus to the date.
            if (e.KeyCode == Keys.Enter) e.SuppressKeyPress = true;
            if (e.KeyCode == Keys.Enter && CodeHesabEf(ChekMode.Obligatory, true)) TxtDateSanadEf.Select();
        }

        private void TxtCodeEf_Leave(object sender, EventArgs e)
        {
            // Leaving the box runs the same required check without messages, so VCodeHesabEf
            // tracks whatever the box holds when focus moves.
            CodeHesabEf(ChekMode.Obligatory);
        }

        private void TxtCodeEkh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) e.SuppressKeyPress = true;
            if (e.KeyCode == Keys.Enter && CodeHesabEkh(ChekMode.Obligatory, true)) TxtDateSanadEkh.Select();
        }

        private void TxtCodeEkh_Leave(object sender, EventArgs e)
        {
            // Only a code that resolves sets the destination description; a failed check leaves
            // the previous text in place.
            if (CodeHesabEkh(ChekMode.Obligatory))
            {
                // Both sides are lowered for a case-insensitive match. A destination title
                // containing "Name_Naive" gives the transfer wording. Otherwise the source title,
                // when a source account is set, is put first.
                if (labOnvanEkh.Text.ToLower().Contains("Name_Naive".ToLower()))
                    txtSharhEkh.Text = "دوره مالی" + " " + NameSubstation + " " + "انتقالی از" + " " + NameNewSal;
                else
                    txtSharhEkh.Text = (VCodeHesabEf == null ? "" : VCodeHesabEf.title) + " " + "دوره مالی" + " " + NameSubstation + " " + "منتقل شده به" + " " + NameNewSal;
            }
        }

        private void txtSharhEf_Leave(object sender, EventArgs e)
        {
            // The non-obligatory check lets the user leave an empty description.
            sharhEf(ChekMode.NonObligatory);
            if (HemnamForRemove == Cursor.Current) Cursor.Current = DefaultCursor;
        }

        private void txtSharhEf_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) e.SuppressKeyPress = true;
            // Keys.Return and Keys.Enter share one value, so only Ctrl+Shift+Enter commits the
            // description; a plain Enter was already swallowed above.
            if (e.Control && e.Shift && e.KeyCode == Keys.Return && sharhEf(ChekMode.Obligatory, true))
            {
                Cursor.Current = Cursors.Arrow;
                ManageProperty.SetTxtsVal(ref fennotro8TableLayoutPanel1, UcTbEF.Name, 2, false);
                SharhEf = txtSharhEf.TextFennotro.Trim();
                // The trimmed description is capped at 1000 characters, so 1200 characters keep
                // the first 1000. The result is then copied into the closing description.
                if (txtSharhEf.Text.Length > 1000)
                    SharhEf = SharhEf.Substring(0, 1000);
                txtSharhEkh.Text = SharhEf;

                ManageProperty.SetTxtsVal(ref fennotro8TableLayoutPanel1, UcTbEF.Name, 2, (ESETRR != EnSetrr.OnlyShow));
                Cursor.Current = DefaultCursor;

                // Moves the user on to the destination account code.
                TxtCodeEkh.Focus();
            }
        }

        private void txtSharhEkh_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) e.SuppressKeyPress = true;
            if (e.Control && e.Shift && e.KeyCode == Keys.Return && sharhEkh(ChekMode.Obligatory, true))
            {
                Cursor.Current = Cursors.Arrow;
                ManageProperty.SetTxtsVal(ref fennotro8TableLayoutPanel1, UcTbEkh.Name, 2, false);
                // Same commit rules as the Ef description: trim, cap at 1000 characters.
                SharhEkh = txtSharhEkh.TextFennotro.Trim();
                if (txtSharhEkh.Text.Length > 1000)
                    SharhEkh = SharhEkh.Substring(0, 1000);

                ManageProperty.SetTxtsVal(ref fennotro8TableLayoutPanel1, UcTbEkh.Name, 2, (ESETRR != EnSetrr.OnlyShow));
                Cursor.Current = DefaultCursor;

                // Puts the user into editing the first grid cell. Row 0 exists even in an empty
                // grid because AllowUserToAddRows is true.
                fennotro8DataGridView1.Focus();
                fennotro8DataGridView1.CurrentCell = fennotro8DataGridView1[0, 0];
                fennotro8DataGridView1.BeginEdit(false);
            }
        }

        private void txtSharhEkh_Leave(object sender, EventArgs e)
        {
            sharhEkh(ChekMode.NonObligatory);
            if (HemnamForRemove == Cursor.Current) Cursor.Current = DefaultCursor;
        }
        #endregion

        #region Button_Click["btn_Next","btnPre","btn_Finish","btn_Escape"]
        /// <summary>
        /// No source account makes this act as the cancel button. A source without a destination
        /// only warns. With both set, DoPre writes the opening document.
        /// </summary>
        private void btnGhabol_Click(object sender, EventArgs e)
        {
            if (VCodeHesabEf == null)
                btnCancel_Click(null, null);
            else if (VCodeHesabEkh == null)
                MessageBox.Show("حساب موجودی-درآمد را تعیین نمایید", "خطا", MessageBoxButtons.OK);
            else
                DoPre();
        }

        private void btnEslah_Click(object sender, EventArgs e)
        {
            // Guards run in order: ExistListThrehs, re-transfer mode, source account, destination
            // account. Each failure returns before anything is written.
            if (!ExistListThrehs()) return;
            if (!IsEntegalMojadad)
            {
                {
                    MessageBox.Show(Global.stMG.MGNonEslah1 + ".", Global.stMG.MGNonEslah, MessageBoxButtons.OK);
                    return;
                }
            }
            if (VCodeHesabEf == null)
            {
                {
                    MessageBox.Show("حساب موجودی-هزینه را تعیین نمایید", "خطا", MessageBoxButtons.OK);
                    return;
                }
            }
            if (VCodeHesabEkh == null)
            {
                {
                    MessageBox.Show("حساب موجودی-درآمد را تعیین نمایید", "خطا", MessageBoxButtons.OK);
                    return;
                }
            }
            // Deferred query. Any() evaluates it, and a source code missing from ListHesab, or
            // Show mode, routes to the cancel path instead.
            var foundRows = ListHesab.Where(t => t.code == VCodeHesabEf.code);
            if (ESETRR == EnSetrr.Show || foundRows.Any() == false)
                btnCancel_Click(null, null);
            else
            {
                // Grid validation always applies. The reverse-row validation is added only while
                // the check box is ticked.
                if (!fennotro8DataGridView1.isValid() ||
                    (ChBoxRadifMakos.Checked && !ClsMakseds.IsValid(fennotro8DataGridView1)))
                    return;

                DialogResult DResult;
                clsDataBase.Licence.SetAccessView(Utilities.LicencValue.Sazmani, false);

                // Users without hasEf get a yes/no prompt. Yes still runs DoExit with Yes; No
                // closes the form with No and skips DoExit entirely.
                if (!WorkUsers.hasEf)
                {
                    {
                        DResult = MessageBox.Show(
                            "هیچکدام از سوابق حسابها منتقل نمی شوند" + "." + Environment.NewLine +
                            "میخواهید با این هشدار تراز نبودن برای پایان دوره استفاده از این فرم را خاتمه بخشید", Global.stMG.MGNonEslah, MessageBoxButtons.YesNo);
                    }
                    if (DResult == DialogResult.Yes)
                    {
                        DoExit(DResult); return;
                    }
                    else
                    {
                        DialogResult = DResult; Close(); return;
                    }
                }

                try
                {
                    // The correction runs only if the user confirms, but DoExit(OK) follows in
                    // either case.
                    if (frmMsg.Ask(Global.stMG.MGEslahCopy + ".", true))
                        objDBHesab.EslahHesabIsSazmani(ChBoxRadifMakos.Checked, VCodeHesabEf.code, TxtDateSanadEf.Text, txtSharhEf.Text.Trim());

                    DoExit(DialogResult.OK); return;
                }
                catch (Exception Exc)
                {
                    // NoSandogh shows a message and returns. Any other exception is logged with
                    // the description, and the form stays open because DoExit was not reached.
                    if (Exc.ToString().Contains("NoSandogh"))
                        {
                            { MessageBox.Show(txtSharhEf.Text, Global.stMG.MGNosandogh, MessageBoxButtons.OK); return; }
                        }


                    new clsLog().AddDataException(UserData, "frmBastanHesabDaem-btn_Done Create", txtSharhEf.TextFennotro, Exc.Message);
                }
            }
        }

        /// <summary>
        /// Decision order: a source without a destination warns; a source with a destination runs
        /// DoPre; with no source, the list decides between a plain cancel and a confirmed finish.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            clsDataBase.Licence.SetAccessView(Utilities.LicencValue.Sazmani, false);

            if (VCodeHesabEf != null && VCodeHesabEkh == null)
                MessageBox.Show("حساب موجودی-درآمد را تعیین نمایید", "خطا", MessageBoxButtons.OK);
            else if (VCodeHesabEf != null)
                DoPre();
            else
            {
                // Setting DialogResult to Cancel closes a modal form, but execution continues. The
                // count check below is skipped, and DoExit still runs with Cancel.
                if (ListThrong.Count == 0)
                    DialogResult = DialogResult.Cancel;
                else if (frmMsg.Ask("هیچ حسابی مرتبط نشده" + "\r\n" + "با استفاده از این فرم موافقین را خاتمه می دهید", true))
                {
                    // A ticked box requires AddMakseds to succeed, and false returns without
                    // closing. An unticked box only refreshes the auto code.
                    if (ChBoxRadifMakos.Checked)
                    {
                        if (!ClsMakseds.AddMakseds(
                            ESETRR == EnSetrr.AdditionAndEdittingAndDeleting && IsEntegalMojadad)) return;
                    }
                    else
                        ClsConnectionSetting.UpdateMakosedAutoCode();
                }
                else
                    return;

                // Same pairing, retry and note logic as DoPre, without dropping leading entries.
                // Here the note's date comes from the Ef date box, and the update text carries a
                // different word.
                if (ListThrong.Count != 0)
                {
                    var DBEntegal =
                        new LinqDataBaseDataContext(DBNewSal.Connection.ConnectionString, Global.mappingInformation);
                    var DBOld = new LinqDataBaseDataContext();
                    int i = ListThrong.Count - 1;
                    decimal ii = ListThrong[i];
                    while (i > 0)
                    {
                        try
                        {
                            var san_no2 = san_no.InsertSanads(DBEntegal, 0, 167, ListThrong[i], Current.UserName,
                            TxtDateSanadEf.Text, san_no.CodeSanadsType.افتتاحیه,
                            VCodeHesabEf.code, "دوره مالی " + NameNewSal + " انتقالی از" + " " + NameSubstation, 0,
                            ListThrong[i - 1], VCodeHesabEkh.code, 0, false);
                            i -= 2;
                            decimal ValueAb = i >= 0 ? ListThrong[i] : 0m;
                            while (ValueAb != 0)
                            {
                                san_no2 = DBEntegal.UpDateSanadSubst(san_no2, VCodeHesabEf.code, Math.Abs(ValueAb),
                                    0, TxtDateSanadEf.Text, TxtCodeEf.Text + " مغایر " + txtSharhEf.Text);

                                i -= 2;
                                ValueAb = i >= 0 ? ListThrong[i] : 0m;
                            }

                            break;
                        }
                        catch (Exception Exc0)
                        {
                            if (Exc0.ToString().Contains("NoSandogh"))
                        {
                            { MessageBox.Show(txtSharhEf.Text, Global.stMG.MGNosandogh, MessageBoxButtons.OK); return; }
                        }

                            DBEntegal = new LinqDataBaseDataContext(DBNewSal.Connection.ConnectionString,Global.mappingInformation);

                            while (true)
                            {
                                var VCodeHesab = Function.SelectWhere(DBOld.hesabs, h => h.code == ii).FirstOrDefault();
                                var CurrentCode = ii;
                                var VHText = "";

                                if (ii != 0)
                                    if (VCodeHesab != null) VHText = VCodeHesab.title;
                                    else
                                    {
                                        if (i < ListThrong.Count - 1 && i > 1)
                                        {
                                            i -= 2;
                                            ii = ListThrong[i];
                                            ListThrong.Remove(CurrentCode);
                                            continue;
                                        }

                                        VCodeHesab = Function.SelectWhere(DBEntegal.hesabs, h => h.code == ii).FirstOrDefault();
                                        if (VCodeHesab != null) VHText = VCodeHesab.title;
                                    }

                                if (!WorkUsers.Full)
                                {
                                    clsDataBase.Licence.AddViewLicenc(LicencValue.Sazmani);
                                    DBOld.user_viewlicenc.InsertOnSubmit(clsDataBase.Licence.kh2);
                                }
                                DBOld.codetropic.InsertOnSubmit(new codetropic()
                                {
                                    adad = 0,
                                    adad1 = 0,
                                    Date = TxtDateSanadEf.Text,
                                    Rsan_no = 0,
                                    Sharh = "حساب" + " " + CurrentCode.ToString() + " " + VHText + " " + "به دلیل موازنه نداشتن منتقل نشد" + "\r\n" +
                                        "در صورت استفاده از فرم سربرگها" + " " + "\r\n" + NameNewSal + " سند آنها را در دوره جدید با شماره سند دستی نصب کنید",
                                    strmark = "",
                                    Time = Function.GetTimeHHmmss(),
                                    username = WorkUsers.Username
                                }); DBOld.SubmitChanges();

                                DBEntegal = new LinqDataBaseDataContext(DBNewSal.Connection.ConnectionString, Global.mappingInformation);

                                i -= 2;
                                ii = i >= 0 ? ListThrong[i] : 0m;
                                break;
                            }
                        }
                    }
                }

                // Hands over whatever DialogResult holds at this point, which is Cancel when the
                // list was empty.
                DoExit(DialogResult);
            }
        }
        #endregion

        #region Metode
        //بازگرداند DialogResult ورودی برای
        private void DoExit(DialogResult DResult)
        {
            // A fresh context on the new period's connection string. The finally block closes it,
            // so it must be assigned before the try.
            DBEntegal = new LinqDataBaseDataContext(DBNewSal.Connection.ConnectionString, Global.mappingInformation);
            clsDataBase.Licence.SetAccessView(Utilities.LicencValue.Sazmani, false);

            try
            {
                Select x = null;
                // In document-transfer mode, HappendSelect2 refills an empty list through its ref
                // parameter before anything is written.
                if (IsEntegalSanad && ListThrong.Count == 0)
                    x = Function.HappendSelect2(DBEntegal, VCodeHesabEkh.code, 0, 0, false, clsDBLevels.LevelHesabDictionary[LevelHesab.Kol],
                            ref ListThrong, DateTimeDuration.das, StartDate, EndDate);

                // Show mode writes nothing but still reaches the finally block, which sets the
                // result and closes.
                if (ESETRR != EnSetrr.Show)
                {
                    // Collects notes for entries that failed; they are saved in one SubmitChanges
                    // near the end.
                    var DB = new LinqDataBaseDataContext();

                    int objective;
                    var jj = new san_no.CodeSanadsType();
                    // Without an existing opening document, a new number and the opening type are
                    // used. Otherwise San_noEf supplies the number, and jj keeps the value its
                    // constructor gave it.
                    if (!ExistSanadEf)
                    {
                        objective = (int)san_no.CurrentNumber(DBEntegal, "423");
                        jj = san_no.CodeSanadsType.افتتاحیه;
                    }
                    else
                        objective = San_noEf;

                    if (IsEntegalSanad && ListThrong.Count != 0)
                    {
                        try
                        {
                            // Needs at least two entries, the last pair. The loop then steps down
                            // by two and stops above 0: with six entries, indexes 3 and 1 are
                            // applied when non-zero, and index 0 is never read.
                            var San_no2 = san_no.InsertSanads(DBEntegal, objective, 167, ListThrong[ListThrong.Count - 1],
                                 Current.UserName, DateSanadEf, jj, VCodeHesabEf.code, "دوره مالی " + DBNewSal.CurrentUser + " انتقالی از " + NameSubstation,
                                 0, ListThrong[ListThrong.Count - 2], VCodeHesabEkh.code, 0, false);

                            for (int i = ListThrong.Count - 3; i > 0; i -= 2)
                            {
                                if (ListThrong[i] != 0)
                                    San_no2 = DBEntegal.UpDateSanadSubst(San_no2, VCodeHesabEf.code,
                                          Math.Abs(ListThrong[i]), 0, TxtDateSanadEf.Text, "");
                            }
                        }
                        catch (Exception Exc0)
                        {
                            if (Exc0.ToString().Contains("NoSandogh"))
                        {
                            { MessageBox.Show(txtSharhEf.Text, Global.stMG.MGNosandogh, MessageBoxButtons.OK); return; }
                        }

                            // Appending two zeros keeps the odd and even positions unchanged. With
                            // six entries, the walk reads indexes 7, 5, 3 and 1, and index 7 is
                            // skipped as zero. The zeros remain in ListThrong afterward.
                            ListThrong.Add(0); ListThrong.Add(0);
                            for (int i = ListThrong.Count - 1; i > 0; i -= 2)
                            {
                                var VCodeHesab = Function.SelectWhere(DBEntegal.hesabs, h => h.code ==
                                    ListThrong[i]).FirstOrDefault();
                                // A note is queued only for a non-zero entry that matches an
                                // account code in the new period; adad1 is the entry just below
                                // it.
                                if (VCodeHesab != null && ListThrong[i] != 0)
                                    DB.codetropic.InsertOnSubmit(new codetropic()
                                    {
                                        adad = ListThrong[i],
                                        adad1 = ListThrong[i - 1],
                                        Date = TxtDateSanadEf.Text,
                                        Rsan_no = (int)san_no.No,
                                        Sharh = "دوره مالی " + DBNewSal.CurrentUser + " انتقالی از",
                                        strmark = "توسط ابزار خواندن و نوشتن از دوره مالی" + NameNewSal + "حساب کد" + VCodeHesab.code.ToString() + " " + VCodeHesab.title + " یا با بروز خطا تصحیح حساب منتقل نشده",
                                        Time = Function.GetTimeHHmmss(),
                                        username = WorkUsers.Username
                                    });
                            }
                            DB.SubmitChanges();

                            New_Enteghal.ViewSub(NameNewSal + Environment.NewLine + "دوره جاری", NameSubstation);
                        }
                    }
                    // Outside re-transfer mode, the opening document comes from the grid. Row 0,
                    // column 3 supplies the insert amount, and later rows add to the same document
                    // number.
                    if (!IsEntegalMojadad)
                    {
                        var San_no2 = san_no.InsertSanads(DBEntegal, objective, 621, 0m, Current.UserName,
                            TxtDateSanadEf.Text, san_no.CodeSanadsType.افتتاحیه,
                            VCodeHesabEf.code, "دوره مالی " + NameNewSal + " انتقالی از" + NameSubstation, 0, fennotro8DataGridView1[3, 0].Value.ToDecimal(),
                            VCodeHesabEkh.code, 0, false);

                        // The loop stops before the last row, which with AllowUserToAddRows is the
                        // empty new row. For RowCount 5, rows 1 to 3 are read.
                        for (int i = 1; i < fennotro8DataGridView1.RowCount - 1; i++)
                        {
                            if (fennotro8DataGridView1[3, i].Value.ToDecimal() != 0)
                            {
                                try
                                {
                                    DBEntegal.UpDateSanadSubst(San_no2, VCodeHesabEf.code,
                                        fennotro8DataGridView1[3, i].Value.ToDecimal(), 0, DateSanadEf, "");
                                }
                                catch (Exception Exc0)
                                {
                                    if (Exc0.ToString().Contains("NoSandogh"))
                        {
                            { MessageBox.Show(txtSharhEf.Text, Global.stMG.MGNosandogh, MessageBoxButtons.OK); return; }
                        }

                                    var VCodeHesab = Function.SelectWhere(DBEntegal.hesabs,
                                        h => h.code == fennotro8DataGridView1[3, i].Value.ToDecimal()).FirstOrDefault();
                                    DB.codetropic.InsertOnSubmit(new codetropic()
                                    {
                                        adad = fennotro8DataGridView1[3, i].Value.ToDecimal(),
                                        adad1 = 0,
                                        Date = TxtDateSanadEf.Text,
                                        Rsan_no = (int)san_no.No,
                                        Sharh = "حساب مبدا در عدم موازنه",
                                        strmark = "",
                                        Time = Function.GetTimeHHmmss(),
                                        username = WorkUsers.Username
                                    });
                                }
                            }

                            // The body runs once with tt at 8. The two tt++ in the call are
                            // evaluated left to right, so column 8 supplies the account code and
                            // column 9 the amount, leaving tt at 10. The catch therefore reads
                            // columns 8 and 9 through tt - 2 and tt - 1.
                            for (int tt = 8; tt <= 8 ; tt++)
                            {
                                // A null cell converts to an empty string, so rows with nothing in
                                // column 8 are skipped.
                                if (Convert.ToString(fennotro8DataGridView1[tt, i].Value).Length != 0)
                                {
                                    try
                                    {
                                        DBEntegal.UpDateSanadSubst(San_no2, fennotro8DataGridView1[tt++, i].Value.ToDecimal(),
                                        0, fennotro8DataGridView1[tt++, i].Value.ToDecimal(), DateSanadEf, "");
                                    }
                                    catch (Exception Exc0)
                                    {
                                        if (Exc0.ToString().Contains("NoSandogh"))
                        {
                            { MessageBox.Show(txtSharhEf.Text, Global.stMG.MGNosandogh, MessageBoxButtons.OK); return; }
                        }

                                        var VCodeHesab = Function.SelectWhere(DBEntegal.hesabs,
                                            h => h.code == fennotro8DataGridView1[tt - 2, i].Value.ToDecimal()).FirstOrDefault();
                                        DB.codetropic.InsertOnSubmit(new codetropic()
                                        {
                                            adad = fennotro8DataGridView1[tt - 2, i].Value.ToDecimal(),
                                            adad1 = fennotro8DataGridView1[tt - 1, i].Value.ToDecimal(),
                                            Date = TxtDateSanadEf.Text,
                                            Rsan_no = (int)san_no.No,
                                            Sharh = "دوره مالی " + DBNewSal.CurrentUser + " انتقالی از",
                                            strmark = "توسط ابزار خواندن و نوشتن از دوره مالی " + NameNewSal + " حساب کد" + fennotro8DataGridView1[tt - 2, i].Value.ToDecimal().ToString() + " " + (VCodeHesab == null ? "" : VCodeHesab.title) + " یا با بروز خطا تصحیح حساب منتقل نشده",
                                            Time = Function.GetTimeHHmmss(),
                                            username = Current.UserName
                                        });
                                    }
                                }
                            }
                        }
                    }

                    // Saves every queued note at once, then closes that context's connection.
                    DB.SubmitChanges();
                    DB.Connection.Close(); DB.connection.CloseEnd();
                }
            }
            catch (Exception Exc0)
            {
                // The return inside this catch still runs the finally block, so the form closes
                // with DResult even after the NoSandogh message.
                if (Exc0.ToString().Contains("NoSandogh"))
                {
                    { MessageBox.Show(txtSharhEf.Text, Global.stMG.MGNosandogh, MessageBoxButtons.OK); return; }
                }

                new clsLog().AddDataException(UserData, "frmBastanHesabDaem-Sub DoExit", TxtCodeEf.Text + txtSharhEf.Text, Exc0.Message);
            }
            finally
            {
                // A ticked box calls AddMakseds(false) except in a full-edit re-transfer that ends
                // with OK, where neither call is made. An unticked box always refreshes the auto
                // code.
                if (ChBoxRadifMakos.Checked && (ESETRR != EnSetrr.AdditionAndEdittingAndDeleting || !IsEntegalMojadad
                    || DResult != System.Windows.Forms.DialogResult.OK))
                    ClsMakseds.AddMakseds(false);
                else if (!ChBoxRadifMakos.Checked)
                    ClsConnectionSetting.UpdateMakosedAutoCode();

                DBEntegal.Connection.Close(); DBEntegal.connection.CloseEnd();
                // Setting the result before Close makes a modal caller see DResult.
                DialogResult = DResult; Close();
            }
        }

        /// <summary>
        /// Resolves OpenHesabType from the sender: the edit button gives a name that depends on the
        /// radio button, while add, delete or no radio give "". It then delegates to the overload,
        /// passing the form's controls by ref.
        /// </summary>
        private void AddEditDeleHesab(object sender)
        {
            //To Normalize groupBox
            if (sender.Equals(BtnDelHesab))
                Global.NormalizeControls.NormalizeGP(ref GPnlHesab);

            string OpenHesabType = "";
            if (sender.Equals(BtnEditHesab) && RBtnHesab.Checked) OpenHesabType = "Name_Hesab";
            else if (sender.Equals(BtnEditHesab) && RBtnThrongHesab.Checked) OpenHesabType = "Name_kol";
            AddEditDeleHesab(sender, ref objDBSelects, ref fennotro8TableLayoutPanel1, ref objDBHesab,
                ref ChBoxRadifMakos, TxtDateSanadEf.TextFennotro, WorkUsers, OpenHesabType);
        }
        #endregion

        #region BntCalc(check----)
        /// <summary>
        /// Turns the Ef tab's text controls off, resolves the code into VCodeHesabEf through ref,
        /// then restores them to the form's edit state. Returns whether a code was accepted.
        /// </summary>
        private bool CodeHesabEf(ChekMode mode, bool showMessage = false)
        {
            ManageProperty.SetTxtsVal(ref fennotro8TableLayoutPanel1, UcTbEF.Name, 2, false);

            bool isEntered = CodeHesab(TxtCodeEf, labOnvanEf, ref VCodeHesabEf, mode, showMessage);

            ManageProperty.SetTxtsVal(ref fennotro8TableLayoutPanel1, UcTbEF.Name, 2, (ESETRR != EnSetrr.OnlyShow));

            return isEntered;
        }

        private bool CodeHesabEkh(ChekMode mode, bool showMessage = false)
        {
            ManageProperty.SetTxtsVal(ref fennotro8TableLayoutPanel1, UcTbEkh.Name, 2, false);

            // The backing field is passed because C# cannot pass a property by ref.
            bool isEntered = CodeHesab(TxtCodeEkh, labOnvanEkh, ref _VCodeHesabEkh, mode, showMessage);

            ManageProperty.SetTxtsVal(ref fennotro8TableLayoutPanel1, UcTbEkh.Name, 2, (ESETRR != EnSetrr.OnlyShow));

            return isEntered;
        }

        /// <summary>
        /// Same wrapping as CodeHesabEf around the description check.
        /// </summary>
        private bool sharhEf(ChekMode mode, bool showMessage = false)
        {
            ManageProperty.SetTxtsVal(ref fennotro8TableLayoutPanel1, UcTbEF.Name, 2, false);

            bool isEntered = sharh(txtSharhEf, mode, showMessage);

            ManageProperty.SetTxtsVal(ref fennotro8TableLayoutPanel1, UcTbEF.Name, 2, (ESETRR != EnSetrr.OnlyShow));

            return isEntered;
        }

        private bool sharhEkh(ChekMode mode, bool showMessage = false)
        {
            ManageProperty.SetTxtsVal(ref fennotro8TableLayoutPanel1, UcTbEkh.Name, 2, false);

            bool isEntered = sharh(txtSharhEkh, mode, showMessage);

            ManageProperty.SetTxtsVal(ref fennotro8TableLayoutPanel1, UcTbEkh.Name, 2, (ESETRR != EnSetrr.OnlyShow));

            return isEntered;
        }
        #endregion

        //Set Text Of GrooupPanelHesab
        private void setTxtGPnlHesab()
        {
            // With neither radio button checked, the panel title keeps its previous text.
            if (RBtnHesab.Checked)
                GPnlHesab.Text = "Name_Hesab";
            else if (RBtnThrongHesab.Checked)
                GPnlHesab.Text = "Name_kol";
        }

        /// <summary>
        /// Besides clearing the fields, this puts "0" into both descriptions and both number
        /// labels, relabels the Ef date, shows the Ef number, unlocks and empties the Ekh date, and
        /// removes all grid rows.
        /// </summary>
        private void SetDefaultValue()
        {
            ManageProperty.SetTxtsVal(ref fennotro8TableLayoutPanel1, UcTbMain.Name, 2, false);

            labOnvanEf.Text = labOnvanEkh.Text = TxtCodeEf.Text = TxtCodeEkh.Text = "";
            txtSharhEf.Text = txtSharhEkh.Text = LblSan_noEf.Text = LblSan_noEkh.Text = "0";

            LabTopicEfDate.Text = "تاریخ تا"; LabTopicEfSan_no.Visible = true;
            LblSan_noEf.Visible = true; TxtDateSanadEkh.Enabled = true; TxtDateSanadEkh.Text = "";

            fennotro8DataGridView1.Rows.Clear();

            ManageProperty.SetTxtsVal(ref fennotro8TableLayoutPanel1, UcTbMain.Name, 2, (ESETRR != EnSetrr.OnlyShow));
        }

        /// <summary>
        /// Needs a current grid row. Depending on the radio button, it loads the destination fields
        /// from ListHesab or takes the non-main fetch, then recalculates through setGrid.
        /// </summary>
        private void fetchHesab(bool isLoad)
        {
            if (RBtnHesab.Checked)
            {
                ChangeEx(fennotro8DataGridView1[3, fennotro8DataGridView1.CurrentRow.Index], false);
                ChangeEx(fennotro8DataGridView1[4, fennotro8DataGridView1.CurrentRow.Index], false);

                // San_noEkh is a property, so it goes through a local for the ref call and is
                // written back. A label reading "12" passes 12, and whatever fetchHesabs leaves is
                // shown.
                var sanNoEkh = San_noEkh;
                colAsheyaBedehkar =
                    objDBSelects.fetchHesabs(ListHesab, ref TxtCodeEkh, ref labOnvanEkh, ref TxtDateSanadEkh, ref sanNoEkh, ref txtSharhEkh);
                San_noEkh = sanNoEkh;
                ChangeEx(fennotro8DataGridView1[5, fennotro8DataGridView1.CurrentRow.Index], false);
                ChangeEx(fennotro8DataGridView1[6, fennotro8DataGridView1.CurrentRow.Index], false);
            }
            else if (RBtnThrongHesab.Checked)
            {
                if (labOnvanEkh.Text.ToLower().Contains("Name_Naive".ToLower()))
                {
                    var sanNoEkh = San_noEkh;
                    colAsheyaBedehkar =
                       objDBSelects.fetchHesabs(ListHesab, ref TxtCodeEkh, ref labOnvanEkh, ref TxtDateSanadEkh, ref sanNoEkh, ref txtSharhEkh);
                    San_noEkh = sanNoEkh;
                    ChangeEx(fennotro8DataGridView1[5, fennotro8DataGridView1.CurrentRow.Index], false);
                    ChangeEx(fennotro8DataGridView1[6, fennotro8DataGridView1.CurrentRow.Index], false);
                }
                else
                {
                    // When not loading, cells 3 and 4 of the current row are set one by one.
                    // During a load, setValueToControls applies the change to grid columns 3 and 4
                    // instead.
                    if (!isLoad)
                    {
                        ChangeEx(fennotro8DataGridView1[3, fennotro8DataGridView1.CurrentRow.Index], false);
                        ChangeEx(fennotro8DataGridView1[4, fennotro8DataGridView1.CurrentRow.Index], false);
                    }
                    else
                        Function.setValueToControls(typeof(Fennotro8TextBox), fennotro8DataGridView1, "CodeHesab", null, ButtonProperty.Enabled, true,
                        new Tuple<int, bool>(3, false), new Tuple<int, bool>(4, false));

                    colAsheyaBedehkar = objDBSelects.fetchHesabsNonMain(colAsheyaBedehkar, null);
                }
            }
            setGrid();
        }

        //To dispaly and calc
        private void setGrid()
        {
            var wPotential = Function.SelectWhere(DBEntegal.potentials, x => x.Dateg == fennotro8DataGridView1[9, fennotro8DataGridView1.CurrentRow.Index].Value.ToInt()
                && x.substation == IDSubstation && x.san_no == fennotro8DataGridView1[10, fennotro8DataGridView1.CurrentRow.Index].Value.ToInt()).FirstOrDefault();
            decimal colKhaliBedehkar = 0m, colKhaliAsheyaBes = 0m;
            // A found row with bes set takes the debtor layout. No row, or a null bes, takes the
            // plain layout with zeros for missing values. Example: bes null, bed 500, Ost null
            // gives column 3 the value 500 and column 4 the value 0.
            bool isBedehi = wPotential == null ? false : wPotential.bes.HasValue;
            if (isBedehi)
            {
                ColPro__Value = fennotro8DataGridView1.SetColProBedehkar(colAsheyaBedehkar, wPotential.bes.Value, new System.Threading.CancellationToken());
                ChangeEx(fennotro8DataGridView1[3, fennotro8DataGridView1.CurrentRow.Index], true);
            }
            else
            {
                if (wPotential != null && wPotential.bed.HasValue)
                    colKhaliBedehkar = wPotential.bed.Value;

                ColPro__Value = fennotro8DataGridView1.SetColPro(colKhaliBedehkar, new System.Threading.CancellationToken());
                ChangeEx(fennotro8DataGridView1[3, fennotro8DataGridView1.CurrentRow.Index]);
            }
            if (!isBedehi)
            {
                if (wPotential != null && wPotential.Ost.HasValue)
                    colKhaliAsheyaBes = wPotential.Ost.Value;

                ColPro__Value = fennotro8DataGridView1.SetColPro(colKhaliAsheyaBes, new System.Threading.CancellationToken());
                ChangeEx(fennotro8DataGridView1[4, fennotro8DataGridView1.CurrentRow.Index], true);
            }
            else
            {
                if (wPotential != null && wPotential.Ost.HasValue)
                    colAsheyaBedehkar = wPotential.Ost.Value;

                ColPro__Value = fennotro8DataGridView1.SetColPro(colAsheyaBedehkar, new System.Threading.CancellationToken());
                ChangeEx(fennotro8DataGridView1[4, fennotro8DataGridView1.CurrentRow.Index]);
            }
            // Each SetColPro call replaces ColPro__Value, so after this method it holds the result
            // for cell 7.
            ColPro__Value = fennotro8DataGridView1.SetColPro(fennotro8DataGridView1.Rows[fennotro8DataGridView1.CurrentRow.Index].Cells[7]);
        }

        /// <summary>
        /// Date keys are set before SetDefaultValue clears the date text.
        /// </summary>
        private void DefineKey()
        {
            //To Set Keys of dateTimeProviders
            Global.SetDateKeys(TxtDateSanadEf); Global.SetDateKeys(TxtDateSanadEkh);

            SetDefaultValue();
        }
        #endregion

        #region Designer
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel2;
        private UserControls.UCButton btnCancel;
        private UserControls.UCButton btnGhabol;
        private UserControls.UCButton btnEslah;
        private UserControls.NewUCGroupPanel newFennotro8GroupPanel1;
        private UserControls.NewUCGroupPanel GPnlHesab;
        private UserControls.UCTableLayoutPanel fennotro8TableLayoutPanel1;
        /// <summary>
        /// ColumnCount in InitializeComponent is 11, covering the highest index read here, column
        /// 10.
        /// </summary>
        private Fennotro8DataGridView fennotro8DataGridView1;
        private System.Windows.Forms.Panel pnlButton;
        private UserControls.UCButton BtnDelHesab;
        private UserControls.UCButton BtnEditHesab;
        private UserControls.UCButton BtnAddHesab;
        private UserControls.NewUCGroupPanel GPnlSanadEkh;
        /// <summary>
        /// Drives the reverse-row branches in btnEslah_Click, btnCancel_Click and DoExit, and its
        /// state goes to the Potential form.
        /// </summary>
        private UserControls.MyCheckBox ChBoxRadifMakos;
        private Fennotro8TextBox txtSharhEkh;
        private UserControls.UCLabel LabTopicEkhSharh;
        private UserControls.UCLabel LblSan_noEkh;
        private UserControls.UCLabel LabTopicEkhSan_no;
        private Fennotro8TextBox TxtCodeEkh;
        private UserControls.UCLabel labOnvanEkh;
        private UserControls.UCLabel LabTopicEkhCode;
        private UserControls.UCLabel LabTopicEkhDate;
        private System.Windows.Forms.Panel panel1;
        private UserControls.MyRadioButton RBtnThrongHesab;
        private UserControls.MyRadioButton RBtnHesab;
        private UserControls.MyCheckBox myCheckBox1;
        private UserControls.NewUCGroupPanel GPnlSanadEF;
        private Fennotro8TextBox txtSharhEf;
        private UserControls.UCLabel LabTopicEfSharh;
        private UserControls.UCLabel LabTopicEfSan_no;
        private Fennotro8TextBox TxtCodeEf;
        private UserControls.UCLabel labOnvanEf;
        private UserControls.UCLabel LabTopicEfCode;
        private UserControls.UCLabel LabTopicEfDate;
        /// <summary>
        /// Holds the Ef number as text; San_noEf parses it back to an integer.
        /// </summary>
        private UserControls.UCLabel LblSan_noEf;
        private System.Windows.Forms.Panel panel3;
        private Fennotro8TextBox TxtDateSanadEf;
        private Fennotro8TextBox TxtDateSanadEkh;

        /// <summary>
        /// Disposes the designer component container when disposing, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out three table rows: a 145-pixel row for the opening and closing groups, a filling
        /// row for the grid, and an 80-pixel row for the accounts panel, with the grid and panel
        /// spanning both columns. All three account buttons share BtnHesab_Click, and both radio
        /// buttons share RBtn_CheckedChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnCancel = new UserControls.UCButton();
            this.btnGhabol = new UserControls.UCButton();
            this.btnEslah = new UserControls.UCButton();
            this.newFennotro8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.GPnlHesab = new UserControls.NewUCGroupPanel();
            this.fennotro8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.fennotro8DataGridView1 = new Fennotro8DataGridView();
            this.pnlButton = new System.Windows.Forms.Panel();
            this.BtnDelHesab = new UserControls.UCButton();
            this.BtnEditHesab = new UserControls.UCButton();
            this.BtnAddHesab = new UserControls.UCButton();
            this.GPnlSanadEkh = new UserControls.NewUCGroupPanel();
            this.ChBoxRadifMakos = new UserControls.MyCheckBox();
            this.txtSharhEkh = new Fennotro8TextBox();
            this.LabTopicEkhSharh = new UserControls.UCLabel();
            this.LblSan_noEkh = new UserControls.UCLabel();
            this.LabTopicEkhSan_no = new UserControls.UCLabel();
            this.TxtCodeEkh = new Fennotro8TextBox();
            this.labOnvanEkh = new UserControls.UCLabel();
            this.LabTopicEkhCode = new UserControls.UCLabel();
            this.LabTopicEkhDate = new UserControls.UCLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.RBtnThrongHesab = new UserControls.MyRadioButton();
            this.RBtnHesab = new UserControls.MyRadioButton();
            this.myCheckBox1 = new UserControls.MyCheckBox();
            this.GPnlSanadEF = new UserControls.NewUCGroupPanel();
            this.txtSharhEf = new Fennotro8TextBox();
            this.LabTopicEfSharh = new UserControls.UCLabel();
            this.LabTopicEfSan_no = new UserControls.UCLabel();
            this.TxtCodeEf = new Fennotro8TextBox();
            this.labOnvanEf = new UserControls.UCLabel();
            this.LabTopicEfCode = new UserControls.UCLabel();
            this.LabTopicEfDate = new UserControls.UCLabel();
            this.LblSan_noEf = new UserControls.UCLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.TxtDateSanadEf = new Fennotro8TextBox();
            this.TxtDateSanadEkh = new Fennotro8TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.fennotro8DataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnGhabol);
            this.panel2.Controls.Add(this.btnEslah);
            this.panel2.Controls.Add(this.btnCancel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Name = "panel2";
            this.panel2.Height = 40;
            // 
            // btnGhabol
            // 
            this.btnGhabol.Name = "btnGhabol";
            this.btnGhabol.Bounds = new System.Drawing.Rectangle(222, 6, 100, 28);
            this.btnGhabol.Text = "قبول";
            this.btnGhabol.Click += new System.EventHandler(this.btnGhabol_Click);
            // 
            // btnEslah
            // 
            this.btnEslah.Name = "btnEslah";
            this.btnEslah.Bounds = new System.Drawing.Rectangle(116, 6, 100, 28);
            this.btnEslah.Text = "اصلاح";
            this.btnEslah.Click += new System.EventHandler(this.btnEslah_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Bounds = new System.Drawing.Rectangle(10, 6, 100, 28);
            this.btnCancel.Text = "انصراف";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // newFennotro8GroupPanel1
            // 
            this.newFennotro8GroupPanel1.Controls.Add(this.fennotro8TableLayoutPanel1);
            this.newFennotro8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newFennotro8GroupPanel1.Name = "newFennotro8GroupPanel1";
            // 
            // fennotro8TableLayoutPanel1
            // 
            this.fennotro8TableLayoutPanel1.Controls.Add(this.GPnlSanadEF);
            this.fennotro8TableLayoutPanel1.Controls.Add(this.GPnlSanadEkh);
            this.fennotro8TableLayoutPanel1.Controls.Add(this.fennotro8DataGridView1);
            this.fennotro8TableLayoutPanel1.Controls.Add(this.GPnlHesab);
            this.fennotro8TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fennotro8TableLayoutPanel1.Name = "fennotro8TableLayoutPanel1";
            this.fennotro8TableLayoutPanel1.ColumnCount = 2;
            this.fennotro8TableLayoutPanel1.RowCount = 3;
            this.fennotro8TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 145F));
            this.fennotro8TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.fennotro8TableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.fennotro8TableLayoutPanel1.SetColumnSpan(this.fennotro8DataGridView1, 2);
            this.fennotro8TableLayoutPanel1.SetColumnSpan(this.GPnlHesab, 2);
            // 
            // fennotro8DataGridView1
            // 
            this.fennotro8DataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fennotro8DataGridView1.Name = "fennotro8DataGridView1";
            this.fennotro8DataGridView1.ColumnCount = 11;
            // 
            // GPnlSanadEF
            // 
            this.GPnlSanadEF.Controls.Add(this.panel3);
            this.GPnlSanadEF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GPnlSanadEF.Name = "GPnlSanadEF";
            this.GPnlSanadEF.Text = "سند افتتاحیه";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.LabTopicEfCode);
            this.panel3.Controls.Add(this.TxtCodeEf);
            this.panel3.Controls.Add(this.labOnvanEf);
            this.panel3.Controls.Add(this.LabTopicEfDate);
            this.panel3.Controls.Add(this.TxtDateSanadEf);
            this.panel3.Controls.Add(this.LabTopicEfSan_no);
            this.panel3.Controls.Add(this.LblSan_noEf);
            this.panel3.Controls.Add(this.LabTopicEfSharh);
            this.panel3.Controls.Add(this.txtSharhEf);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Name = "panel3";
            // 
            // LabTopicEfCode
            // 
            this.LabTopicEfCode.Name = "LabTopicEfCode";
            this.LabTopicEfCode.Bounds = new System.Drawing.Rectangle(300, 5, 95, 20);
            this.LabTopicEfCode.Text = "کد حساب";
            // 
            // TxtCodeEf
            // 
            this.TxtCodeEf.Name = "TxtCodeEf";
            this.TxtCodeEf.Bounds = new System.Drawing.Rectangle(210, 5, 85, 20);
            this.TxtCodeEf.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtCodeEf_KeyDown);
            this.TxtCodeEf.Leave += new System.EventHandler(this.TxtCodeEf_Leave);
            // 
            // labOnvanEf
            // 
            this.labOnvanEf.Name = "labOnvanEf";
            this.labOnvanEf.Bounds = new System.Drawing.Rectangle(5, 5, 200, 20);
            // 
            // LabTopicEfDate
            // 
            this.LabTopicEfDate.Name = "LabTopicEfDate";
            this.LabTopicEfDate.Bounds = new System.Drawing.Rectangle(300, 32, 95, 20);
            // 
            // TxtDateSanadEf
            // 
            this.TxtDateSanadEf.Name = "TxtDateSanadEf";
            this.TxtDateSanadEf.Bounds = new System.Drawing.Rectangle(210, 32, 85, 20);
            // 
            // LabTopicEfSan_no
            // 
            this.LabTopicEfSan_no.Name = "LabTopicEfSan_no";
            this.LabTopicEfSan_no.Bounds = new System.Drawing.Rectangle(110, 32, 95, 20);
            this.LabTopicEfSan_no.Text = "شماره سند";
            // 
            // LblSan_noEf
            // 
            this.LblSan_noEf.Name = "LblSan_noEf";
            this.LblSan_noEf.Bounds = new System.Drawing.Rectangle(40, 32, 65, 20);
            // 
            // LabTopicEfSharh
            // 
            this.LabTopicEfSharh.Name = "LabTopicEfSharh";
            this.LabTopicEfSharh.Bounds = new System.Drawing.Rectangle(300, 59, 95, 20);
            this.LabTopicEfSharh.Text = "شرح";
            // 
            // txtSharhEf
            // 
            this.txtSharhEf.Name = "txtSharhEf";
            this.txtSharhEf.Bounds = new System.Drawing.Rectangle(5, 59, 290, 20);
            this.txtSharhEf.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSharhEf_KeyDown);
            this.txtSharhEf.Leave += new System.EventHandler(this.txtSharhEf_Leave);
            // 
            // GPnlSanadEkh
            // 
            this.GPnlSanadEkh.Controls.Add(this.LabTopicEkhCode);
            this.GPnlSanadEkh.Controls.Add(this.TxtCodeEkh);
            this.GPnlSanadEkh.Controls.Add(this.labOnvanEkh);
            this.GPnlSanadEkh.Controls.Add(this.LabTopicEkhDate);
            this.GPnlSanadEkh.Controls.Add(this.TxtDateSanadEkh);
            this.GPnlSanadEkh.Controls.Add(this.LabTopicEkhSan_no);
            this.GPnlSanadEkh.Controls.Add(this.LblSan_noEkh);
            this.GPnlSanadEkh.Controls.Add(this.LabTopicEkhSharh);
            this.GPnlSanadEkh.Controls.Add(this.txtSharhEkh);
            this.GPnlSanadEkh.Controls.Add(this.ChBoxRadifMakos);
            this.GPnlSanadEkh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GPnlSanadEkh.Name = "GPnlSanadEkh";
            this.GPnlSanadEkh.Text = "سند اختتامیه";
            // 
            // LabTopicEkhCode
            // 
            this.LabTopicEkhCode.Name = "LabTopicEkhCode";
            this.LabTopicEkhCode.Bounds = new System.Drawing.Rectangle(300, 27, 95, 20);
            this.LabTopicEkhCode.Text = "کد حساب";
            // 
            // TxtCodeEkh
            // 
            this.TxtCodeEkh.Name = "TxtCodeEkh";
            this.TxtCodeEkh.Bounds = new System.Drawing.Rectangle(210, 27, 85, 20);
            this.TxtCodeEkh.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtCodeEkh_KeyDown);
            this.TxtCodeEkh.Leave += new System.EventHandler(this.TxtCodeEkh_Leave);
            // 
            // labOnvanEkh
            // 
            this.labOnvanEkh.Name = "labOnvanEkh";
            this.labOnvanEkh.Bounds = new System.Drawing.Rectangle(5, 27, 200, 20);
            // 
            // LabTopicEkhDate
            // 
            this.LabTopicEkhDate.Name = "LabTopicEkhDate";
            this.LabTopicEkhDate.Bounds = new System.Drawing.Rectangle(300, 54, 95, 20);
            this.LabTopicEkhDate.Text = "تاریخ سند";
            // 
            // TxtDateSanadEkh
            // 
            this.TxtDateSanadEkh.Name = "TxtDateSanadEkh";
            this.TxtDateSanadEkh.Bounds = new System.Drawing.Rectangle(210, 54, 85, 20);
            // 
            // LabTopicEkhSan_no
            // 
            this.LabTopicEkhSan_no.Name = "LabTopicEkhSan_no";
            this.LabTopicEkhSan_no.Bounds = new System.Drawing.Rectangle(110, 54, 95, 20);
            this.LabTopicEkhSan_no.Text = "شماره سند";
            // 
            // LblSan_noEkh
            // 
            this.LblSan_noEkh.Name = "LblSan_noEkh";
            this.LblSan_noEkh.Bounds = new System.Drawing.Rectangle(40, 54, 65, 20);
            // 
            // LabTopicEkhSharh
            // 
            this.LabTopicEkhSharh.Name = "LabTopicEkhSharh";
            this.LabTopicEkhSharh.Bounds = new System.Drawing.Rectangle(300, 81, 95, 20);
            this.LabTopicEkhSharh.Text = "شرح";
            // 
            // txtSharhEkh
            // 
            this.txtSharhEkh.Name = "txtSharhEkh";
            this.txtSharhEkh.Bounds = new System.Drawing.Rectangle(5, 81, 290, 20);
            this.txtSharhEkh.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSharhEkh_KeyDown);
            this.txtSharhEkh.Leave += new System.EventHandler(this.txtSharhEkh_Leave);
            // 
            // ChBoxRadifMakos
            // 
            this.ChBoxRadifMakos.Name = "ChBoxRadifMakos";
            this.ChBoxRadifMakos.Bounds = new System.Drawing.Rectangle(5, 108, 390, 24);
            this.ChBoxRadifMakos.Text = "ردیف معکوس";
            // 
            // GPnlHesab
            // 
            this.GPnlHesab.Controls.Add(this.panel1);
            this.GPnlHesab.Controls.Add(this.pnlButton);
            this.GPnlHesab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GPnlHesab.Name = "GPnlHesab";
            this.GPnlHesab.Text = "حساب ها";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.RBtnHesab);
            this.panel1.Controls.Add(this.RBtnThrongHesab);
            this.panel1.Controls.Add(this.myCheckBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            this.panel1.Height = 30;
            // 
            // RBtnHesab
            // 
            this.RBtnHesab.Name = "RBtnHesab";
            this.RBtnHesab.Bounds = new System.Drawing.Rectangle(690, 3, 110, 24);
            this.RBtnHesab.Text = "حساب";
            this.RBtnHesab.CheckedChanged += new System.EventHandler(this.RBtn_CheckedChanged);
            // 
            // RBtnThrongHesab
            // 
            this.RBtnThrongHesab.Name = "RBtnThrongHesab";
            this.RBtnThrongHesab.Bounds = new System.Drawing.Rectangle(570, 3, 110, 24);
            this.RBtnThrongHesab.Text = "گروه حساب";
            this.RBtnThrongHesab.CheckedChanged += new System.EventHandler(this.RBtn_CheckedChanged);
            // 
            // myCheckBox1
            // 
            this.myCheckBox1.Name = "myCheckBox1";
            this.myCheckBox1.Bounds = new System.Drawing.Rectangle(540, 3, 24, 24);
            // 
            // pnlButton
            // 
            this.pnlButton.Controls.Add(this.BtnAddHesab);
            this.pnlButton.Controls.Add(this.BtnEditHesab);
            this.pnlButton.Controls.Add(this.BtnDelHesab);
            this.pnlButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlButton.Name = "pnlButton";
            this.pnlButton.Height = 34;
            // 
            // BtnAddHesab
            // 
            this.BtnAddHesab.Name = "BtnAddHesab";
            this.BtnAddHesab.Bounds = new System.Drawing.Rectangle(700, 3, 100, 28);
            this.BtnAddHesab.Text = "افزودن";
            this.BtnAddHesab.Click += new System.EventHandler(this.BtnHesab_Click);
            // 
            // BtnEditHesab
            // 
            this.BtnEditHesab.Name = "BtnEditHesab";
            this.BtnEditHesab.Bounds = new System.Drawing.Rectangle(594, 3, 100, 28);
            this.BtnEditHesab.Text = "ویرایش";
            this.BtnEditHesab.Click += new System.EventHandler(this.BtnHesab_Click);
            // 
            // BtnDelHesab
            // 
            this.BtnDelHesab.Name = "BtnDelHesab";
            this.BtnDelHesab.Bounds = new System.Drawing.Rectangle(488, 3, 100, 28);
            this.BtnDelHesab.Text = "حذف";
            this.BtnDelHesab.Click += new System.EventHandler(this.BtnHesab_Click);
            // 
            // frmBastanHesabDaem
            // 
            this.ClientSize = new System.Drawing.Size(820, 560);
            this.Controls.Add(this.newFennotro8GroupPanel1);
            this.Controls.Add(this.panel2);
            this.Name = "frmBastanHesabDaem";
            this.Load += new System.EventHandler(this.frmBastanHesabDaem_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fennotro8DataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
