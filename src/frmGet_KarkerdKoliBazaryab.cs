/*
 * Collects report criteria in a fixed-size dialog: a date range, an account code, a goods group, a
 * factor-number range, a level chosen in ucLevel and a goods list. Load records the designed size,
 * hooks the key handler, creates objSelects and fills defaults, in that order, and Dispose
 * releases objSelects. btnRegister_Click checks the inputs in turn and closes with OK only when
 * all of them pass, while Cancel closes with Cancel. The caller reads the choices through the
 * public properties and ListKala.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Utilities;
using DataBaseControlers;
using ServiceControlers;
using UserControls;
using clsDataBase;
using DevComponents.DotNetBar;

namespace Elsanex
{
    public partial class frmGet_KarkerdKoliBazaryab : Amin8Form
    {
        #region Constructor...
        public frmGet_KarkerdKoliBazaryab(user pCurrentUser, EnSetrr pESetrr) :
            base(pCurrentUser, pESetrr, "فرم دریافت گزارش کارکرد  کولی بازاریاب", FormState.Normal)
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Created in Load from the user's pUser and released in Dispose; btnChoose_Click loads its
        /// goods list through it.
        /// </summary>
        clsDataBase.Selects objSelects;

        /// <summary>
        /// The size the form had at Load; SetLocSize pins the form to it.
        /// </summary>
        Size FirstSize;

        /// <summary>
        /// Codes from the first column of the last list loaded by btnChoose_Click, cleared before
        /// each load.
        /// </summary>
        public List<decimal> ListKala = new List<decimal>();

        public string TitleLevelAfloat
        {
            get
            {
                return ucLevel._SelectedTitle;
            }
        }

        public string codeLevelAfloat
        {
            get
            {
                return ucLevel.SelectedCode.ToString();
            }
        }

        public Amin8LevelAfloat UcLevel
        {
            get { return ucLevel; }
            set { ucLevel = value; }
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

        /// <summary>
        /// Cleared by SetLocSize on load and set from outside through DtSelected.
        /// </summary>
        System.Data.DataTable dtSelected;

        #region DefineKey
        private void DefineKey()
        {
            // KeyPreview lets the form see keys before the focused control does.
            this.KeyPreview = true;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AFet_VisKarkerd_KeyDown);
        }

        #endregion
        #region DoEnter

        private void DoEnter()
        {
            // From the last factor field or the factor-type panel, Enter moves focus to Register;
            // anywhere else it sends Tab to go to the next control. Every branch makes Register
            // the AcceptButton, so a later Enter that the focused control doesn't take clicks it.
            if (this.ActiveControl == txtTaFactor)
            {
                this.AcceptButton = btnRegister;
                btnRegister.Focus();
            }
            else if (this.ActiveControl == paFactorType)
            {
                this.AcceptButton = btnRegister;
                btnRegister.Focus();
            }
            else
            {
                SendKeys.Send("{TAB}");

                this.AcceptButton = btnRegister;
            }
           
        }
        #endregion

        #region void DoExit()
        private void DoExit()
        {
            this.Close();
        }
        #endregion

        #region void SetLocSize()
        private void SetLocSize()
        {
            dtSelected = null;
            // Minimum and maximum are both set to the size recorded at Load, so the form can't be
            // resized.
            Size = FirstSize;
            MinimumSize = Size;
            MaximumSize = Size;
            txtAzTarikh.SetCurrentPersinaDate();
            txtTaTarikh.SetCurrentPersinaDate();
            rb3.Checked = true;
        }
        #endregion

        #region protected override void Dispose
        protected override void Dispose(bool disposing)
        {
            // objSelects exists only after Load has run, so it may still be null here.
            if (objSelects != null)
                objSelects.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        private void EvaluateAndSetDefault()
        {
            ucLevel.SetDefaultCode(ne.Food_Mostaghim, DataBaseControlers.LevelAfloatType.KalaMostaghim, this);
        }

        #region void frmGet_KarkerdBazaryabBRiz_Load
        private void frmGet_KarkerdBazaryabBRiz_Load(object sender, EventArgs e)
        {
            // Recorded before SetLocSize, which pins the form to this size.
            FirstSize = Size;

            DefineKey();

            objSelects = new clsDataBase.Selects(CUser.pUser);

            // Both codes start at "0", which their Leave handlers show as the fixed text "كل".
            txtCodeHesab.Text = txtCodeGorouhKala.Text = "0";

            SetLocSize();
            EvaluateAndSetDefault();
        }
        #endregion

        #region void frmGet_KarkerdBazaryabBRiz_Shown
        private void frmGet_KarkerdBazaryabBRiz_Shown(object sender, EventArgs e)
        {
        }
        #endregion

        #region void txtCodeHesab_Leave
        private void txtCodeHesab_Leave(object sender, EventArgs e)
        {
            // With no lookup result or with code "0", the label reads "كل"; otherwise it shows the
            // name field from the lookup's first row.
            bool flag = txtCodeHesab.DataSource == null || txtCodeHesab.Text == "0";
            labNameHesab.Text = flag ? "كل" : txtCodeHesab.DataSource.GetRow(0)[ne.CodeHesab.GetNameField].ToString();
        }
        #endregion

        #region void txtCodeGorouhKala_Leave

        private void txtCodeGorouhKala_Leave(object sender, EventArgs e)
        {
            bool flag = txtCodeGorouhKala.DataSource == null || txtCodeGorouhKala.Text == "0";
            labNameGorouhKala.Text = flag ? "كل" : txtCodeGorouhKala.DataSource.GetRow(0)["گروه كالا"].ToString();

            // A group whose first row has Cnt below 1 is refused: the name is cleared and the code
            // is reset to its default. Cnt is unboxed as int, so it must be stored as int.
            if (txtCodeGorouhKala.DataSource != null && (int)txtCodeGorouhKala.DataSource.GetRows()[0]["Cnt"] < 1)
            {
                //مقدار نادرست
                EMessageBox.Show("کد گروه کالای مورد نظر لایق انتخاب نيست.", EMessageBoxButtons.OK, EMessageBoxIcon.Hand);
                labNameGorouhKala.Text = "";
                txtCodeGorouhKala.Text = txtCodeGorouhKala.DefaultValue.ToString();
            }
        }

        #endregion

        #region void btnRegister_Click
        private void btnRegister_Click(object sender, EventArgs e)
        {
            // Level codes "10" and "11" are refused, and focus goes back to the level selector.
            if (ucLevel.SelectedCode == "10" || ucLevel.SelectedCode == "11")
            {
                //مقدار نادرست
                EMessageBox.Show("لطفا تراز موردنظر را انتخاب نماید.", EMessageBoxButtons.OK, EMessageBoxIcon.Hand);
                ucLevel.Focus();
                return;
            }
            // The checks run in order, and the first failure stops registering.
            if (!ControlIsValid(txtAzTarikh.GetControlName, txtAzTarikh.Text)) return;
            if (!ControlIsValid(txtTaTarikh.GetControlName, txtTaTarikh.Text)) return;
            if (!ControlIsValid(txtCodeHesab.GetControlName, txtCodeHesab.Text)) return;
            // The factor range must run upward; for example, 500 to 200 is refused, while equal
            // bounds pass.
            if (txtAzFactor.Text.ToInt() > txtTaFactor.Text.ToInt())
            {
                //مقدار نادرست
                EMessageBox.Show("شماره فاکتور ابتدایی نمی تواند بزرگتر از شماره فاکتور انتهایی باشد", EMessageBoxButtons.OK, EMessageBoxIcon.Hand);
                return;
            }
            if (!ControlIsValid(txtCodeGorouhKala.GetControlName, txtCodeGorouhKala.Text)) return;

            // OK tells the caller the values were registered; the cancel button sets Cancel.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        #endregion

        #region void btnCancel_Click
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        #endregion

        private void txtTaFactor_Leave(object sender, EventArgs e)
        {
            // An empty or zero upper factor bound becomes 9999999999 when the field is left.
            if (txtTaFactor.Text == "" || txtTaFactor.Text == "0")
                txtTaFactor.Text = "9999999999";
        }

        private void btnChoose_Click(object sender, EventArgs e)
        {
            DataTable pitems = objSelects.LoadData(ne.Food_Mostaghim, "مینودر");
            // Each click adds a new level control at the top of the right edge, filled with the
            // loaded items.
            Amin8LevelAfloat alKalaEstelakhr = new Amin8LevelAfloat();
            alKalaEstelakhr.Init(pitems);
            alKalaEstelakhr.BackColor = Color.FromName("Window");
            alKalaEstelakhr.ForeColor = Color.Black;
            alKalaEstelakhr.BorderStyle = BorderStyle.FixedSingle;
            alKalaEstelakhr.Location = new Point(this.Width - alKalaEstelakhr.Width,1);
            this.Controls.Add(alKalaEstelakhr);

            labNoeAmaliat.Text = "";
            ListKala.Clear();
            // ListKala and the label are rebuilt from the first column of every loaded row; a null
            // value there makes Convert.ToDecimal throw.
            foreach (DataRow pdr in pitems.Rows)
            {
                labNoeAmaliat.Text += pdr[0] + ",";
                ListKala.Add(Convert.ToDecimal(pdr[0]));
            }
            // The trailing comma is dropped. For example, values 3 and 7 give "3,7"; none ticked gives "".
            labNoeAmaliat.Text = labNoeAmaliat.Text.TrimEnd(',');
        }
    }
}
