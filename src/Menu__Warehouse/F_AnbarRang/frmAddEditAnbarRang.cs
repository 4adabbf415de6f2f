/*
 * Runs one add, edit and delete form for a record that pairs a first and a second goods code under
 * a registration number. The inherited ESetrr mode steers every handler. Keys and Leave events on
 * the ID box switch it between Show, Add and Edit, and the Leave events on the two code boxes run
 * CheckDuplicate. Save goes through SaveData, which calls SetID, SetKala, SetKala2 and CheckData
 * before DoSave. The ID/CodeKala/NameKala properties and ViewAnbarRang hold the row that was
 * loaded last. SetEmpty resets them and offers the stored maximum ID plus one as the next number.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DataBaseControlers;
using System.Data.SqlClient;
using DataBaseControlers.Class.F_AnbarRang;
using Utilities;
using UserControls;

namespace Elsanex.Menu__Warehouse.F_AnbarRang
{
    /// <summary>
    /// ESetrr, CurrentUser, ShowMessage and the OnClick_* methods are not declared in this class,
    /// so they come from Amin8Form.
    /// </summary>
    public class frmAddEditAnbarRang : Amin8Form
    {
        /// <summary>
        /// Created in the constructor and used for every lookup, duplicate check, save and delete
        /// call this form makes.
        /// </summary>
        clsDBAnbarRang objDBAnbarRang;

        private IContainer components;
        private NewUCGroupPanel groupBox1;
        private UCButton btnCancel;
        private UCButton btnSave;
        private Panel PanAll;
        private UCButton btnEslah;
        private UCTableLayoutPanel ucTableLayoutPanel1;
        private UCLabel LabNameKala;
        private UCLabel LabTopicKala;
        private Amin8TextBox TxtCodeKala;
        private UCTableLayoutPanel ucTableLayoutPanel2;
        private UCButton BtnDelete;
        private UCLabel LabTopicKala2;
        private Amin8TextBox TxtCodeKala2;
        private UCLabel LabNameKala2;
        private UCLabel ucLabel2;
        private Amin8TextBox TxtID;

        /// <summary>
        /// Set when TxtID_KeyDown loads a row. DoSave reuses this object, or creates one when it is
        /// null, and overwrites only the ID and the two codes, so other fields carry over from the
        /// loaded row.
        /// </summary>
        private clsViewAnbarRang viewAnbarRang;

        public clsViewAnbarRang ViewAnbarRang
        {
            get { return viewAnbarRang; }
            set { viewAnbarRang = value; }
        }

        #region Properties

        /// <summary>
        /// Mirrors the number of the shown row. It is 0 only until setMaxID runs inside SetEmpty,
        /// and Edit mode sets it to -1 once the ID box is typed over.
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// CodeKala is decimal while CodeKala2 is int, so SetKala2 converts the decimal code it
        /// looks up with Convert.ToInt32.
        /// </summary>
        public decimal CodeKala { get; set; }

        public string NameKala { get; set; }
        public int CodeKala2 { get; set; }

        public string NameKala2 { get; set; }
        #endregion

        #region Constructor

        /// <summary>
        /// ESetrr and CurrentUser are set after DefineKey, and the Load event later calls SetEmpty
        /// to fill the form.
        /// </summary>
        public frmAddEditAnbarRang(EnSetrr pESetrr , user pCurrentUsers)
          
        {
            InitializeComponent();
            objDBAnbarRang = new clsDBAnbarRang();
            EvaluateForm();
            DefineKey();
            this.ESetrr = pESetrr;
            this.CurrentUser = pCurrentUsers;
        }

        private void frmAddEditAnbarRang_Load(object sender, EventArgs e)
        {
            SetEmpty();
        }
        #endregion

        #region Operation

        #region Events

        /// <summary>
        /// What the key does depends on the mode. In Show or Delete mode, Enter loads the row with
        /// the typed number; Convert.ToInt32 throws FormatException on text that is not a whole
        /// number.
        /// </summary>
        private void TxtID_KeyDown(object sender, KeyEventArgs e)
        {
            if (ESetrr == EnSetrr.Show || ESetrr == EnSetrr.Delete)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (TxtID.Text.Trim() != "")
                    {
                        clsViewAnbarRang objViewAnbarRang = objDBAnbarRang.GetViewAnbarRangByID(Convert.ToInt32(TxtID.Text));
                        if (objViewAnbarRang != null)
                        {
                            this.ID = objViewAnbarRang.ID;
                            this.CodeKala = objViewAnbarRang.CodeKala;
                            this.NameKala = objViewAnbarRang.NameKala;
                            this.CodeKala2 = objViewAnbarRang.CodeKala2;
                            this.NameKala2 = objViewAnbarRang.NameKala2;

                            TxtID.Text = objViewAnbarRang.ID.ToString();
                            TxtCodeKala.Text = objViewAnbarRang.CodeKala.ToString();
                            LabNameKala.Text = objViewAnbarRang.NameKala;
                            TxtCodeKala2.Text = objViewAnbarRang.CodeKala2.ToString();
                            LabNameKala2.Text = objViewAnbarRang.NameKala2;
                            ViewAnbarRang = objViewAnbarRang;
                            // Edit and Delete become usable only after a row has been loaded;
                            // SetEmpty turns them off again.
                            btnEslah.PropBtnEnabled = BtnDelete.PropBtnEnabled = true;

                            e.Handled = true;
                        }
                        else
                        {
                            SetEmpty();
                            // A missing number clears the form and switches to Add, so the next
                            // free ID that SetEmpty proposes is treated as a new record.
                            ESetrr = EnSetrr.Add;
                            ShowMessage("هشدار", "ردیف مورد نظر وجود ندارد", InformationPrompt.Information);
                        }
                    }
                }
            }
            else if (ESetrr == EnSetrr.Edit)
            {
                // In Edit mode the arrow and paging keys change nothing and Enter moves focus on.
                // Any other key paints the box yellow and sets ID to -1, so the property no longer
                // matches a stored row.
                switch (e.KeyCode)
                {
                    case Keys.Up:
                    case Keys.Down:
                    case Keys.PageUp:
                    case Keys.PageDown:
                    case Keys.Left:
                    case Keys.Right:
                        break;

                    case Keys.Return:
                        {
                            SelectNextControl();
                        }
                        break;

                    default:
                        TxtID.BackColor = Color.Yellow;
                        ID = -1; break;
                }
            }
            else if (ESetrr == EnSetrr.Add)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // With an empty box, SetEmpty refills it with the proposed next ID and focus
                    // moves to the first code.
                    if (TxtID.Text.Trim() == "")
                    {
                        SetEmpty();
                        TxtCodeKala.Focus();

                        e.Handled = true;
                        return;

                    }
                    // CheckDuplicate is called without showMessage here, so no message appears. A
                    // true result switches the form to Show.
                    if (CheckDuplicate())
                        ESetrr = EnSetrr.Show;
                    TxtCodeKala.Focus();

                    e.Handled = true;
                    return;
                }
            }
        }

        private void TxtID_Leave(object sender, EventArgs e)
        {
            // Outside Add mode an empty ID only gets a warning, and the mode is left unchanged.
            if (TxtID.Text.Trim() == "" && ESetrr != EnSetrr.Add)
            {
                ShowMessage("هشدار", "شماره ثبت نباید تهي باشد", InformationPrompt.Yellow);
                return;
            }


            // An ID that SetID finds switches the form to Show (an edit stays an edit), and any other non-empty ID
            // switches it to Add. An empty ID in Add mode leaves the mode as it is.
            if (SetID(ChekMode.Source, true))
                ESetrr = ESetrr == EnSetrr.Edit ? EnSetrr.Edit : EnSetrr.Show;
            else
                if (TxtID.Text.Trim() != "")
                    ESetrr = EnSetrr.Add;


        }


        private void TxtCodeKala_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on an empty first code keeps focus in the box. Both paths return without
            // setting e.Handled, so the key is passed on.
            if (e.KeyCode == Keys.Enter)
            {
                if (TxtCodeKala.Text.Trim() == "")
                {
                    TxtCodeKala.Focus();
                    return;
                }

                return;
            }

        }

        /// <summary>
        /// An empty code skips the duplicate check. Otherwise a true result from CheckDuplicate
        /// sends focus back to the ID box.
        /// </summary>
        private void TxtCodeKala_Leave(object sender, EventArgs e)
        {
            if (TxtCodeKala.Text.Trim() == "")
                return;

            if (CheckDuplicate())
                TxtID.Focus();
         
      
        }

        /// <summary>
        /// Same Enter handling as the first code box, applied to the second code.
        /// </summary>
        private void TxtCodeKala2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (TxtCodeKala2.Text.Trim() == "")
                {
                    TxtCodeKala2.Focus();
                    return;
                }

                return;
            }
        }

        /// <summary>
        /// Same as TxtCodeKala_Leave. CheckDuplicate reads both boxes, so leaving either one runs
        /// the same check.
        /// </summary>
        private void TxtCodeKala2_Leave(object sender, EventArgs e)
        {
            if (TxtCodeKala2.Text.Trim() == "")
                return;

            if (CheckDuplicate())
                TxtID.Focus();
          
        }


        #endregion

        #region Button Events


        /// <summary>
        /// کلیک بکن
        /// ذخیره
        /// save Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The inherited save step runs only when SaveData succeeds, so a failed check or
            // database error leaves the form as it is.
            if (!SaveData())
                return;
            OnClick_btnSave();
            
        }

        /// <summary>
        /// کلیک بکن
        /// اصلاح
        /// Eslah Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEslah_Click(object sender, EventArgs e)
        {
            OnClick_btnEslah();
        }

        /// <summary>
        /// کلیک بکن
        /// انصراف
        /// cancel Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            OnClick_btnCancel();
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            // The inherited delete step runs only when DoDelete reports a deletion. A No answer,
            // the wrong mode or a database error skips it.
            if (!DoDelete())
                return;
            OnClick_btnDelete();
        }

        #endregion

        #region Do Function

        #region Validition

        /// <summary>
        /// Checks the first code, then the second, and stops at the first failure with a message
        /// and focus on that box. Each code must be non-empty and parse to more than zero, so "0"
        /// gives iResult 0 and is rejected. Convert.ToInt32 throws on text such as "12.5".
        /// </summary>
        private bool CheckData()
        {
            if (TxtCodeKala.Text.Trim() == "")
            {
                ShowMessage("پيغام", "شماره كالا اول را وارد کنید", InformationPrompt.Yellow);
                TxtCodeKala.Focus();
                return false;
            }
            int iResult = Convert.ToInt32(TxtCodeKala.Text);
            if (iResult <= 0)
            {
                ShowMessage("پيغام", "شماره كالای اول ", InformationPrompt.Yellow);
                TxtCodeKala.Focus();
                return false;
            }
            if (TxtCodeKala2.Text.Trim() == "")
            {
                ShowMessage("پيغام", "شماره كالای دوم را وارد کنید", InformationPrompt.Yellow);
                TxtCodeKala2.Focus();
                return false;
            }
            int iResult2 = Convert.ToInt32(TxtCodeKala2.Text);
            if (iResult2 <= 0)
            {
                ShowMessage("پيغام", "شماره كالای دوم ", InformationPrompt.Yellow);
                TxtCodeKala2.Focus();
                return false;
            }



            return true;
        }

        #region بررسی تکراری بودن
        /// <summary>
        /// Builds one FillARang in Add mode and queries it twice with the same object. The first
        /// query sends only the first code (0 when empty) and, on a hit, copies the ID read back
        /// from the object into this.ID. The second query adds the second code (0 when empty). A
        /// false result comes only when that second query hits and sErrorMsg is non-empty;
        /// otherwise the method returns true. The message is shown only when showMessage is true.
        /// </summary>
        private bool CheckDuplicate(bool showMessage = false)
        {
            FillARang objFillARang = new FillARang(EnSetrr.Add);
            if (TxtCodeKala.Text.Trim() != "")
            {
                objFillARang.CodeKala = Convert.ToDecimal(TxtCodeKala.Text);
                if (objDBAnbarRang.CheckDuplicateCodeKala(objFillARang, ChekMode.Equals))
                    ID = objFillARang.ID;
            }
            else
            {
                objFillARang.CodeKala = 0;
                if (objDBAnbarRang.CheckDuplicateCodeKala(objFillARang, ChekMode.Equals))
                    ID = objFillARang.ID;
            }
            if (TxtCodeKala2.Text.Trim() != "")
            {
                objFillARang.CodeKala2 = Convert.ToDecimal(TxtCodeKala2.Text);
                if (objDBAnbarRang.CheckDuplicateCodeKala(objFillARang, ChekMode.Equals))
                {
                    string strCheckDuplicate = objFillARang.sErrorMsg;
                    if (strCheckDuplicate != "")
                    {
                        if (showMessage)
                            ShowMessage("پيغام", strCheckDuplicate, InformationPrompt.Yellow);
                        return false;
                    }

                }
                return true;
            }
            else
            {
                objFillARang.CodeKala2 = 0;
                if (objDBAnbarRang.CheckDuplicateCodeKala(objFillARang, ChekMode.Equals))
                {
                    string strCheckDuplicate = objFillARang.sErrorMsg;
                    if (strCheckDuplicate != "")
                    {
                        if (showMessage)
                            ShowMessage("پيغام", strCheckDuplicate, InformationPrompt.Yellow);
                        return false;
                    }
                }
            }
            return true;
        }
        #endregion

        #endregion

        #region Save
        /// <summary>
        /// The mode is worked out again from the ID before saving; an edit stays an edit. Each non-empty code is looked
        /// up, and focus goes to the first box that fails. CheckData runs last, and DoSave runs
        /// only if it passes.
        /// </summary>
        private bool SaveData()
        {
            if (SetID(ChekMode.Source))
                ESetrr = ESetrr == EnSetrr.Edit ? EnSetrr.Edit : EnSetrr.Show;
            else
                if (TxtID.Text.Trim() != "")
                ESetrr = EnSetrr.Add;

            // Each code is looked up only when it is filled in. Empty codes are left for
            // CheckData, which reports them.
            if (TxtCodeKala.Text.Trim() != "")
            {
                // On success SetKala rewrites the box with the stored code and moves focus to the
                // second box, and SetKala2 then moves it to Save.
                if (!SetKala(ChekMode.Source))
                {
                    TxtCodeKala.Focus();
                    return false;
                }
            }

            if (TxtCodeKala2.Text.Trim() != "")
            {
                if (!SetKala2(ChekMode.Source))
                {
                    TxtCodeKala2.Focus();
                    return false;
                }
            }

            // CheckData runs last, so its messages appear only after both lookups have passed.
            if (CheckData())
                if (DoSave())
                    return true;

            return false;
        }

        /// <summary>
        /// Sends the record only in Add or Edit mode. Show and Delete mode fall through to false,
        /// so Save does nothing for a row that SaveData found. In Add mode the ID is sent only when
        /// the box has text. Edit mode parses the box with Convert.ToInt32, which throws when it is
        /// empty.
        /// </summary>
        private bool DoSave()
        {
            if (ESetrr == EnSetrr.Add)
            {
                if (ViewAnbarRang == default(clsViewAnbarRang))
                    ViewAnbarRang = new clsViewAnbarRang();
                if (TxtID.Text.Trim() != "")
                    ViewAnbarRang.ID = Convert.ToInt32(TxtID.Text);
                ViewAnbarRang.CodeKala = Convert.ToDecimal(TxtCodeKala.Text);
                ViewAnbarRang.CodeKala2 = Convert.ToInt32(TxtCodeKala2.Text);
                objDBAnbarRang.CheckDuplicateCodeKala(ViewAnbarRang, ChekMode.Equals);
                objDBAnbarRang.SendParametersNoTrans(ViewAnbarRang, SprocCrud.CreateOrRetrieve);
                // A non-empty sError set by the call counts as failure, and sErrorMsg is the text
                // shown to the user.
                if (ViewAnbarRang.sError != "")
                {
                    ShowMessage("پيغام", ViewAnbarRang.sErrorMsg, InformationPrompt.Error);
                    return false;
                }
                return true;
            }
            else if (ESetrr == EnSetrr.Edit)
            {
                if (ViewAnbarRang == default(clsViewAnbarRang))
                    ViewAnbarRang = new clsViewAnbarRang();
                ViewAnbarRang.ID = Convert.ToInt32(TxtID.Text);
                ViewAnbarRang.CodeKala = Convert.ToDecimal(TxtCodeKala.Text);
                ViewAnbarRang.CodeKala2 = Convert.ToInt32(TxtCodeKala2.Text);
                objDBAnbarRang.SendParametersNoTrans(ViewAnbarRang, SprocCrud.CreateOrRetrieve);
                if (ViewAnbarRang.sError != "")
                {
                    ShowMessage("پيغام", ViewAnbarRang.sErrorMsg, InformationPrompt.Error);
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Deletes only in Show or Delete mode, with ID &gt; 0 and a Yes answer. The row deleted
        /// is the one whose number TxtID shows; an empty box reads as 0.
        /// </summary>
        private bool DoDelete()
        {
            clsViewAnbarRang objViewAnbarRang = new clsViewAnbarRang();
            objViewAnbarRang.ID = TxtID.Text.ToInt();
            objViewAnbarRang.CodeKala = TxtCodeKala.Text.ToDecimal();



            if (ESetrr == EnSetrr.Show || ESetrr == EnSetrr.Delete)
            {
                // The guard reads this.ID, not the box. After SetEmpty it holds the proposed next
                // number, for example 42 after a maximum of 41, so it is positive then too.
                if (this.ID > 0)
                {
                    if (MessageBox.Show("بکن", "حذف اطلاعات", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) ==
                        DialogResult.Yes)
                    {
                        objDBAnbarRang.SendParametersNoTrans(objViewAnbarRang, SprocCrud.Delete);
                        if (objViewAnbarRang.sError != "")
                        {
                            ShowMessage("پيغام", objViewAnbarRang.sErrorMsg, InformationPrompt.Error);
                            return false;
                        }
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion

        #region Set
        /// <summary>
        /// Resets the boxes, labels and properties, turns Save on and Edit/Delete off, then writes
        /// the ID chosen by setMaxID into the box. The form therefore shows the next free number
        /// instead of an empty box. Focus returns to the ID box.
        /// </summary>
        private void SetEmpty()
        {
            TxtID.Text = "";
            TxtCodeKala.Text = "";
            LabNameKala.Text = "";
            TxtCodeKala2.Text = "";
            LabNameKala2.Text = "";


            BtnDelete.PropBtnEnabled = false;
            btnSave.PropBtnEnabled = true;
            btnEslah.PropBtnEnabled = false;

            this.ID = 0;
            this.CodeKala = 0;
            this.NameKala = "";
            this.CodeKala2 = 0;
            this.NameKala2 = "";
            setMaxID();
            TxtID.Text = ID.ToString();
            TxtID.Focus();
            
        }

        /// <summary>
        /// Returns true only when the box has text and objDBAnbarRang.SetID accepts the parsed
        /// number for the given mode. An empty box gives false, and its message and focus appear
        /// only with showMessage.
        /// </summary>
        private bool SetID(ChekMode mode, bool showMessage = false)
        {
            if (TxtID.Text.Trim() != "")
            {
                if (objDBAnbarRang.SetID(Convert.ToInt32(TxtID.Text), mode))
                    return true;
            }
            else
            {
                if (showMessage)
                {
                    ShowMessage("پيغام", "ID را وارد کنید", InformationPrompt.Yellow);
                    TxtID.Focus();
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Looks the first code up only for the Equals and Source modes; any other mode returns
        /// false without changing the box colour. On success the stored code and name go into the
        /// properties, the box and the label, the background turns white and focus moves to the
        /// second code. On failure the box is painted yellow, and the message appears only with
        /// showMessage.
        /// </summary>
        private bool SetKala(ChekMode mode, bool showMessage = false)
        {
            if (TxtCodeKala.Text.Trim() != "")
            {

                if (mode == ChekMode.Equals || mode == ChekMode.Source)
                {
                    clsViewAnbarRang objViewAnbarRang = new clsViewAnbarRang();
                    objViewAnbarRang.CodeKala = Convert.ToInt32(TxtCodeKala.Text);
                    objDBAnbarRang.SelectByCodeKalaNoTrans(objViewAnbarRang);
                    if (objViewAnbarRang != null)
                    {
                        this.CodeKala = objViewAnbarRang.CodeKala;
                        this.NameKala = objViewAnbarRang.NameKala;

                        TxtCodeKala.Text = CodeKala.ToString();
                        LabNameKala.Text = NameKala;
                        TxtCodeKala.BackColor = Color.White;
                        TxtCodeKala2.Focus();

                        return true;
                    }
                    else
                    {
                        if (showMessage)
                        {
                            ShowMessage("پيغام", "کالا مورد نظر وجود ندارد", InformationPrompt.Yellow);
                            TxtCodeKala.Focus();
                        }

                        TxtCodeKala.BackColor = Color.Yellow;
                        return false;
                    }
                }


                return false;
            }
            else
            {
                if (showMessage)
                {
                    ShowMessage("پيغام", "کالای اول را وارد کنید", InformationPrompt.Yellow);
                    TxtCodeKala.Focus();
                }
                TxtCodeKala.BackColor = Color.Yellow;
                return false;
            }
        }

        /// <summary>
        /// Works like SetKala for the second code. The lookup still uses the CodeKala field of the
        /// lookup object, and the decimal result is converted to int for CodeKala2. On success
        /// focus moves to the Save button.
        /// </summary>
        private bool SetKala2(ChekMode mode, bool showMessage = false)
        {
            if (TxtCodeKala2.Text.Trim() != "")
            {

                if (mode == ChekMode.Equals || mode == ChekMode.Source)
                {
                    clsViewAnbarRang objViewAnbarRang = new clsViewAnbarRang();
                    objViewAnbarRang.CodeKala = Convert.ToInt32(TxtCodeKala2.Text);
                    objDBAnbarRang.SelectByCodeKalaNoTrans(objViewAnbarRang);
                    if (objViewAnbarRang != null)
                    {
                        this.CodeKala2 = Convert.ToInt32(objViewAnbarRang.CodeKala);
                        this.NameKala2 = objViewAnbarRang.NameKala;

                        TxtCodeKala2.Text = CodeKala2.ToString();
                        LabNameKala2.Text = NameKala2;
                        TxtCodeKala2.BackColor = Color.White;
                        btnSave.Focus();

                        return true;
                    }
                    else
                    {
                        if (showMessage)
                        {
                            ShowMessage("پيغام", "کالای دوم مورد نظر وجود ندارد", InformationPrompt.Yellow);
                            TxtCodeKala2.Focus();
                        }

                        TxtCodeKala2.BackColor = Color.Yellow;
                        return false;
                    }
                }


                return false;
            }
            else
            {
                if (showMessage)
                {
                    ShowMessage("پيغام", "کالای دوم را وارد کنید", InformationPrompt.Yellow);
                    TxtCodeKala2.Focus();
                }
                TxtCodeKala2.BackColor = Color.Yellow;
                return false;
            }
        }

        /// <summary>
        /// The next proposed ID is the stored maximum plus one, so a maximum of 41 gives 42. The
        /// procedure runs through the DataContext; the connection is closed by the using block.
        /// </summary>
        private void setMaxID()
        {
            DataBaseControlers.LinqDataBaseDataContext objDc = new LinqDataBaseDataContext();
            using (SqlConnection sqlConnection1 = new SqlConnection(objDc.Connection.ConnectionString))
            {
                SqlCommand cmd = new SqlCommand();
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "GetMaxIDAnbarRang";

                cmd.Connection = sqlConnection1;

                // the procedure is computed by the context over the configured database (Functions.Warehouse.cs)
                ID = objDc.GetMaxIDAnbarRang() + 1;
              
            }
        }
        #endregion

        #region Evaluate Form

        /// <summary>
        /// Moves focus backward in tab order among tab stops only, without entering nested
        /// containers or wrapping past the first control. EvaluateForm runs before and after the
        /// move.
        /// </summary>
        private void SelectPreviousControl()
        {
            EvaluateForm();
            this.Activate();
            this.SetActiveControl(ActiveControl);
            this.SelectNextControl(ActiveControl, false, true, false, false);
            EvaluateForm();
        }

        /// <summary>
        /// Moves forward with the same rules. This parameterless method sits alongside the
        /// inherited five-argument Control.SelectNextControl, which does the actual move.
        /// </summary>
        private void SelectNextControl()
        {
            EvaluateForm();
            this.Activate();
            this.SetActiveControl(ActiveControl);
            this.SelectNextControl(ActiveControl, true, true, false, false);
            EvaluateForm();
        }

        private void DoExit()
        {
            Close();
        }
        #endregion
        #endregion
       
        #endregion

        /// <summary>
        /// Has an empty body, so the calls around focus moves and in the constructor have no
        /// effect.
        /// </summary>
        private void EvaluateForm()
        {

        }
        /// <summary>
        /// Binds the inherited operation keys. The Save and Cancel keys only move focus forward and
        /// backward, while the Edit and Delete keys run the same handlers as the buttons.
        /// </summary>
        private void DefineKey()
        {
            PropIDBtnOperation.PropBtnExit = DoExit;
            PropIDBtnOperation.PropBtnSave = SelectNextControl;
            PropIDBtnOperation.PropBtnCancel = SelectPreviousControl;
            PropIDBtnOperation.PropBtnEdit = btnEslah_Click;
            PropIDBtnOperation.PropBtnDelete = BtnDelete_Click;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout in code. The top table holds the ID row and the two code rows, each
        /// followed by its name label, and the bottom table holds the four buttons. Key, Leave and
        /// Click handlers are attached here, so this must run before any input.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.groupBox1 = new NewUCGroupPanel();
            this.btnCancel = new UCButton();
            this.btnSave = new UCButton();
            this.PanAll = new Panel();
            this.btnEslah = new UCButton();
            this.ucTableLayoutPanel1 = new UCTableLayoutPanel();
            this.LabNameKala = new UCLabel();
            this.LabTopicKala = new UCLabel();
            this.TxtCodeKala = new Amin8TextBox();
            this.ucTableLayoutPanel2 = new UCTableLayoutPanel();
            this.BtnDelete = new UCButton();
            this.LabTopicKala2 = new UCLabel();
            this.TxtCodeKala2 = new Amin8TextBox();
            this.LabNameKala2 = new UCLabel();
            this.ucLabel2 = new UCLabel();
            this.TxtID = new Amin8TextBox();

            this.ucLabel2.Text = "شماره ثبت";
            this.LabTopicKala.Text = "کالای اول";
            this.LabTopicKala2.Text = "کالای دوم";

            this.TxtID.KeyDown += TxtID_KeyDown;
            this.TxtID.Leave += TxtID_Leave;
            this.TxtCodeKala.KeyDown += TxtCodeKala_KeyDown;
            this.TxtCodeKala.Leave += TxtCodeKala_Leave;
            this.TxtCodeKala2.KeyDown += TxtCodeKala2_KeyDown;
            this.TxtCodeKala2.Leave += TxtCodeKala2_Leave;

            this.ucTableLayoutPanel1.Dock = DockStyle.Top;
            this.ucTableLayoutPanel1.AutoSize = true;
            this.ucTableLayoutPanel1.Controls.Add(this.ucLabel2);
            this.ucTableLayoutPanel1.Controls.Add(this.TxtID);
            this.ucTableLayoutPanel1.Controls.Add(this.LabTopicKala);
            this.ucTableLayoutPanel1.Controls.Add(this.TxtCodeKala);
            this.ucTableLayoutPanel1.Controls.Add(this.LabNameKala);
            this.ucTableLayoutPanel1.Controls.Add(this.LabTopicKala2);
            this.ucTableLayoutPanel1.Controls.Add(this.TxtCodeKala2);
            this.ucTableLayoutPanel1.Controls.Add(this.LabNameKala2);

            this.btnSave.Text = "ذخیره";
            this.btnEslah.Text = "اصلاح";
            this.BtnDelete.Text = "حذف";
            this.btnCancel.Text = "انصراف";
            this.btnSave.Click += btnSave_Click;
            this.btnEslah.Click += btnEslah_Click;
            this.btnCancel.Click += btnCancel_Click;
            this.BtnDelete.Click += BtnDelete_Click;

            this.ucTableLayoutPanel2.Dock = DockStyle.Bottom;
            this.ucTableLayoutPanel2.AutoSize = true;
            this.ucTableLayoutPanel2.ColumnCount = 4;
            this.ucTableLayoutPanel2.Controls.Add(this.btnSave);
            this.ucTableLayoutPanel2.Controls.Add(this.btnEslah);
            this.ucTableLayoutPanel2.Controls.Add(this.BtnDelete);
            this.ucTableLayoutPanel2.Controls.Add(this.btnCancel);

            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Controls.Add(this.ucTableLayoutPanel1);

            this.PanAll.Dock = DockStyle.Fill;
            this.PanAll.Controls.Add(this.groupBox1);
            this.PanAll.Controls.Add(this.ucTableLayoutPanel2);

            this.ClientSize = new Size(340, 290);
            this.Controls.Add(this.PanAll);
            this.Load += frmAddEditAnbarRang_Load;
        }
    }
}
