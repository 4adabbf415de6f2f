/*
 * Collects the filters for a loss report in a dialog: a date range, an optional product group code
 * and store code, and a level selection from ucLevel. Leaving a code box looks the code up through
 * clsDataBase.Selects and shows either the name or a not-found message. btnChoose_Click and
 * btnOK_Click repeat the same checks and lookups, then store the dates with the empty mask removed
 * and close with OK. The caller reads the results through the public properties, which read the
 * text boxes, labels and ucLevel directly. Load must run first, because it creates the lookup
 * object and fills the defaults.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DataBaseControlers;
using UserControls;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Utilities;
using System.Data;
using System.Collections.Generic;

namespace Elsanex
{
    public partial class frmGet_OftTozie : Amin8Form
    {

        #region Variables

        /// <summary>
        /// Created in Load. The Leave handlers and both buttons use it, so they work only after
        /// Load has run.
        /// </summary>
        clsDataBase.Selects objSelects;
        /// <summary>
        /// Result of the last group or store lookup, shared by all of them. After a button accepts
        /// the dialog, it holds the store row when a store code was entered, or the group row when
        /// only a group code was entered.
        /// </summary>
        DataTable dtSelected;
        string azTarikh;
        string taTarikh;
        /// <summary>
        /// Text of the last lookup condition; each lookup overwrites it.
        /// </summary>
        string cond;
        #endregion

        #region Properties

        /// <summary>
        /// AzTarikh and TaTarikh return the values stored when a button accepted the dialog, not
        /// the current text of the boxes.
        /// </summary>
        public string AzTarikh
        { get { return azTarikh; } }

        public string TaTarikh
        { get { return taTarikh; } }

        /// <summary>
        /// Can be set from outside, but the next lookup replaces whatever was assigned.
        /// </summary>
        public DataTable DtSelected
        {
            get { return dtSelected; }
            set { dtSelected = value; }
        }

        /// <summary>
        /// Empty or blank text gives 0. Any other text goes through Convert.ToInt32, which throws
        /// FormatException on non-numeric input, unlike the TryParse used in the lookups. For
        /// example, "12" gives 12.
        /// </summary>
        public int CodeGorouhKala
        {
            get
            {
                if (this.txtCodeGorouhKala.Text.Trim() == "")
                    return 0;

                return Convert.ToInt32(this.txtCodeGorouhKala.Text);
            }
        }
        /// <summary>
        /// Returns the name label's text, which the last successful lookup sets and leaving the
        /// code box empty clears.
        /// </summary>
        public string NameGorouhKala
        { get { return labNameGorouhKala.Text; } }

        /// <summary>
        /// Same rule as CodeGorouhKala, applied to the store code box.
        /// </summary>
        public int CodeAnbar
        {
            get
            {
                if (this.txtCodeAnbar.Text.Trim() == "")
                    return 0;

                return Convert.ToInt32(this.txtCodeAnbar.Text);
            }
        }
        public string NameAnbar
        { get { return this.labTitleAnbar.Text; } }

        #region LevelAfloat

        /// <summary>
        /// The level properties pass ucLevel's current values through unchanged.
        /// </summary>
        public string TitleExpLevelAfloat
        {
            get
            {
                return this.ucLevel.TitleExpLevelAfloat;
            }
        }

        public string ExpLevelAfloat
        {
            get
            {
                return this.ucLevel.ExpLevelAfloat;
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

        #endregion

        #endregion

        #region Constructors

        /// <summary>
        /// SetLocSize runs after InitializeComponent, so it sees the designer size.
        /// </summary>
        public frmGet_OftTozie(Utilities.EnSetrr pESetrr, DataBaseControlers.user pCurrentUsers)
        {
            this.ESetrr = pESetrr;
            this.CUsers = pCurrentUsers;
            
            InitializeComponent();

            LangControl1.ChangeCtlFont(pESetrr);

            SetLocSize();
        }

        #endregion

        #region Form Events

        /// <summary>
        /// objSelects is created before SetDefault runs and before any Leave handler can fire.
        /// </summary>
        private void frmGet_OftTozie_Load(object sender, EventArgs e)
        {
            objSelects = new clsDataBase.Selects(ESetrr);

            SetDefault();

            // Focus during Load has no effect while the form is not yet visible; the same call in
            // Shown is the one that places the cursor.
            txtAzTarikh.Focus();
        }

        private void frmGet_OftTozie_Shown(object sender, EventArgs e)
        {
            txtAzTarikh.Focus();
        }

        #endregion

        #region TextBox Events

        private void txtAzTarikh_Leave(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Empty text clears the name and skips the lookup. Otherwise one lookup runs, and on
        /// success the first row's FarsiName becomes the label text.
        /// </summary>
        private void txtCodeGorouhKala_Leave(object sender, EventArgs e)
        {
            if (txtCodeGorouhKala.Text.Trim() == "")
            {
                labNameGorouhKala.Text = "";
                return;
            }

           dtSelected = new DataTable();

            // The code is parsed to Int32 before formatting, so only a number goes into the
            // condition. Text that does not parse is treated as an unknown code.
            int codeGorouhKala;
            if (int.TryParse(this.txtCodeGorouhKala.Text, out codeGorouhKala))
            {
                cond = string.Format("tblGorouhKala.CodeGorouhKala={0}", codeGorouhKala);
                dtSelected = objSelects.ShowGorouhKalaAsDataTable(cond);
            }

            if (dtSelected.Rows.Count == 0)
            {
                Language.LoadFromXML();
                FrmMessage frmMessage = new FrmMessage(ESetrr, Language.language_String("MessageCodeNotFound"), Language.language_String("frmMessageTitle"),
                      true, MessageBoxIcon.Question);

                // After the message, focus returns to the code box so the value can be corrected.
                frmMessage.ShowDialog();
                txtCodeGorouhKala.Focus();
                return;
            }

            labNameGorouhKala.Text = dtSelected.Rows[0]["FarsiName"].ToString();
        }

        /// <summary>
        /// Same steps as the group lookup, run against tblStore.CodeStore. Text that is not an
        /// integer leaves dtSelected empty and shows the not-found message.
        /// </summary>
        private void txtCodeAnbar_Leave(object sender, EventArgs e)
        {
            if (txtCodeAnbar.Text.Trim() == "")
            {
                labTitleAnbar.Text = "";
                return;
            }

            dtSelected = new DataTable();

            int codeAnbar;
            if (int.TryParse(this.txtCodeAnbar.Text, out codeAnbar))
            {
                cond = string.Format("tblStore.CodeStore={0}", codeAnbar);
                dtSelected = objSelects.ShowStoreAsDataTable(cond);
            }

            if (dtSelected.Rows.Count == 0)
            {
                Language.LoadFromXML();
                FrmMessage frmMessage = new FrmMessage(ESetrr, Language.language_String("MessageCodeNotFound"), Language.language_String("frmMessageTitle"),
                    true, MessageBoxIcon.Question);

                frmMessage.ShowDialog();
                txtCodeAnbar.Focus();
                return;
            }

            labTitleAnbar.Text = dtSelected.Rows[0]["FarsiName"].ToString();
        }
        #endregion

        #region All Button Event

        /// <summary>
        /// Checks run in this order and stop at the first failure, returning focus to that box:
        /// from-date present; to-date present when AdamAzTarighToTarikh is on; group code present
        /// when MajbooriBuyGoroohKala is on; then each entered code found. Only after all pass are
        /// the dates stored and the dialog closed with OK.
        /// </summary>
        private void btnChoose_Click(object sender, EventArgs e)
        {
            if (this.txtAzTarikh.Text.Trim() == "")
            {
                Utilities.Language.LoadFromXML();

                FrmMessage frmMessage = new FrmMessage(ESetrr, Language.language_String("laAzTarikh") + Language.language_String("Message33"),
                      Language.language_String("MessageTitle1"), true, MessageBoxIcon.Information);
                frmMessage.ShowDialog();
                txtAzTarikh.Focus();
                return;
            }

            if (this.txtTaTarikh.Text.Trim() == "" && AppSetting.AdamAzTarighToTarikh)
            {
                Utilities.Language.LoadFromXML();

                FrmMessage frmMessage = new FrmMessage(ESetrr, Language.language_String("laTaTarikh") + Language.language_String("Message33"),
                    Language.language_String("MessageTitle1"), true, MessageBoxIcon.Information);
                frmMessage.ShowDialog();
                txtTaTarikh.Focus();
                return;
            }

            if (this.txtCodeGorouhKala.Text.Trim() == "" && AppSetting.MajbooriBuyGoroohKala)
            {
                Utilities.Language.LoadFromXML();

                FrmMessage frmMessage = new FrmMessage(ESetrr, Language.language_String("lblCodeGorouhKala") + Language.language_String("Message33"), Language.language_String("MessageTitle1"),
                    true, MessageBoxIcon.Information);
                frmMessage.ShowDialog();
                txtCodeGorouhKala.Focus();
                return;
            }

            // The codes are looked up again here, separately from the Leave handlers, and the name
            // labels are refreshed from the results.
            if (this.txtCodeGorouhKala.Text.Trim() != "")
            {
                dtSelected = new DataTable();

                int codeGorouhKala;
                if (int.TryParse(this.txtCodeGorouhKala.Text, out codeGorouhKala))
                {
                    cond = string.Format("tblGorouhKala.CodeGorouhKala={0}", codeGorouhKala);
                    dtSelected = objSelects.ShowGorouhKalaAsDataTable(cond);
                }

                if (dtSelected.Rows.Count == 0)
                {
                    Language.LoadFromXML();
                    FrmMessage frmMessage = new FrmMessage(ESetrr, Language.language_String("MessageCodeNotFound"), Language.language_String("frmMessageTitle"),
                        true, MessageBoxIcon.Question);

                    frmMessage.ShowDialog();
                    txtCodeGorouhKala.Focus();
                    return;
                }

                labNameGorouhKala.Text = dtSelected.Rows[0]["FarsiName"].ToString();
            }

            if (this.txtCodeAnbar.Text.Trim() != "")
            {
                dtSelected = new DataTable();

                int codeAnbar;
                if (int.TryParse(this.txtCodeAnbar.Text, out codeAnbar))
                {
                    cond = string.Format("tblStore.CodeStore={0}", codeAnbar);
                    dtSelected = objSelects.ShowStoreAsDataTable(cond);
                }

                if (dtSelected.Rows.Count == 0)
                {
                    Language.LoadFromXML();
                    FrmMessage frmMessage = new FrmMessage(ESetrr, Language.language_String("MessageCodeNotFound"), Language.language_String("frmMessageTitle"),
                        true, MessageBoxIcon.Question);

                    frmMessage.ShowDialog();
                    txtCodeAnbar.Focus();
                    return;
                }

                labTitleAnbar.Text = dtSelected.Rows[0]["FarsiName"].ToString();
            }

            try
            {
                // Text equal to the unfilled mask "__/__/____" becomes empty. Any other text only
                // loses occurrences of that exact pattern.
                this.azTarikh = this.txtAzTarikh.Text.Replace("__/__/____", "");
                this.taTarikh = this.txtTaTarikh.Text.Replace("__/__/____", "");

                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                Language.LoadFromXML();

                // This error box shows only ex.Message, while btnOK_Click shows the full
                // ex.ToString().
                FrmMessage frmMessage = new FrmMessage(ESetrr, ex.Message, Language.language_String("frmMessageTitle"),
                    true, MessageBoxIcon.Error);
                frmMessage.ShowDialog();
            }
        }

        /// <summary>
        /// Runs the same checks and lookups and gives the same result as btnChoose_Click.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.txtAzTarikh.Text.Trim() == "")
            {
                Utilities.Language.LoadFromXML();

                FrmMessage frmMessage = new FrmMessage(ESetrr, Language.language_String("laAzTarikh") + Language.language_String("Message33"), Language.language_String("MessageTitle1"),
                    true, MessageBoxIcon.Information);
                frmMessage.ShowDialog();
                txtAzTarikh.Focus();
                return;
            }

            // The to-date is required only when AdamAzTarighToTarikh is on; otherwise an empty
            // to-date is accepted.
            if (this.txtTaTarikh.Text.Trim() == "" && AppSetting.AdamAzTarighToTarikh)
            {
                Utilities.Language.LoadFromXML();

                FrmMessage frmMessage = new FrmMessage(ESetrr, Language.language_String("laTaTarikh") + Language.language_String("Message33"),
                    Language.language_String("MessageTitle1"), true, MessageBoxIcon.Information);
                frmMessage.ShowDialog();
                txtTaTarikh.Focus();
                return;
            }

            if (this.txtCodeGorouhKala.Text.Trim() == "" && AppSetting.MajbooriBuyGoroohKala)
            {
                Utilities.Language.LoadFromXML();

                FrmMessage frmMessage = new FrmMessage(ESetrr, Language.language_String("lblCodeGorouhKala") + Language.language_String("Message33"),
                    Language.language_String("MessageTitle1"), true, MessageBoxIcon.Information);
                frmMessage.ShowDialog();
                txtCodeGorouhKala.Focus();
                return;
            }

            if (this.txtCodeGorouhKala.Text.Trim() != "")
            {
                dtSelected = new DataTable();

                int codeGorouhKala;
                if (int.TryParse(this.txtCodeGorouhKala.Text, out codeGorouhKala))
                {
                    cond = string.Format("tblGorouhKala.CodeGorouhKala={0}", codeGorouhKala);
                    dtSelected = objSelects.ShowGorouhKalaAsDataTable(cond);
                }

                if (dtSelected.Rows.Count == 0)
                {
                    Language.LoadFromXML();
                    FrmMessage frmMessage = new FrmMessage(ESetrr, Language.language_String("MessageCodeNotFound"), Language.language_String("frmMessageTitle"),
                         true, MessageBoxIcon.Question);

                    frmMessage.ShowDialog();
                    txtCodeGorouhKala.Focus();
                    return;
                }

                labNameGorouhKala.Text = dtSelected.Rows[0]["FarsiName"].ToString();
            }

            if (this.txtCodeAnbar.Text.Trim() != "")
            {
                dtSelected = new DataTable();

                int codeAnbar;
                if (int.TryParse(this.txtCodeAnbar.Text, out codeAnbar))
                {
                    cond = string.Format("tblStore.CodeStore={0}", codeAnbar);
                    dtSelected = objSelects.ShowStoreAsDataTable(cond);
                }

                if (dtSelected.Rows.Count == 0)
                {
                    Language.LoadFromXML();
                    FrmMessage frmMessage = new FrmMessage(ESetrr, Language.language_String("MessageCodeNotFound"), Language.language_String("frmMessageTitle"),
                      true, MessageBoxIcon.Question);

                    frmMessage.ShowDialog();
                    txtCodeAnbar.Focus();
                    return;
                }

                labTitleAnbar.Text = dtSelected.Rows[0]["FarsiName"].ToString();
            }

            try
            {
                this.azTarikh = this.txtAzTarikh.Text.Replace("__/__/____", "");
                this.taTarikh = this.txtTaTarikh.Text.Replace("__/__/____", "");
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                Language.LoadFromXML();

                FrmMessage frmMessage = new FrmMessage(ESetrr, ex.ToString(), Language.language_String("frmMessageTitle"),
                    true, MessageBoxIcon.Error);
                frmMessage.ShowDialog();
            }
        }

        /// <summary>
        /// Closes with Cancel through DoExit.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            DoExit();
        }
        #endregion

        #region Define Method

        private void DefineKey()
        {
        }

        /// <summary>
        /// SendKeys "+{TAB}" sends Shift+Tab, moving focus back; DoNext sends Tab, moving it
        /// forward.
        /// </summary>
        private void DoPre()
        {
            SendKeys.Send("+{TAB}");
        }

        private void DoNext()
        {
            SendKeys.Send("{TAB}");
        }

        private void DoExit()
        {
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Clears both code boxes and both name labels. On a first Load taTarikh has not been
        /// assigned yet, so both date boxes receive its null value.
        /// </summary>
        private void SetDefault()
        {
            this.txtAzTarikh.Text = taTarikh;
            this.txtTaTarikh.Text = taTarikh;
            this.txtCodeGorouhKala.Text = "";
            this.labNameGorouhKala.Text = "";
            this.txtCodeAnbar.Text = "";
            this.labTitleAnbar.Text = "";

            // The level panel shows only when SalamatAddElsanex is true and
            // PmnAddAmin8LevelAfloat is true.
            if (AppSetting.SalamatAddElsanex == false)
            {
                this.tLPanelLevelAfloat.Visible = false;
            }
            else
            {
                this.tLPanelLevelAfloat.Visible = AppSetting.PmnAddAmin8LevelAfloat;
            }
        }

        /// <summary>
        /// Limits the size to a narrow range just above the current one. For a form W by H it
        /// allows widths from W+3 to W+5 and heights from H+3 to H+23. Because the new minimum is
        /// larger than the current size, the form grows by 3 pixels in each direction when this
        /// runs.
        /// </summary>
        private void SetLocSize()
        {
            this.MinimumSize = new Size(this.Width + 3, this.Height + 3);
            this.MaximumSize = new Size(this.MinimumSize.Width + 2, this.MinimumSize.Height + 20);
        }

        #endregion


    }
}
