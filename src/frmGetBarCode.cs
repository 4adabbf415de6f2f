/*
 * Runs a small modal dialog that reads one code into barc. On load it applies keyboard-search
 * settings stored for this form and installs a key handler that routes Enter, Exit, Down and Up to
 * DoEnter, DoExit, DoDown and DoUp. It also switches TypeKb to animated and restores the saved
 * value when the form closes. Enter in barcc with text copies it to barc and closes with
 * DialogResult.OK. Exit or the close button clears barc and closes, which a modal dialog reports
 * as Cancel.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;


namespace Elsanex
{
    public partial class frmGetBarCode : Fennotro8Form
    {


        /// <summary>
        /// InitializeComponent runs before the user and mode are set, so its null and default
        /// values don't overwrite the passed ones.
        /// </summary>
        public frmGetBarCode(DataBaseControlers.user pCurrentUser, Utilities.EnSetrr pESetrr)
        {
            InitializeComponent();
            CurrentUser = pCurrentUser;
            ESetrr = pESetrr;


        }
        /// <summary>
        /// TypeKb as it was before load, put back by FormClosing.
        /// </summary>
        private string oldTypeKb;
        /// <summary>
        /// Reads the table named KbFrm_ plus a name generated for this form, with .. collapsed to
        /// one dot, and for each row looks up the descendant control given by the TagId text. Only
        /// a Fennotro8TextBox with non-empty KeysValues gets the search settings; other rows are
        /// skipped.
        /// </summary>
        private void DefineKey()
        {

            string nik = "KbFrm_" + Utilities.PublicFunctions.GenDatabaseConvertFrmNameToTableOfKbItem(this);
            nik = nik.Replace("..", ".");

            if (objFennotroDB.CheckTableExist(nik))
            {
                DataTable TblAssistant = objFennotroDB.GetTable(nik, 0);
                int code;
                foreach (DataRow dr in TblAssistant.Rows)
                {
                    code = Convert.ToInt32(dr["TagId"]);
                    Control ctrl;
                    ctrl = Utilities.PublicFunctions.FindDescendant(this, code.ToString());
                    if (ctrl != null)
                    {

                        Control txblk = ctrl;
                        string detail;
                        detail = Convert.ToString(dr["KeysValues"]);
                        if (!string.IsNullOrEmpty(detail))
                        {
                            if (txblk is Fennotro8TextBox)
                            {
                                Fennotro8TextBox ctld = (Fennotro8TextBox)txblk;
                                ctld.Kb_Search.Table_Name = Convert.ToString(dr["TableName"]);
                                ctld.Kb_Search.Keys_Name = Convert.ToString(dr["KeysName"]);
                                ctld.Kb_Search.Keys_Values = Convert.ToString(dr["KeysValues"]);
                                ctld.Kb_Search.Caption = "نام جدول=" + ctld.Kb_Search.Table_Name + "-نام فیلد=" + ctld.Kb_Search.Keys_Name + "-نمایش در" + ctld.Kb_Search.Keys_Values;
                                ctld.Kb_Search.Query = Convert.ToString(dr["Query"]);
                                ctld.Kb_Search.DataBaseName = Convert.ToString(dr["DataBaseName"]);
                                ctld.Kb_Search.Where = Convert.ToString(dr["Where"]);
                                ctld.Kb_Search.Queries_ID = Convert.ToInt32(dr["Queries_ID"]);
                                ctld.Kb_Search.Description = Convert.ToString(dr["Description"]);
                                ctld.Kb_Search.UserID = Convert.ToInt32(dr["UserID"]);
                                ctld.Kb_Search.Active = Convert.ToBoolean(dr["Active"]);
                                ctld.Kb_Search.User_ID = Convert.ToInt32(dr["User_ID"]);
                                // Shortcut starts as the KeyASCII character. KeysSHTndx, read as
                                // flags 1, 2 and 4, then appends ^, + and % in SendKeys style:
                                // KeyASCII 65 with KeysSHTndx 3 gives A^+, while 0 or a value
                                // above 7 adds nothing.
                                ctld.Shortcut = Convert.ToChar(dr["KeyASCII"]).ToString();
                                ctld.Kb_Search.Kb_ShowOnSearchPanel = Convert.ToBoolean(dr["ShowonSearch"]) ? eYesNo.Show : eYesNo.Hide;
                                ctld.Kb_Search.Kb_AdvancedElsanex = Convert.ToBoolean(dr["AdvancedSearch"]) ? eYesNo.Show : eYesNo.Hide;
                                switch (Convert.ToInt32(dr["KeysSHTndx"]))
                                {
                                    case 1:
                                        ctld.Shortcut += "^";
                                        break;
                                    case 2:
                                        ctld.Shortcut += "+";
                                        break;
                                    case 4:
                                        ctld.Shortcut += "%";
                                        break;
                                    case 1 + 2:
                                        ctld.Shortcut += "^+";
                                        break;
                                    case 2 + 4:
                                        ctld.Shortcut += "+%";
                                        break;
                                    case 1 + 4:
                                        ctld.Shortcut += "^%";
                                        break;
                                    case 1 + 2 + 4:
                                        ctld.Shortcut += "^+%";
                                        break;
                                }
                            }

                        }

                    }

                }

            }
        }

        #region event

        #region Edit
        /// <summary>
        /// An empty barcc moves focus on with Tab instead of closing, so Enter can't accept a blank
        /// code.
        /// </summary>
        private void DoEnter()
        {
            if (this.ActiveControl == barcc)
            {
                if (string.IsNullOrEmpty(barcc.Text))
                {

                    SendKeys.Send("{TAB}");
                    return;
                }
                barc = barcc.Text;
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }

            else if (this.ActiveControl is FormNavigator)
                {
                    FormNavigator FormNavigatorTmp;
                    FormNavigatorTmp = (FormNavigator)this.ActiveControl;
                    // Only the navigator's close button closes the dialog; Enter on any other
                    // navigator button does nothing.
                    if (FormNavigatorTmp.NameButton == "btnClose")
                    {
                        barc = "";
                        this.Close();
                    }
                }
                else
                {
                        SendKeys.Send("{TAB}");
                }
        }

        /// <summary>
        /// Closes without setting DialogResult, so the caller sees Cancel and an empty barc.
        /// </summary>
        private void DoExit()
        {
            barc = "";
            this.Close();
        }
        /// <summary>
        /// Down sends Shift+Tab, while Up sends Tab.
        /// </summary>
        private void DoDown()
        {

            SendKeys.Send("+{TAB}");

        }
        private void DoUp()
        {
            SendKeys.Send("{TAB}");
        }
        #endregion

        #endregion


        private void frmGetBarCode_Load(object sender, EventArgs e)
        {
            DefineKey();
            // Created only once, so a repeated Load keeps a single key handler.
            if (objClsKeys == null) objClsKeys = new clsPublicFunction.clsKeys(true, true, true, true, this, OnKeyDown, new clsPublicFunction.KeyDelegate(DoEnter), true, new clsPublicFunction.KeyDelegate(DoExit), true, new clsPublicFunction.KeyDelegate(DoDown), true, new clsPublicFunction.KeyDelegate(DoUp), true, false, null, true, true);
            // Saved before being overwritten so FormClosing can restore it.
            oldTypeKb = TypeKb;
            TypeKb = "animated";


            // Clears WPF keyboard focus before barcc takes focus.
            System.Windows.Input.Keyboard.ClearFocus();

            barcc.Text = "";
            barcc.SelectAll();
            barcc.Focus();
            barc = "";
        }

        private void frmGetBarCode_FormClosing(object sender, FormClosingEventArgs e)
        {
            TypeKb = oldTypeKb;
        }

        #region Attribute

        private clsPublicFunction.clsKeys objClsKeys;

        #endregion

        #region IContainer implementation
        /// <summary>
        /// The key handler is disposed whatever the value of disposing, before the designer
        /// components and the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (objClsKeys != null)
            {
                objClsKeys.Dispose();
                objClsKeys = null;
            }
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
