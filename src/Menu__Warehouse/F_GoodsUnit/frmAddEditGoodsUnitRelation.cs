/*
 * Edits one relation between a main goods unit and a secondary unit with a ratio, in the add, edit
 * or delete mode given by FView_Task. Typed values reach the code through properties that parse
 * the text boxes: a blank box gives 0 and bad text shows an error dialog. Load creates the
 * database object and pre-fills an add with defaults; every handler that calls SelectMax, saves or
 * deletes relies on that object. Leaving a code box looks up unit names through clsGoodsUnit. Save
 * re-reads the record by ID and main unit, copies the boxes into it and hands it to DataBaseSetrr.
 * On success it closes the dialog with Yes for an add or OK for an edit.
 */
using System;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.Class.F_GoodsUnit;
using Utilities;

namespace Elsanex.Menu__Warehouse.F_GoodsUnit
{
    public class frmAddEditGoodsUnitRelation : Amin8Form
    {
        #region Define Varaible

        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel groupBox1;
        private UserControls.UCButton btnCancel;
        private UserControls.UCButton btnSave;
        private System.Windows.Forms.Panel PanAll;
        private Amin8TextBox txtUnitRelation;
        private UserControls.UCLabel laAddress;
        private UserControls.UCButton btnEslah;
        private UserControls.UCTableLayoutPanel ucTableLayoutPanel1;
        private UserControls.UCLabel LabUnitMainName;
        private UserControls.UCLabel ucLabel3;
        private Amin8TextBox TxtUnitMainID;
        private UserControls.UCTableLayoutPanel ucTableLayoutPanel2;
        private UserControls.UCButton BtnDelete;
        private UserControls.UCLabel ucLabel1;
        private Amin8TextBox TxtUnitSecondaryID;
        private UserControls.UCLabel LabUnitSecondaryName;
        private UserControls.UCLabel ucLabel2;
        private Amin8TextBox TxtRelationID;

        /// <summary>
        /// Created in Load. SelectMax, saves and deletes go through it, so those handlers need Load
        /// to have run.
        /// </summary>
        private clsDBGoodsUnitRelation objDBGoodsUnitRelation;
        /// <summary>
        /// The record being edited. The caller can set it through ViewGoodsUnitRelation, and Save
        /// replaces it with the re-read record; btnEslah and BtnDelete read it.
        /// </summary>
        private clsViewGoodsUnitRelation viewGoodsUnitRelation;
        /// <summary>
        /// Record key set through ID. Save and EvaluateForm look the record up by it together with
        /// the main unit code, and BtnDelete writes it into the record.
        /// </summary>
        private int id;

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The three code boxes get Leave handlers that look up unit names, and the button row
        /// docks at the bottom under the fields panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PanAll = new System.Windows.Forms.Panel();
            this.groupBox1 = new UserControls.NewUCGroupPanel();
            this.ucTableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.ucLabel2 = new UserControls.UCLabel();
            this.TxtRelationID = new Amin8TextBox();
            this.ucLabel3 = new UserControls.UCLabel();
            this.TxtUnitMainID = new Amin8TextBox();
            this.LabUnitMainName = new UserControls.UCLabel();
            this.ucLabel1 = new UserControls.UCLabel();
            this.TxtUnitSecondaryID = new Amin8TextBox();
            this.LabUnitSecondaryName = new UserControls.UCLabel();
            this.laAddress = new UserControls.UCLabel();
            this.txtUnitRelation = new Amin8TextBox();
            this.ucTableLayoutPanel2 = new UserControls.UCTableLayoutPanel();
            this.btnSave = new UserControls.UCButton();
            this.btnEslah = new UserControls.UCButton();
            this.BtnDelete = new UserControls.UCButton();
            this.btnCancel = new UserControls.UCButton();
            this.PanAll.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.ucTableLayoutPanel1.SuspendLayout();
            this.ucTableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            //
            // PanAll
            //
            this.PanAll.Name = "PanAll";
            this.PanAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanAll.Controls.Add(this.groupBox1);
            this.PanAll.Controls.Add(this.ucTableLayoutPanel2);
            //
            // groupBox1
            //
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Controls.Add(this.ucTableLayoutPanel1);
            //
            // ucTableLayoutPanel1
            //
            this.ucTableLayoutPanel1.Name = "ucTableLayoutPanel1";
            this.ucTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTableLayoutPanel1.Controls.Add(this.ucLabel2);
            this.ucTableLayoutPanel1.Controls.Add(this.TxtRelationID);
            this.ucTableLayoutPanel1.Controls.Add(this.ucLabel3);
            this.ucTableLayoutPanel1.Controls.Add(this.TxtUnitMainID);
            this.ucTableLayoutPanel1.Controls.Add(this.LabUnitMainName);
            this.ucTableLayoutPanel1.Controls.Add(this.ucLabel1);
            this.ucTableLayoutPanel1.Controls.Add(this.TxtUnitSecondaryID);
            this.ucTableLayoutPanel1.Controls.Add(this.LabUnitSecondaryName);
            this.ucTableLayoutPanel1.Controls.Add(this.laAddress);
            this.ucTableLayoutPanel1.Controls.Add(this.txtUnitRelation);
            //
            // ucLabel2
            //
            this.ucLabel2.Name = "ucLabel2";
            this.ucLabel2.Text = "کد";
            //
            // TxtRelationID
            //
            this.TxtRelationID.Name = "TxtRelationID";
            this.TxtRelationID.Leave += new System.EventHandler(this.TxtRelationID_Leave);
            //
            // ucLabel3
            //
            this.ucLabel3.Name = "ucLabel3";
            this.ucLabel3.Text = "واحد اصلی";
            //
            // TxtUnitMainID
            //
            this.TxtUnitMainID.Name = "TxtUnitMainID";
            this.TxtUnitMainID.Leave += new System.EventHandler(this.TxtUnitMainID_Leave);
            //
            // LabUnitMainName
            //
            this.LabUnitMainName.Name = "LabUnitMainName";
            //
            // ucLabel1
            //
            this.ucLabel1.Name = "ucLabel1";
            this.ucLabel1.Text = "واحد فرعی";
            //
            // TxtUnitSecondaryID
            //
            this.TxtUnitSecondaryID.Name = "TxtUnitSecondaryID";
            this.TxtUnitSecondaryID.Leave += new System.EventHandler(this.TxtUnitSecondaryID_Leave);
            //
            // LabUnitSecondaryName
            //
            this.LabUnitSecondaryName.Name = "LabUnitSecondaryName";
            //
            // laAddress
            //
            this.laAddress.Name = "laAddress";
            this.laAddress.Text = "نسبت";
            //
            // txtUnitRelation
            //
            this.txtUnitRelation.Name = "txtUnitRelation";
            //
            // ucTableLayoutPanel2
            //
            this.ucTableLayoutPanel2.Name = "ucTableLayoutPanel2";
            this.ucTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ucTableLayoutPanel2.Controls.Add(this.btnSave);
            this.ucTableLayoutPanel2.Controls.Add(this.btnEslah);
            this.ucTableLayoutPanel2.Controls.Add(this.BtnDelete);
            this.ucTableLayoutPanel2.Controls.Add(this.btnCancel);
            //
            // btnSave
            //
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "ذخیره";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            //
            // btnEslah
            //
            this.btnEslah.Name = "btnEslah";
            this.btnEslah.Text = "اصلاح";
            this.btnEslah.Click += new System.EventHandler(this.btnEslah_Click);
            //
            // BtnDelete
            //
            this.BtnDelete.Name = "BtnDelete";
            this.BtnDelete.Text = "حذف";
            this.BtnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            //
            // btnCancel
            //
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "انصراف";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // frmAddEditGoodsUnitRelation
            //
            this.Name = "frmAddEditGoodsUnitRelation";
            this.Text = "ارتباط واحدها";
            this.Controls.Add(this.PanAll);
            this.Load += new System.EventHandler(this.frmAddEditGoodsUnitRelation_Load);
            this.ucTableLayoutPanel2.ResumeLayout(false);
            this.ucTableLayoutPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.PanAll.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Constructors
        public clsViewGoodsUnitRelation ViewGoodsUnitRelation
        {
            get { return viewGoodsUnitRelation; }
            set { viewGoodsUnitRelation = value; }
        }
        public int ID
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// Non-numeric text shows an error dialog and yields 0; an empty box quietly yields 0.
        /// </summary>
        public int RelationID
        {
            get
            {
                try
                {
                    return string.IsNullOrWhiteSpace(TxtRelationID.Text) ? 0 : Convert.ToInt32(TxtRelationID.Text);
                }
                catch (Exception ex)
                {
                    new MessageShow(ex).ShowDialog();

                    return 0;
                }
            }
            set { TxtRelationID.Text = value.ToString(); }
        }
        /// <summary>
        /// Same parsing as RelationID: "12" gives 12, a blank box gives 0, and "1a" shows a dialog
        /// and gives 0.
        /// </summary>
        public int UnitMainID
        {
            get
            {
                try
                {
                    return string.IsNullOrWhiteSpace(TxtUnitMainID.Text) ? 0 : Convert.ToInt32(TxtUnitMainID.Text);
                }
                catch (Exception ex)
                {
                    new MessageShow(ex).ShowDialog();

                    return 0;
                }
            }
            set { TxtUnitMainID.Text = value.ToString(); }
        }
        public string UnitMainName
        {
            get { return LabUnitMainName.Text; }
            set { LabUnitMainName.Text = value; }
        }

        public int UnitSecondaryID
        {
            get
            {
                try
                {
                    // As with RelationID, a blank box quietly becomes 0 without a dialog.
                    return string.IsNullOrWhiteSpace(TxtUnitSecondaryID.Text) ? 0 : Convert.ToInt32(TxtUnitSecondaryID.Text);
                }
                catch (Exception ex)
                {
                    new MessageShow(ex).ShowDialog();
                    return 0;
                }
            }
            set { TxtUnitSecondaryID.Text = value.ToString(); }
        }
        public string UnitSecondaryName
        {
            get { return LabUnitSecondaryName.Text; }
            set { LabUnitSecondaryName.Text = value; }
        }
        /// <summary>
        /// A blank box gives 0 and bad text shows a dialog and gives null. Parsing uses the current
        /// culture's decimal separator.
        /// </summary>
        public double? UnitRelation
        {
            get
            {
                try
                {
                    return string.IsNullOrWhiteSpace(txtUnitRelation.Text) ? 0 : Convert.ToDouble(txtUnitRelation.Text);
                }
                catch (Exception ex)
                {
                    new MessageShow(ex).ShowDialog();

                    return null;
                }
            }
            // A null value gives empty text, since a Nullable with no value turns into "".
            set { txtUnitRelation.Text = value.ToString(); }
        }

        /// <summary>
        /// The mode argument is not read here; Load takes the mode from FView_Task.
        /// </summary>
        public frmAddEditGoodsUnitRelation(EnSetrr pESetrr, user pCurrentUsers)
            : base(pCurrentUsers)
        {
            InitializeComponent();
            FCurrentUser = pCurrentUsers;

            LoadControlSetting(PanAll);
        }

        #endregion
        #region Event

        private void frmAddEditGoodsUnitRelation_Load(object sender, EventArgs e)
        {

            // Created before focus lands on TxtRelationID, so that box's Leave handler, which
            // reads SelectMax, finds it once focus moves on.
            objDBGoodsUnitRelation = new clsDBGoodsUnitRelation();
            TxtRelationID.Focus();

            // Add pre-fills the next code and default units and hides the edit and delete buttons;
            // edit hides delete. Other modes leave both buttons visible.
            ETSetrr = FView_Task;
            // After the assignment above ETSetrr equals FView_Task, so later code that mixes the
            // two names sees the same mode.
            switch (ETSetrr)
            {
                case clsEnumTask.enAdd:
                    {
                        viewGoodsUnitRelation = null;

                        setMaxID();

                        btnEslah.Visible = false;
                        BtnDelete.Visible = false;

                        break;
                    }
                case clsEnumTask.enEdit:
                    {
                        BtnDelete.Visible = false;

                        break;
                    }
            }
        }


        /// <summary>
        /// In add mode the typed code is looked up with the main unit. An empty box, or a code
        /// already stored, is replaced with the value SelectMax returns; otherwise the delete
        /// button is hidden. Example: typing 5 when relation (5, main 2) exists puts the SelectMax
        /// result in the box. Both unit names are then refreshed in every mode.
        /// </summary>
        private void TxtRelationID_Leave(object sender, EventArgs e)
        {
            clsGoodsUnit objGoodsUnit = new clsGoodsUnit();

            if (FView_Task == clsEnumTask.enAdd)
            {
                //اگر ردیف تکراری بود انتخاب شود
                clsViewGoodsUnitRelation tmpClsViewGoodsUnitRelation = objGoodsUnit.SelectGoodsUnitRelation(RelationID, UnitMainID, FCurrentUser);

                //مقدار گیری
                if (TxtRelationID.Text == "" || tmpClsViewGoodsUnitRelation != null)
                {
                    TxtRelationID.Text = objDBGoodsUnitRelation.SelectMax().ToString();
                    tmpClsViewGoodsUnitRelation = null;
                }
                else
                {
                    BtnDelete.Visible = false;
                }
            }

            // An unknown main unit code leaves its name label as it was.
            clsViewGoodsUnit tmpClsViewGoodsUnit = objGoodsUnit.SelectGoodsUnit(UnitMainID, FCurrentUser);

            if (tmpClsViewGoodsUnit != null)
            {
                UnitMainID = tmpClsViewGoodsUnit.ID;
                LabUnitMainName.Text = tmpClsViewGoodsUnit.GoodsUnitName;
            }

            clsViewGoodsUnit tmpClsViewGoodsUnit2 = objGoodsUnit.SelectGoodsUnit(UnitSecondaryID, FCurrentUser);

            if (tmpClsViewGoodsUnit2 != null)
            {
                UnitSecondaryID = tmpClsViewGoodsUnit2.ID;
                LabUnitSecondaryName.Text = tmpClsViewGoodsUnit2.GoodsUnitName;
            }
        }

        private void TxtUnitMainID_Leave(object sender, EventArgs e)
        {
            // a code that is no number is not looked up: the save refuses it
            int mainUnit;
            if (!int.TryParse(TxtUnitMainID.Text, out mainUnit))
                return;
            clsGoodsUnit objGoodsUnit = new clsGoodsUnit();


            clsViewGoodsUnit tmpClsViewGoodsUnit = objGoodsUnit.SelectGoodsUnit(UnitMainID, FCurrentUser);

            if (tmpClsViewGoodsUnit != null)
            {
                UnitMainID = tmpClsViewGoodsUnit.ID;
                LabUnitMainName.Text = tmpClsViewGoodsUnit.GoodsUnitName;
            }
        }

        /// <summary>
        /// An unknown secondary code becomes 0 with the same manual-unit label setMaxID uses as
        /// default. Bad text shows the getter's dialog and then looks up 0.
        /// </summary>
        private void TxtUnitSecondaryID_Leave(object sender, EventArgs e)
        {
            clsGoodsUnit objGoodsUnit = new clsGoodsUnit();


            clsViewGoodsUnit tmpClsViewGoodsUnit = objGoodsUnit.SelectGoodsUnit(UnitSecondaryID, FCurrentUser);

            if (tmpClsViewGoodsUnit != null)
            {
                UnitSecondaryID = tmpClsViewGoodsUnit.ID;
                LabUnitSecondaryName.Text = tmpClsViewGoodsUnit.GoodsUnitName;
            }
            else
            {
                UnitSecondaryID = 0;
                LabUnitSecondaryName.Text = "واحد دستی";
            }
        }
        #endregion
        #region btnSave_Click

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A main-unit code that is no number is refused before anything is read or saved.
            int mainUnit;
            if (!int.TryParse(TxtUnitMainID.Text, out mainUnit))
            {
                MessageShow.ShowMessage("کد واحد اصلی معتبر نیست");
                return;
            }
            clsGoodsUnit objGoodsUnit = new clsGoodsUnit();

            // Bad ratio text has already shown the getter's dialog; nothing is saved.
            if (UnitRelation == null)
                return;

            // In add mode both branches write the SelectMax value, so the code box holds that
            // value at save time whatever was typed.
            if (FView_Task == clsEnumTask.enAdd)
            {
                //اگر ردیف تکراری بود انتخاب شود
                clsViewGoodsUnitRelation tmpClsViewGoodsUnitRelation = objGoodsUnit.SelectGoodsUnitRelation(RelationID, UnitMainID, FCurrentUser);

                //مقدار گیری
                if (tmpClsViewGoodsUnitRelation == null)
                {
                    TxtRelationID.Text = objDBGoodsUnitRelation.SelectMax().ToString();
                }
                else
                {
                    TxtRelationID.Text = objDBGoodsUnitRelation.SelectMax().ToString();
                    tmpClsViewGoodsUnitRelation = null;
                }
            }

            // The lookup uses the id field through ID, not the typed RelationID.
            viewGoodsUnitRelation = objGoodsUnit.SelectGoodsUnitRelation(ID, UnitMainID, FCurrentUser);

            // Outside add mode a record that is not found stops the save with a message.
            if (viewGoodsUnitRelation == null && ETSetrr != clsEnumTask.enAdd)
            {
                MessageShow.ShowMessage("رکورد مورد نظر یافت نشد");
                return;
            }

            if (viewGoodsUnitRelation == null)
            {
                viewGoodsUnitRelation = new clsViewGoodsUnitRelation();
            }

            viewGoodsUnitRelation.ID = ID;
            viewGoodsUnitRelation.RelationID = RelationID;
            viewGoodsUnitRelation.UnitMainID = UnitMainID;
            viewGoodsUnitRelation.UnitSecondaryID = UnitSecondaryID;
            // Reading UnitRelation parses the box again here.
            viewGoodsUnitRelation.UnitRelation = UnitRelation == null ? 0 : UnitRelation;

            // FView_Task is the mode handed to the database object.
            objDBGoodsUnitRelation.DataBaseSetrr(FView_Task, viewGoodsUnitRelation, FCurrentUser);

            if (objDBGoodsUnitRelation.Error)
            {
                MessageShow.ShowMessage(objDBGoodsUnitRelation.DBMessages);
            }
            else
            {
                // Setting DialogResult on a modal form closes it. Modes other than add and edit
                // leave it unset, so the form stays open; so does an error above.
                switch (ETSetrr)
                {
                    case clsEnumTask.enAdd:
                        {
                            DialogResult = DialogResult.Yes;
                            break;
                        }
                    case clsEnumTask.enEdit:
                        {
                            DialogResult = DialogResult.OK;
                            break;
                        }
                }
            }
        }

        /// <summary>
        /// Resets the boxes from viewGoodsUnitRelation, which must be set. Add mode nulls the field
        /// and hides this button. The name labels are not refreshed.
        /// </summary>
        private void btnEslah_Click(object sender, EventArgs e)
        {
            TxtRelationID.Text = viewGoodsUnitRelation.RelationID.ToString();
            TxtUnitMainID.Text = viewGoodsUnitRelation.UnitMainID.ToString();
            TxtUnitSecondaryID.Text = viewGoodsUnitRelation.UnitSecondaryID.ToString();
            txtUnitRelation.Text = viewGoodsUnitRelation.UnitRelation.ToString();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Needs viewGoodsUnitRelation to be set by the caller or a prior save. The id is written
        /// into it before the enDel call, and an error keeps the form open.
        /// </summary>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            viewGoodsUnitRelation.ID = ID;

            objDBGoodsUnitRelation.DataBaseSetrr(clsEnumTask.enDel, viewGoodsUnitRelation, FCurrentUser);

            if (objDBGoodsUnitRelation.Error)
            {
                MessageShow.ShowMessage(objDBGoodsUnitRelation.DBMessages);
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }
        #endregion
        #region Method
        /// <summary>
        /// Called from Load in add mode, when the boxes are still blank, so the lookup runs with 0
        /// and 0. Both branches store the SelectMax value. The main and secondary units then
        /// default to 0 with their labels, and the ratio to 0.
        /// </summary>
        private void setMaxID()
        {
            clsGoodsUnit objGoodsUnit = new clsGoodsUnit();

            //اگر ردیف تکراری بود انتخاب شود
            clsViewGoodsUnitRelation tmpClsViewGoodsUnitRelation = objGoodsUnit.SelectGoodsUnitRelation(RelationID, UnitMainID, FCurrentUser);

            //مقدار گیری
            if (tmpClsViewGoodsUnitRelation == null)
            {
                TxtRelationID.Text = objDBGoodsUnitRelation.SelectMax().ToString(); ;
            }
            else
            {
                TxtRelationID.Text = objDBGoodsUnitRelation.SelectMax().ToString(); ;
                tmpClsViewGoodsUnitRelation = null;
            }

            //آدی
            TxtUnitMainID.Text = "0";
            LabUnitMainName.Text = "بدون واحد";

            TxtUnitSecondaryID.Text = "0";
            LabUnitSecondaryName.Text = "واحد دستی";
            txtUnitRelation.Text = "0";
        }
        /// <summary>
        /// Add resets every box to 0, the code included. Edit reloads the record by id and main
        /// unit and fills the boxes; a record that is not found shows a message and leaves the
        /// boxes unchanged.
        /// </summary>
        private void EvaluateForm()
        {
            switch (FView_Task)
            {
                case clsEnumTask.enAdd:
                    {
                        viewGoodsUnitRelation = null;

                        TxtRelationID.Text = "0";

                        TxtUnitMainID.Text = "0";
                        LabUnitMainName.Text = "بدون واحد";

                        TxtUnitSecondaryID.Text = "0";
                        LabUnitSecondaryName.Text = "واحد دستی";

                        txtUnitRelation.Text = "0";

                        btnEslah.Visible = false;

                        break;
                    }
                case clsEnumTask.enEdit:
                    {
                        viewGoodsUnitRelation = new clsGoodsUnit().SelectGoodsUnitRelation(ID, UnitMainID, FCurrentUser);

                        if (viewGoodsUnitRelation == null)
                        {
                            MessageShow.ShowMessage("رکورد مورد نظر یافت نشد");
                            return;
                        }

                        TxtRelationID.Text = viewGoodsUnitRelation.RelationID.ToString();
                        TxtUnitMainID.Text = viewGoodsUnitRelation.UnitMainID.ToString();
                        TxtUnitSecondaryID.Text = viewGoodsUnitRelation.UnitSecondaryID.ToString();
                        txtUnitRelation.Text = viewGoodsUnitRelation.UnitRelation.ToString();

                        break;
                    }
            }
        }
        private void SelectPreviousControl()
        {
            // Moves backward to any selectable control, not only tab stops, including nested ones,
            // and stops at the first control instead of wrapping.
            SelectNextControl(ActiveControl, false, false, true, false);
        }
        private void SelectNextControl()
        {
            // Same as SelectPreviousControl but moving forward, stopping at the last control.
            SelectNextControl(ActiveControl, true, false, true, false);
        }
        private void DoExit()
        {
            Close();
        }
        private void DefineKey()
        {
        }
        #endregion
    }
}
