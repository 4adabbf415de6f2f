/*
 * Runs a form that creates, edits or deletes one goods attribute header together with its list of
 * detail rows. The mode passed to the constructor decides how Load sets up the controls; in the
 * edit and delete modes Load also fetches the stored record by recordID. Detail rows live in an
 * in-memory list, which a binding list mirrors for the grid; the add, edit and delete detail
 * buttons change only that list. Save validates through CheckData and then inserts or updates the
 * header with the whole detail list in one call, while Delete runs two SQL deletes. TxtOldID.Tag
 * holds the loaded header view and is checked before updating or deleting.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using System.Data.Linq.SqlClient;
using DataBaseControlers.Class.F_Commerce.F_Buy;
using DataBaseControlers.Class.F_GoodsAttribute;
using Utilities;
using Elsanex.Report;
using DataBaseControlers;

namespace Elsanex.Menu__Warehouse.F_GoodsAttribute
{
    public partial class frmAddEditDeleteGoodsAttribute : Amin8Form
    {
        #region Variables

        #region Binding Sources
        private System.Windows.Forms.BindingSource bS;
        #endregion

        /// <summary>
        /// Holds the detail rows and is the list handed to Insert and Update. After each add or
        /// delete, AListGoodsAttributeDetail is cleared and refilled from this list sorted by ID.
        /// </summary>
        private List<goodsattributedetail> ListGoodsAttributeDetail = new List<goodsattributedetail>();
        /// <summary>
        /// Created in setGrid over the backing list and bound to grdDetail. Every Load branch calls
        /// setGrid before Fetch, because Fetch reaches btnAddDetail_Click, which writes to this
        /// list.
        /// </summary>
        private Amin8BindingList<goodsattributedetail> AListGoodsAttributeDetail;

        /// <summary>
        /// Both database helpers are created only in the New, Edit, EditParticular and
        /// DeleteParticular branches of Load. They stay null in any other mode.
        /// </summary>
        private clsDBGoodsAttribute objDBGoodsAttribute;
        private clsDBGoodsAttributeDetails objDBGoodsAttributeDetails;

        #region Properties

        /// <summary>
        /// Set by SaveData after a successful insert or update from the values just saved, so the
        /// caller can read the result once the form closes.
        /// </summary>
        public clsViewGoodsAttribute ViewGoodsAttribute
        {
            get { return viewGoodsAttribute; }
            set { viewGoodsAttribute = value; }
        }
        /// <summary>
        /// OldID and OldName are supplied by the caller for the edit and delete modes. Load shows
        /// them in TxtOldID and LabOldName, and Fetch copies them back into the code and name
        /// boxes.
        /// </summary>
        public int OldID { get; set; }
        public string OldName { get; set; }
        /// <summary>
        /// Parent code for new detail rows (ID_AttributGood) and the key used in the duplicate
        /// lookup. setMaxID sets it in New mode; in other modes it keeps whatever the caller
        /// assigned.
        /// </summary>
        public int ID { get; set; }
        public string NewName { get; set; }
        /// <summary>
        /// Reads the combo's selected value as the enum and treats no selection as Int. The setter
        /// selects the item whose value equals the enum's integer, which also raises
        /// cmBoxType_SelectedIndexChanged.
        /// </summary>
        FUT_GoodsAttribute.EnGoodsAttribType EAttribType
        {
            get
            {
                if (cmBoxType.SelectedValue == null)
                    return FUT_GoodsAttribute.EnGoodsAttribType.Int;
                return (FUT_GoodsAttribute.EnGoodsAttribType)Convert.ToInt32(cmBoxType.SelectedValue);
            }
            set
            {
                cmBoxType.SelectedValue = (int)value;
            }
        }

        /// <summary>
        /// Value1 and Value2 are caller-supplied texts that Fetch places in txtValue1 and txtValue2
        /// before it adds a detail row from them.
        /// </summary>
        public string Value1 { get; set; }

        public string Value2 { get; set; }
        /// <summary>
        /// SetOldID fills this from the looked-up header. SaveData sets a new Guid in New mode, and
        /// the RecordID of the last grid row after an update.
        /// </summary>
        public Guid DetailsRecordID
        {
            get { return recordID; }
            set { recordID = value; }
        }
        #endregion

        clsViewGoodsAttribute viewGoodsAttribute;
        Guid recordID;

        #endregion

        #region Constructor
        /// <summary>
        /// Only stores the mode and the user; control setup and data loading wait for the Load
        /// event.
        /// </summary>
        public frmAddEditDeleteGoodsAttribute(Utilities.EnSetrr pESetrr, user pCurrentUser)
        {
            InitializeComponent();
            this.pESetrr = pESetrr;
            this.currentUser = pCurrentUser;
        }

        #endregion Constructor

        #region Events

        #region Event LOAD
        /// <summary>
        /// Picks the title through nested conditionals: DeleteParticular and EditParticular get
        /// their own titles, and every other mode, including plain Edit, gets the new-record title.
        /// </summary>
        private void frmAddEditDeleteGoodsAttribute_Load(object sender, EventArgs e)
        {
            try
            {
                this.Text = pESetrr == Utilities.EnSetrr.DeleteParticular ? Resource1.DeleteParticularGoodsAttribute :
                    pESetrr == Utilities.EnSetrr.EditParticular ? Resource1.EditParticularGoodsAttibute : Resource1.NewParticularGoodsAttribute;

                switch (this.pESetrr)
                {
                    case EnSetrr.New:
                        objDBGoodsAttribute = new clsDBGoodsAttribute();
                        objDBGoodsAttributeDetails = new clsDBGoodsAttributeDetails();
                        TxtOldID.Tag = "";
                        // setMaxID writes the next free code into TxtOldID before SetEmpty runs.
                        // SetEmpty does not touch TxtOldID, so the code survives the clear.
                        setMaxID();
                        setGrid();
                        fillType();
                        SetEmpty();
                        TxtOldID.Clickable = false;
                        TLPnlEdit.Enabled = TLPnlDetails.Enabled = btnSave.Enabled = true;
                        // No existing record is involved in New mode, so the old-code picker, its
                        // labels and the corrective and delete buttons are hidden.
                        LabOldName.Visible = TxtOldID.Visible = ucLabel3.Visible = btnEslah.Visible = BtnDelete.Visible = false;
                        if (txtName.CanFocus)
                            txtName.Focus();

                        DefineKey();
                        break;
                    case EnSetrr.Edit:
                    case EnSetrr.EditParticular:
                        objDBGoodsAttribute = new clsDBGoodsAttribute();
                        objDBGoodsAttributeDetails = new clsDBGoodsAttributeDetails();
                        TLPnlEdit.Enabled = true;
                        // Save depends on HaveAdd here. For users whose RoleId is not 1, the Shown
                        // handler later replaces this with HaveEdit.
                        btnSave.Enabled = this.currentUser.HaveAdd;

                        // Load sets Tag to an empty string, not null, so the null checks in
                        // CheckData and BtnDelete_Click pass from here on. Only btnEslah_Click
                        // sets Tag back to null; Fetch and SetOldID store the loaded view in it.
                        TxtOldID.Tag = "";
                        TLPnlDetails.Enabled = true;
                        BtnDelete.Enabled = this.currentUser.HaveDelete;
                        TxtOldID.Text = OldID.ToString();
                        LabOldName.Text = OldName;
                        if (txtName.CanFocus)
                            txtName.Focus();
                        LabOldName.Visible = TxtOldID.Visible = ucLabel3.Visible = btnEslah.Visible = BtnDelete.Visible = true;
                        TxtOldID.Clickable = true;


                        //  Fetch Data
                        setGrid();
                        // fillType must run before Fetch, because Fetch sets EAttribType through
                        // SelectedValue, and that needs the combo items to exist. SetEmpty clears
                        // the fields first so Fetch starts from blank boxes.
                        fillType();
                        SetEmpty();
                        Fetch();



                        break;
                    case Utilities.EnSetrr.DeleteParticular:
                        objDBGoodsAttribute = new clsDBGoodsAttribute();
                        objDBGoodsAttributeDetails = new clsDBGoodsAttributeDetails();

                        TxtOldID.Tag = "";
                        ucLabel3.Visible = false;
                        TLPnlDetails.Enabled = false;
                        BtnDelete.Enabled = this.currentUser.HaveDelete;
                        TLPnlEdit.Enabled = true;
                        TxtOldID.Text = OldID.ToString();

                        LabOldName.Text = OldName;
                        if (txtName.CanFocus)
                            txtName.Focus();
                        LabOldName.Visible = TxtOldID.Visible = ucLabel3.Visible = btnEslah.Visible = BtnDelete.Visible = true;
                        TxtOldID.Clickable = true;
                        //  Fetch Data 
                        setGrid();
                        fillType();
                        SetEmpty();
                        Fetch();

                        // After the record is shown, both panels and Save are disabled. The
                        // footer's Delete and Cancel buttons sit outside these panels and stay
                        // usable.
                        TLPnlEdit.Enabled = TLPnlDetails.Enabled = btnSave.Enabled = false;
                        break;
                }
            }
            catch
            {
                // Any exception during setup is caught here. It shows a translated load-error
                // message naming this menu, and the form stays open.
                string message = string.Format(Resource1.FrmLoadingErorr,  Menus.MenuGoodsAttribute);
                this.showMessage(Language.Tranlate(message));
            }
        }
        /// <summary>
        /// Runs after Load. It moves focus to the name box for a new record and to the code box
        /// otherwise, then applies permission overrides.
        /// </summary>
        private void frmAddEditDeleteGoodsAttribute_Shown(object sender, EventArgs e)
        {
            if (this.pESetrr == EnSetrr.New)
            {
                if (txtName.CanFocus)
                    txtName.Focus();
            }
            else
            {
                if (TxtOldID.CanFocus)
                    TxtOldID.Focus();
            }

            // Users with RoleId 1 skip every override below and keep the state Load set up. Other
            // users in the edit modes always lose the Delete button, whatever HaveDelete says.
            if (this.currentUser.RoleId != 1)
            {
                if (this.pESetrr == EnSetrr.Edit || this.pESetrr == EnSetrr.EditParticular)
                {
                    TLPnlDetails.Enabled = this.currentUser.HaveEdit;
                    TLPnlEdit.Enabled = true;
                    btnSave.Enabled = this.currentUser.HaveEdit;
                    BtnDelete.Enabled = false;
                }
                if (this.pESetrr == EnSetrr.New)
                {
                    TLPnlDetails.Enabled = TLPnlEdit.Enabled = btnSave.Enabled = this.currentUser.HaveAdd;
                }
                // This checks EnSetrr.Delete, a mode the Load switch has no branch for, so in that
                // mode the detail and edit panels follow HaveDelete while Save stays off.
                if (this.pESetrr == EnSetrr.Delete)
                {
                    TLPnlDetails.Enabled = TLPnlEdit.Enabled = this.currentUser.HaveDelete;
                    btnSave.Enabled = false;
                }
            }
            // Lets pending window messages, such as the focus and enable changes above, run before
            // the handler returns.
            Application.DoEvents();
        }

        private void TxtOldID_KeyDown(object sender, KeyEventArgs e)
        {
            defineFunctionKey(e);
        }
        /// <summary>
        /// Hides the old-name label and then looks up the typed code in OnlyData mode. OnlyData
        /// always returns before Fetch, so leaving the box only refreshes the label, Tag and
        /// DetailsRecordID; the label reappears only when a header with a nonzero ID is found. In
        /// New mode SetOldID changes nothing.
        /// </summary>
        private void TxtOldID_Leave(object sender, EventArgs e)
        {
            LabOldName.Visible = false;
            Application.DoEvents();
            SetOldID(Utilities.ChekMode.OnlyData, true);
            Application.DoEvents();
        }
        private void cmBoxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {

                switch (EAttribType)
                {
                    case FUT_GoodsAttribute.EnGoodsAttribType.Value:
                        break;
                    case FUT_GoodsAttribute.EnGoodsAttribType.Double:
                        txtValue1.Value = txtValue1.Text.ToDouble();
                        txtValue2.Value = txtValue2.Text.ToDouble(); break;
                    case FUT_GoodsAttribute.EnGoodsAttribType.Int:
                        txtValue1.Value = (int)(txtValue1.Text.ToDouble()); txtValue2.Value = (int)(txtValue2.Text.ToDouble());
                        break;
                    case FUT_GoodsAttribute.EnGoodsAttribType.ListCombo:
                        break;
                    case FUT_GoodsAttribute.EnGoodsAttribType.Date:
                        txtValue1.Value = LocalDate.Shamsi2Miladi(txtValue1.Text); txtValue2.Value = LocalDate.Shamsi2Miladi(txtValue2.Text);
                        break;
                    case FUT_GoodsAttribute.EnGoodsAttribType.CheckBox:

                        break;
                }
            }
            catch { }
        }
        #endregion Event LOAD

        #region Add & Edit & Delete Details
        private void btnAddDetail_Click(object sender, EventArgs e)
        {
            // A detail row can only be built after a type is chosen, because the switch below
            // depends on the type.
            if (cmBoxType.Text == "")
            {
                this.showMessage(Resource1.FillDataType);
                cmBoxType.Focus();
                return;
            }

            goodsattributedetail clsView = new goodsattributedetail();
            // Each row gets a fresh Guid. The grid's edit and delete handlers find rows by
            // RecordID, not by ID.
            clsView.RecordID = System.Guid.NewGuid();
            clsView.ID_AttributGood = ID;
            clsView.Title = txtValue1.Text;
            object Drl = 0;
            try
            {
                // The row's ID comes from the stored procedure sp_GetMaxIDAttributDetail. If the
                // call or the Int32 conversion fails, the ID falls back to 1.
                Drl = dataHelper.RunStoreProcedure1("sp_GetMaxIDAttributDetail");
                clsView.ID = Convert.ToInt32(Drl);
            }
            catch
            { clsView.ID = 1; }
            // Value and CheckBox set no values or description here, so the row keeps its defaults
            // and is still added with only Title filled.
            switch (EAttribType)
            {
                case FUT_GoodsAttribute.EnGoodsAttribType.Value:
                    break;
                case FUT_GoodsAttribute.EnGoodsAttribType.Double:
                    {
                        try
                        {
                            // Doubles are stored as integers scaled by 1000 and truncated: "2.5"
                            // becomes 2500 and "0.0004" becomes 0. The description then reads like
                            // "2500-3000". A parse failure shows the entry error and adds nothing.
                            clsView.Value1 = (int)(txtValue1.Text.ToDouble() * 1000);
                            clsView.Value2 = (int)(txtValue2.Text.ToDouble() * 1000);
                            clsView.DescriptionAttribut = clsView.Value1 + "-" + clsView.Value2;
                            txtValue1.Value = txtValue1.Text;
                            txtValue2.Value = txtValue2.Text;
                        }
                        catch
                        {
                            showMessage(Resource1.EntrErorrValues);
                            return;
                        }
                    } break;
                case FUT_GoodsAttribute.EnGoodsAttribType.Int:
                    {
                        try
                        {
                            // Int keeps only the whole part of each value, so "7.9" becomes 7 and
                            // "7.9" to "10" is described as "7-10".
                            clsView.Value1 = (int)txtValue1.Text.ToDouble();
                            clsView.Value2 = (int)txtValue2.Text.ToDouble();
                            clsView.DescriptionAttribut = clsView.Value1 + "-" + clsView.Value2;
                            txtValue1.Value = txtValue1.Text;
                            txtValue2.Value = txtValue2.Text;
                        }
                        catch
                        {
                            showMessage(Resource1.EntrErorrValues);
                            return;
                        }
                    } break;
                case FUT_GoodsAttribute.EnGoodsAttribType.ListCombo:
                    {
                        // A list entry uses only the first box as its text. Empty text is rejected
                        // before anything is added.
                        clsView.DescriptionAttribut = txtValue1.Text;
                        if (clsView.DescriptionAttribut == null || clsView.DescriptionAttribut == "")
                        {
                            showMessage(Resource1.EntrErorrValues);
                            return;
                        }
                        txtValue1.Value = txtValue1.Text;
                    } break;
                case FUT_GoodsAttribute.EnGoodsAttribType.Date:
                    {
                        try
                        {
                            // Both boxes are read as Shamsi dates and converted to Gregorian. If
                            // either conversion throws, an error is shown and no row is added.
                            clsView.Value1 = LocalDate.Shamsi2Miladi(txtValue1.Text);
                            clsView.Value2 = LocalDate.Shamsi2Miladi(txtValue2.Text);
                            clsView.DescriptionAttribut = clsView.Value1 + "-" + clsView.Value2;
                            txtValue1.Value = txtValue1.Text;
                            txtValue2.Value = txtValue2.Text;
                        }
                        catch
                        {
                            showMessage(Resource1.EntrErorrValues);
                            return;
                        }
                    } break;
            }

            // Before adding, looks up the first box's text under parent ID. A result with a
            // nonzero ID means the entry already exists, and the row is rejected. This check runs
            // for every type, not only ListCombo.
            if (objDBGoodsAttributeDetails.GetByListCombo(txtValue1.Text, ID).ID != 0)
                this.showMessage(Resource1.ThisListComboIsAlreadyExist);
            else
            {
                // Adds the row to the backing list, then refills the binding list sorted by ID so
                // the grid shows it. OrderBy is stable, so rows with equal IDs keep the order they
                // were added in.
                this.ListGoodsAttributeDetail.Add(clsView);
                this.AListGoodsAttributeDetail.Clear();
                this.AListGoodsAttributeDetail.AddRange(ListGoodsAttributeDetail.OrderBy(p => p.ID).ToList<goodsattributedetail>());
                SetEmpty();
                txtValue1.Focus();
            }
        }
        /// <summary>
        /// Rewrites the selected grid row in place, using the current type and the value boxes with
        /// the same conversions as Add. The change stays in memory until Save.
        /// </summary>
        private void btnEditDetail_Click(object sender, EventArgs e)
        {
            if (this.grdDetail.SelectedRecords.Count == 0)
            {
                this.showMessage(Resource1.PleaseSelectItem);
                txtName.Focus();
                return;
            }

            // Rows are matched by the RecordID cell of the first selected record. If no list item
            // has that RecordID, the not-found message is shown.
            Guid RecordID = (Guid)this.grdDetail.SelectedRecords[0].Cells["RecordID"].Value;
            goodsattributedetail tmp = this.ListGoodsAttributeDetail.Find(a => a.RecordID == RecordID);
            if (tmp != null)
            {
                switch (EAttribType)
                {
                    case FUT_GoodsAttribute.EnGoodsAttribType.Value:
                        break;
                    case FUT_GoodsAttribute.EnGoodsAttribType.Double:
                        {
                            tmp.Value1 = (int)(txtValue1.Text.ToDouble() * 1000);
                            tmp.Value2 = (int)(txtValue2.Text.ToDouble() * 1000);
                            tmp.DescriptionAttribut = tmp.Value1 + "-" + tmp.Value2;
                            txtValue1.Value = txtValue1.Text;
                            txtValue2.Value = txtValue2.Text;
                        } break;
                    case FUT_GoodsAttribute.EnGoodsAttribType.Int:
                        {
                            tmp.Value1 = (int)txtValue1.Text.ToDouble();
                            tmp.Value2 = (int)txtValue2.Text.ToDouble();
                            tmp.DescriptionAttribut = tmp.Value1 + "-" + tmp.Value2;
                            txtValue1.Value = txtValue1.Text;
                            txtValue2.Value = txtValue2.Text;
                        } break;
                    case FUT_GoodsAttribute.EnGoodsAttribType.ListCombo:
                        {
                            tmp.DescriptionAttribut = txtValue1.Text;
                            if (tmp.DescriptionAttribut == null || tmp.DescriptionAttribut == "")
                            {
                                showMessage(Resource1.EntrErorrValues);
                                return;
                            }
                            txtValue1.Value = txtValue1.Text;
                        } break;
                    case FUT_GoodsAttribute.EnGoodsAttribType.Date:
                        {
                            tmp.Value1 = LocalDate.Shamsi2Miladi(txtValue1.Text);
                            tmp.Value2 = LocalDate.Shamsi2Miladi(txtValue2.Text);
                            tmp.DescriptionAttribut = tmp.Value1 + "-" + tmp.Value2;
                            txtValue1.Value = txtValue1.Text;
                            txtValue2.Value = txtValue2.Text;
                        } break;

                }
                // As in Add, the title of the row always becomes the first box's text, whatever
                // the type.
                tmp.Title = txtValue1.Text;
                SetEmpty();
                // Editing does not change the row's ID, so the sort order still holds. ResetItem
                // is enough to make the grid redraw that one row, and MoveToRecord selects it
                // again.
                int SavedIndex = this.AListGoodsAttributeDetail.IndexOf(tmp);
                this.AListGoodsAttributeDetail.ResetItem(SavedIndex);
                this.grdDetail.MoveToRecord(this.AListGoodsAttributeDetail.IndexOf(tmp), 0);
                txtValue1.Focus();

            }
            else
            {
                this.showMessage(Resource1.ItemInformationIsNotFund);
            }
        }
        /// <summary>
        /// Asks for confirmation first, with Cancel as the default button, and only then checks the
        /// selection. The row is removed from memory only; the database loses it when Save passes
        /// the shorter list to Update.
        /// </summary>
        private void btnDeleteDetail_Click(object sender, EventArgs e)
        {
            if (this.showMessage(Resource1.ConfirmDeleteParticular, MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2) == DialogResult.OK)
            {

                if (this.grdDetail.SelectedRecords.Count == 0)
                {
                    this.showMessage(Resource1.PleaseSelectItem);
                    txtName.Focus();
                    return;
                }

                Guid RecordID = (Guid)this.grdDetail.SelectedRecords[0].Cells["RecordID"].Value;
                goodsattributedetail tmp = this.ListGoodsAttributeDetail.Find(a => a.RecordID == RecordID);

                // If no row matched, tmp is null and List.Remove simply returns false. The binding
                // list is then refilled from the list, sorted by ID.
                this.ListGoodsAttributeDetail.Remove(tmp);
                this.AListGoodsAttributeDetail.Clear();
                this.AListGoodsAttributeDetail.AddRange(ListGoodsAttributeDetail.OrderBy(p => p.ID).ToList<goodsattributedetail>());

                txtValue1.Focus();
            }
        }
        #endregion Add & Edit & Delete Details

        #region Footer ToolStripMenu

        #region Save
        private void btnSave_Click(object sender, EventArgs e)
        {
            // DoSave shows the success message only when SaveData returns true. A failed check or
            // a failed insert or update leaves the form as it is.
            if (DoSave())
            {
                // After saving a new attribute, the form stays open for the next one with a fresh
                // ID and no values. Saving in an edit mode closes the form.
                if (this.pESetrr == EnSetrr.New)
                {
                    SetEmpty();
                    ListGoodsAttributeDetail.Clear();
                    AListGoodsAttributeDetail.Clear();
                    // Asks for a new code after clearing, so the next entry gets the code after
                    // the one just inserted.
                    setMaxID();
                    if (txtName.CanFocus)
                        txtName.Focus();
                }
                if (this.pESetrr == EnSetrr.Edit || this.pESetrr == EnSetrr.EditParticular)
                {
                    DoExit();
                }
            }

        }
        #endregion Save

        #region Corrective
        /// <summary>
        /// Turns a form that shows an existing record into a blank new-record form. It clears Tag,
        /// takes a new code, clears the fields and switches the mode to New. DeleteParticular
        /// reaches the default branch and changes nothing.
        /// </summary>
        private void btnEslah_Click(object sender, EventArgs e)
        {
            switch (this.pESetrr)
            {
                case EnSetrr.New:
                    break;
                case EnSetrr.Edit:
                case EnSetrr.EditParticular:
                    // A null Tag makes BtnDelete_Click refuse to delete, because no stored record
                    // is loaded any more.
                    TxtOldID.Tag = null;
                    setMaxID();
                    SetEmpty();
                    TLPnlEdit.Enabled = true;
                    btnSave.Enabled = this.currentUser.HaveAdd;
                    this.pESetrr = EnSetrr.New;
                    this.Text = Resource1.NewParticularGoodsAttribute;
                    TxtOldID.Clickable = false;
                    LabOldName.Visible = TxtOldID.Visible = ucLabel3.Visible = btnEslah.Visible = BtnDelete.Visible = false;
                    break;
                case EnSetrr.Delete:
                case EnSetrr.ViewOnly:
                    this.pESetrr = EnSetrr.New;
                    TxtOldID.Tag = null;
                    setMaxID();
                    SetEmpty(); TLPnlEdit.Enabled = true;
                    btnSave.Enabled = this.currentUser.HaveAdd;
                    this.pESetrr = EnSetrr.New;
                    this.Text = Resource1.NewParticularGoodsAttribute;
                    LabOldName.Visible = TxtOldID.Visible = ucLabel3.Visible = btnEslah.Visible = BtnDelete.Visible = false;
                    TxtOldID.Clickable = false;
                    break;
                default:
                    break;
            }
        }
        #endregion Corrective

        #region Cancel
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without saving, so any changes made to the detail list in memory are dropped.
            DoExit();
        }
        #endregion Cancel

        #region Delete
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            if (this.showMessage(Resource1.ConfirmDeleteParticular, MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.OK)
            {
                // Refuses in New mode or when Tag is null. In both cases the code box does not
                // refer to a loaded record.
                if (this.pESetrr == Utilities.EnSetrr.New || TxtOldID.Tag == null)
                {
                    this.showMessage(string.Format(Resource1.ErorrDelete, Menus.MenuGoodsAttribute));
                    txtName.SelectAll();
                    txtName.Focus();
                }
                else
                {
                    // Records the deletion, with the name and code, in the user action log before
                    // running the deletes.
                    User.RememberLasrAction("Delete", "", "Delete", "GoodsAttribute  " + txtName.Text + "   ID  " + TxtOldID.Text, "");

                    int oldID = Validators.ParseInt(TxtOldID.Text);
                    // Detail rows are deleted by parent code before the header row is deleted by
                    // ID. That way no detail rows are left behind for a header that no longer
                    // exists. Both statements use the parsed value of TxtOldID.
                    string Query = "DELETE FROM goodsattribdetail  WHERE ID_AttributGood=" + oldID;
                    dataHelper.RunSqlCommand(Query);
                    Query = "DELETE FROM GoodsAttribute WHERE ID=" + oldID;
                    dataHelper.RunSqlCommand(Query);

                    DoExit();
                }
            }
        }
        #endregion Delete

        #region Exit
        private void DoExit()
        {
            this.Close();
        }
        #endregion Exit

        #endregion Footer ToolStripMenu

        #endregion Events

        #region Methods
        #region Fetch Data
        /// <summary>
        /// Loads the header by recordID and shows it. Every mode the ternary names maps to
        /// this.recordID; any other mode maps to Guid.Empty. If nothing is found it returns; if the
        /// ID is 0 only the code box is updated.
        /// </summary>
        private void Fetch()
        {
            Guid RecordID = this.pESetrr == EnSetrr.DeleteParticular ? this.recordID :
                  this.pESetrr == EnSetrr.Edit || this.pESetrr == EnSetrr.EditParticular ? this.recordID :
              this.pESetrr == EnSetrr.New ? this.recordID : Guid.Empty;
            clsViewGoodsAttribute clsViewGoodsAttribute = objDBGoodsAttribute.GetByRecordID(RecordID);
            if (clsViewGoodsAttribute == null) return;
            TxtOldID.Text = clsViewGoodsAttribute.ID.ToString();
            if (clsViewGoodsAttribute.ID != 0)
            {
                txtName.Text = clsViewGoodsAttribute.Title;
                cmBoxType.Text = clsViewGoodsAttribute.TypeSTR;
                // Setting EAttribType selects the matching combo item, which raises
                // SelectedIndexChanged and reformats the boxes.
                EAttribType = (FUT_GoodsAttribute.EnGoodsAttribType)clsViewGoodsAttribute.Type;
                // Stores the loaded view. CheckData requires it, SaveData reads the old ID and
                // RecordID from it, and BtnDelete_Click checks it.
                TxtOldID.Tag = clsViewGoodsAttribute;
                // The caller's OldName and OldID replace the loaded title and code.
                txtName.Text = OldName;
                TxtOldID.Text = OldID.ToString();
                txtValue1.Text = Value1;
                txtValue2.Text = Value2;
                // Adds one detail row built from the caller's Value1 and Value2, with the same
                // duplicate lookup and conversions as the Add button.
                btnAddDetail_Click(null, null);
                // Reformats the value boxes for the loaded type, using the same conversions as
                // cmBoxType_SelectedIndexChanged except that ListCombo also copies its text into
                // Value.
                switch (EAttribType)
                {
                    case FUT_GoodsAttribute.EnGoodsAttribType.Value:
                        break;
                    case FUT_GoodsAttribute.EnGoodsAttribType.Double:
                        txtValue1.Value = txtValue1.Text.ToDouble();
                        txtValue2.Value = txtValue2.Text.ToDouble(); break;
                    case FUT_GoodsAttribute.EnGoodsAttribType.Int:
                        txtValue1.Value = (int)(txtValue1.Text.ToDouble()); txtValue2.Value = (int)(txtValue2.Text.ToDouble());
                        break;
                    case FUT_GoodsAttribute.EnGoodsAttribType.ListCombo:
                        txtValue1.Value = txtValue1.Text;
                        break;
                    case FUT_GoodsAttribute.EnGoodsAttribType.Date:
                        txtValue1.Value = LocalDate.Shamsi2Miladi(txtValue1.Text); txtValue2.Value = LocalDate.Shamsi2Miladi(txtValue2.Text);
                        break;
                    case FUT_GoodsAttribute.EnGoodsAttribType.CheckBox:

                        break;
                }
            }
        }
        #endregion Fetch Data

        #region DoSave & SaveData & CheckData
        /// <summary>
        /// Describes six grid columns through parallel arrays indexed by column position. The
        /// caption array and the column array must stay the same length, because both loops index
        /// them by i up to myColumns.Length.
        /// </summary>
        private void setGrid()
        {
            #region Set Grid
            string[] myCaptions = {Resource1.ID,
                                      Resource1.Title,
                                      Resource1.GoodsAttribute,                                      
                                      Resource1.Type,
                                      Resource1.Maghadir1,
                                      Resource1.Maghadir2,   
                                   };
            // DescriptionAttribut appears twice, at positions 2 and 3, under different captions.
            string[] myColumns = {"ID", "Title", "DescriptionAttribut", "DescriptionAttribut","Value1","Value2"};

            #region SetColumnPro
            DataGridViewContentAlignment[] Gal = new DataGridViewContentAlignment[myColumns.Length];
            DataGridViewContentAlignment[] ObjGalch = new DataGridViewContentAlignment[myColumns.Length];
            DataGridViewAutoSizeColumnMode[] ObjAutoSize = new DataGridViewAutoSizeColumnMode[myColumns.Length];
            Type[] Types = new Type[myColumns.Length];
            bool[] InVis = new bool[myColumns.Length];
            string[] HeadText = new string[myColumns.Length];
            int[] FillWeight = new int[myColumns.Length];
            int[] Widths = new int[myColumns.Length];
            bool[] PReadOnlys = new bool[myColumns.Length];
            string[] Formats = new string[myColumns.Length];
            bool[] Click = new bool[myColumns.Length];
            for (int i = 0; i < Widths.Length; i++)
            {
                Click[i] = false;
                Gal[i] = DataGridViewContentAlignment.MiddleRight;
                ObjGalch[i] = DataGridViewContentAlignment.MiddleCenter;
                ObjAutoSize[i] = DataGridViewAutoSizeColumnMode.Fill;
                // Column 5 (Value2) is typed Int64 and every other column is String. InVisible is
                // true for positions 0, 2, 3 and 4, so Title and Value2 are the columns it leaves
                // out. Positions 2 to 5 are read-only.
                Types[i] = System.Type.GetType(i == 5 ? "System.Int64" : "System.String");
                InVis[i] = i == 0 || i == 2 || i == 3 || i == 4 ? true : false;
                HeadText[i] = myCaptions[i];
                FillWeight[i] = 100;
                Widths[i] = i == 0 ? 100 : 200;
                PReadOnlys[i] = i == 2 || i == 3 || i == 4 || i == 5;
                // Only position 4 (Value1) gets a format string, built from its column name by
                // AddDigitSeparatorString with ",".
                Formats[i] = i == 4 ? myColumns[i].AddDigitSeparatorString(",") : null;
            }

            ClsColumnProperties[] ColPro = new ClsColumnProperties[myColumns.Length];
            for (int i = 0; i < myColumns.Length; i++)
            {
                ColPro[i] = new ClsColumnProperties()
                {
                    Header = HeadText[i],
                    InVisible = InVis[i],
                    PropertyType = Types[i],
                    ReadOnly = PReadOnlys[i],
                    PropertyName = myColumns[i],
                    DefaultCellStyle = new DataGridViewCellStyle()
                    {
                        Alignment = i == 1 || i == 2 ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleCenter,
                        Format = Formats[i]
                    },
                    HeaderStyle = new DataGridViewCellStyle() { Alignment = ObjGalch[i] },
                    AutoSizeMode = ObjAutoSize[i],
                    FillWeight = FillWeight[i],
                    Width = Widths[i],
                    Click = Click[i],
                    nVisible = false
                };
            }
            #endregion
            // Each call builds a new binding list over the same backing list. The grid's Init
            // receives that list, the column set, a predicate true for rows with ID <= 0, and an
            // ID selector.
            AListGoodsAttributeDetail = new Amin8BindingList<goodsattributedetail>(this.ListGoodsAttributeDetail);

            grdDetail.Init(AListGoodsAttributeDetail, ColPro, x => x.ID <= 0, y => y.ID);
            #endregion Set Grid
        }
        /// <summary>
        /// Offers five types in this order: Int (with addValue false), Double, Date, CheckBox and
        /// ListCombo; the last two also get 0 and a fixed text. ValueType is shown and ID is the
        /// value. SelectedIndex -1 leaves nothing selected, so EAttribType reads as Int until the
        /// user picks. Exceptions are caught and only kept in a local.
        /// </summary>
        private void fillType()
        {
            try
            {
                List<ListCombo> listCombo = new List<ListCombo>();
                listCombo.Add(FUT_GoodsAttribute.GetCurrencyTypeList(FUT_GoodsAttribute.EnGoodsAttribType.Int, addValue: false));
                listCombo.Add(FUT_GoodsAttribute.GetCurrencyTypeList(FUT_GoodsAttribute.EnGoodsAttribType.Double));
                listCombo.Add(FUT_GoodsAttribute.GetCurrencyTypeList(FUT_GoodsAttribute.EnGoodsAttribType.Date));
                listCombo.Add(FUT_GoodsAttribute.GetCurrencyTypeList(FUT_GoodsAttribute.EnGoodsAttribType.CheckBox, 0, "خاموش, روشن"));
                listCombo.Add(FUT_GoodsAttribute.GetCurrencyTypeList(FUT_GoodsAttribute.EnGoodsAttribType.ListCombo, 0, "تحویل به مشتری"));

                cmBoxType.Combo_DataSource = listCombo.ToList();
                cmBoxType.Combo_DisplayMember = "ValueType";
                cmBoxType.Combo_ValueMember = "ID";
                cmBoxType.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                string s = ex.Message;
            }
        }
        /// <summary>
        /// Finds the next header code. An empty table gives 1; otherwise the maximum ID plus one,
        /// so a maximum of 41 gives 42. A negative maximum also gives 1. Any exception, including a
        /// failed cast, gives 1. The result is written into TxtOldID.
        /// </summary>
        private void setMaxID()
        {
            try
            {
                if (Convert.ToInt32(dataHelper.RunSqlScalar("SELECT COUNT(*) FROM  GoodsAttribute")) != 0)
                {
                    // The (int) cast unboxes the scalar and succeeds only when it is a boxed
                    // Int32. Any other type throws, and the catch below sets the code to 1.
                    int id = (int)(dataHelper.RunSqlScalar("SELECT max(ID) AS ID FROM  GoodsAttribute"));
                    if (id < 0)
                    {
                        this.ID = 1;
                    }
                    else
                    {
                        this.ID = id + 1;
                    }
                }
                else
                {
                    this.ID = 1;
                }
            }
            catch { this.ID = 1; }
            TxtOldID.Text = ID.ToString();
        }
        /// <summary>
        /// Runs CheckData first. In New mode it inserts the header with all detail rows; in the
        /// edit modes, and in DeleteParticular, it updates the loaded header. Either way
        /// ViewGoodsAttribute is filled afterwards, and a false from Insert or Update returns false
        /// before that.
        /// </summary>
        private bool SaveData()
        {
            #region Save Data
            bool DataChecked = CheckData();
            if (DataChecked)
            {
                #region Data Is Teshk Shode 
                if (this.pESetrr == Utilities.EnSetrr.New)
                {
                    #region SaveNew

                    // Logs the creation with the local time, the trimmed name and the code.
                    User.RememberLasrAction("New", "", "New", "FrmGoodsAttribute" + DateTimeLocaly.CurrentTimeDateString + " نام بند  " + txtName.Text.Trim() + " کد بند " + TxtOldID.Text, "");
                    this.recordID = Guid.NewGuid();
                    DataBaseControlers.goodsattribute clsGoodsAttribute = new DataBaseControlers.goodsattribute();
                    clsGoodsAttribute.RecordID = this.recordID;
                    // The new header takes its code from the code box, which setMaxID filled
                    // unless the user changed it. Title and NameGoodsAttrib get the same
                    // normalized name.
                    clsGoodsAttribute.ID = Validators.ParseInt(TxtOldID.Text);
                    clsGoodsAttribute.Title = Language.GetPersianStringWithOutArabicChar(txtName.Text);
                    clsGoodsAttribute.NameGoodsAttrib = Language.GetPersianStringWithOutArabicChar(txtName.Text);
                    clsGoodsAttribute.Type = (int)EAttribType;
                    if (!objDBGoodsAttribute.Insert(clsGoodsAttribute, ListGoodsAttributeDetail))
                    {
                        return false;
                    }
                    // In New mode DetailsRecordID is a fresh Guid, separate from the RecordIDs
                    // that btnAddDetail_Click gave the detail rows.
                    this.DetailsRecordID = Guid.NewGuid();
                    this.ViewGoodsAttribute = new clsViewGoodsAttribute()
                    {
                        ID = Validators.ParseInt(TxtOldID.Text.Trim()),
                        Title = Language.GetPersianStringWithOutArabicChar(txtName.Text.Trim()),
                        NameGoodsAttrib = Language.GetPersianStringWithOutArabicChar(txtName.Text.Trim()),
                        RecordID = clsGoodsAttribute.RecordID,
                        Type = (int)EAttribType,
                        TypeSTR = cmBoxType.Text,
                        DetailRecordID = DetailsRecordID,
                        Value1 = txtValue1.Text.ToDouble(),
                        Value2 = txtValue2.Text.ToDouble(),


                    };

                    #endregion
                }
                else if (this.pESetrr == Utilities.EnSetrr.Edit || this.pESetrr == Utilities.EnSetrr.EditParticular || this.pESetrr == Utilities.EnSetrr.DeleteParticular)
                {

                    #region Old Name
                    // Takes the loaded view from Tag and reloads the header entity by its old ID.
                    // The entity keeps its original RecordID, but its ID becomes whatever is now
                    // in the code box.
                    DataBaseControlers.Class.F_GoodsAttribute.clsViewGoodsAttribute OldclsViewGoodsAttribute = (DataBaseControlers.Class.F_GoodsAttribute.clsViewGoodsAttribute)TxtOldID.Tag;
                    DataBaseControlers.goodsattribute clsGoodsAttrib = objDBGoodsAttribute.GetByID(OldclsViewGoodsAttribute.ID);



                    // Logs the old title and code together with the current name and code.
                    User.RememberLasrAction("Edit", "", "Edit", "  نام مورد قبلی  " + OldclsViewGoodsAttribute.Title + " کد قبلی     " + OldclsViewGoodsAttribute.ID + "  اسم فعلی  " + txtName.Text + "کد فعلی" + TxtOldID.Text, "");

                    clsGoodsAttrib.Title = Language.GetPersianStringWithOutArabicChar(txtName.Text.Trim());
                    clsGoodsAttrib.ID = Validators.ParseInt(TxtOldID.Text.Trim());
                    clsGoodsAttrib.NameGoodsAttrib = Language.GetPersianStringWithOutArabicChar(txtName.Text.Trim());
                    clsGoodsAttrib.Type = (int)EAttribType;
                    clsGoodsAttrib.RecordID = OldclsViewGoodsAttribute.RecordID;
                    if (!objDBGoodsAttribute.Update(clsGoodsAttrib, ListGoodsAttributeDetail))
                        return false;
                    // The binding list is sorted by ID, so this picks the row with the highest ID,
                    // or the last added among equal IDs. CheckData has already required at least
                    // one row, so the index is never -1.
                    DetailsRecordID = this.AListGoodsAttributeDetail[this.AListGoodsAttributeDetail.Count - 1].RecordID;
                    ViewGoodsAttribute = new clsViewGoodsAttribute()
                    {
                        ID = Validators.ParseInt(this.TxtOldID.Text.Trim()),
                        Title = Language.GetPersianStringWithOutArabicChar(txtName.Text.Trim()),
                        NameGoodsAttrib = Language.GetPersianStringWithOutArabicChar(txtName.Text.Trim()),
                        RecordID = OldclsViewGoodsAttribute.RecordID,
                        Type = (int)EAttribType,
                        DetailRecordID = DetailsRecordID,
                        Value1 = txtValue1.Text.ToDouble(),
                        Value2 = txtValue2.Text.ToDouble(),

                    };
                    #endregion Old Name

                }
                return true;
                #endregion
            }
            else
            {
                return false;
            }
            #endregion Save Data
        }
        /// <summary>
        /// Checks in order: a loaded record in the edit and delete modes, at least one detail row,
        /// a non-blank name, and a chosen type. The first failure shows its message, focuses the
        /// related control and returns false. EvaluateForm runs only when every check passes.
        /// </summary>
        private bool CheckData()
        {
            if (this.pESetrr == Utilities.EnSetrr.Edit || this.pESetrr == Utilities.EnSetrr.EditParticular || this.pESetrr == Utilities.EnSetrr.DeleteParticular)
            {
                if (TxtOldID.Tag == null)
                {
                    showMessage(Language.Tranlate(Resource1.CheakOldName));
                    TxtOldID.Focus();
                    return false;
                }

            }

            if (ListGoodsAttributeDetail.Count == 0)
            {
                showMessage(Resource1.FillDataValeTyp);
                txtValue1.Focus();
                return false;
            }
            if (txtName.Text.Trim() == "")
            {
                showMessage(Resource1.EntterTitleGoodsAttribut);
                txtName.Focus();
                return false;
            }
            if (cmBoxType.Text.Trim() == "")
            {
                showMessage(Resource1.EnterTypeValueGoodsAttribute);
                cmBoxType.Focus();
                return false;
            }

            EvaluateForm();
            return true;
        }
        /// <summary>
        /// Wraps SaveData and adds the saved message on success; the caller uses the result to
        /// reset the form or close it.
        /// </summary>
        private bool DoSave()
        {
            if (SaveData())
            {
                this.showMessage(Resource1.SavedParticular);
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Clears the name, the type text and both values. The code box and the detail list are
        /// left as they are.
        /// </summary>
        private void SetEmpty()
        {
            txtName.ResetText();
            cmBoxType.Text = "";
            txtValue1.ResetText();
            txtValue2.ResetText();
        }
        #endregion DoSave & SaveData & CheckData

        /// <summary>
        /// Moves focus forward (true) or backward (false) in tab order through ProcessTabKey.
        /// </summary>
        private void SelectNextControl()
        {
            this.ProcessTabKey(true);
        }
        private void SelectPreviousControl()
        {
            this.ProcessTabKey(false);
        }

        /// <summary>
        /// In the edit modes, looks up a header by the code typed in TxtOldID, or, when the box is
        /// empty, through GetTopAS_Bc_BankAccount, and writes the found ID back. With a nonzero ID
        /// it stores name, label, DetailsRecordID and Tag; OnlyData stops there, otherwise the mode
        /// becomes EditParticular and Fetch runs. In OnlyData mode the method returns true whether
        /// or not a record was found.
        /// </summary>
        private bool SetOldID(Utilities.ChekMode mode, bool showMessage = false)
        {
            if (this.pESetrr == EnSetrr.Edit || this.pESetrr == EnSetrr.EditParticular || this.pESetrr == EnSetrr.DeleteParticular)
            {
                clsViewGoodsAttribute clsViewGoodsAttribute = new clsViewGoodsAttribute();
                if (TxtOldID.Text != "")
                {
                    // If GetValidNumber yields text that Int32.Parse cannot read, the exception
                    // leaves this method.
                    int code = Int32.Parse(TxtOldID.Text.GetValidNumber());
                    // The as cast gives null when GetByID returns another type, and null is
                    // handled as not found below.
                    clsViewGoodsAttribute = objDBGoodsAttribute.GetByID(code) as clsViewGoodsAttribute;
                }
                else
                {
                    clsViewGoodsAttribute = objDBGoodsAttribute.GetTopAS_Bc_BankAccount();
                }

                if (clsViewGoodsAttribute != null)
                    TxtOldID.Text = clsViewGoodsAttribute.ID.ToString();
                if (clsViewGoodsAttribute != null && clsViewGoodsAttribute.ID != 0)
                {
                    OldName = clsViewGoodsAttribute.Title;
                    LabOldName.Text = OldName;
                    DetailsRecordID = clsViewGoodsAttribute.DetailRecordID;
                    TxtOldID.Tag = clsViewGoodsAttribute;
                    LabOldName.Visible = true;
                    if (mode == ChekMode.OnlyData) return true;
                    // Switching to EditParticular sends the next Save through the update branch of
                    // SaveData.
                    pESetrr = Utilities.EnSetrr.EditParticular;
                    this.Text = Resource1.EditParticularGoodsAttibute;
                    Fetch();
                    return true;
                }
                else
                {
                    if (mode == ChekMode.OnlyData) return true;
                    if (showMessage)
                        this.showMessage(Language.Tranlate(Resource1.ItemInformationIsNotFund));
                    return false;
                }
            }
            else
            {
                if (mode == ChekMode.OnlyData) return true;
                this.showMessage(Language.Tranlate(Resource1.ItemInformationIsNotFund));
                return false;
            }
        }
        /// <summary>
        /// Builds a row filter for the detail grid. Grid column names are first mapped to property
        /// names, and unknown names pass through unchanged. An empty filter matches every row.
        /// </summary>
        public System.Linq.Expressions.Expression<Func<goodsattributedetail, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            #region FilterClosed

            string PropertyName = propertyName;
            switch (propertyName)
            {
                case "CodeColumnTitle":
                case "CodeColumn":
                    PropertyName = "ID";
                    break;
                case "NameColumn":
                case "NameColumnTitle":
                    PropertyName = "Title";
                    break;
                case "TypeColumn":
                case "TypeColumnTitle":
                    PropertyName = "DescriptionAttribut";
                    break;
                case "UserColumnTitle":
                case "UserColumn":
                    PropertyName = "DateCreated";
                    break;
                case "StatusColumnTitle":
                case "StatusColumn":
                    PropertyName = "Deleted";
                    break;
            }

            if (string.IsNullOrEmpty(filterString))
                return p => true;
            switch (PropertyName)
            {
                case "ID":
                case "Title":
                case "DescriptionAttribut":
                case "DateCreated":
                    // For ID, Title, DescriptionAttribut and DateCreated, the property is read by
                    // reflection, turned to text and compared with an ordinal, case-sensitive
                    // string operation. For example, filter "12" against ID 112 matches with
                    // Contains but not with StartsWith. An unknown operand matches nothing, and
                    // any other property, such as Deleted, matches everything.
                    return filterOperand == FilterOperand.Contains ? (p => p.GetType().GetProperty(PropertyName).GetValue(p, null).ToString().Contains(filterString)) :
                        (filterOperand == FilterOperand.Equal ? (p => p.GetType().GetProperty(PropertyName).GetValue(p, null).ToString() == filterString) :
                           (filterOperand == FilterOperand.StartsWith ? (p => p.GetType().GetProperty(PropertyName).GetValue(p, null).ToString().StartsWith(filterString)) :
                       (filterOperand == FilterOperand.EndWith ? (p => p.GetType().GetProperty(PropertyName).GetValue(p, null).ToString().EndsWith(filterString)) :
                           p => false)));
                default:
                    return p => true;
            }
            #endregion FilterClosed
        }
        #endregion Methods

        #region Windows Form Designer generated code

        /// <summary>
        /// Container for components that need disposal; Dispose releases it together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private UserControls.NewUCGroupPanel newUCGroupPanel1;
        private UserControls.UCTableLayoutPanel ucTableLayoutPanel2;
        private UserControls.UCButton btnEslah;
        private UserControls.UCButton btnCancel;
        private UserControls.UCButton BtnDelete;
        private UserControls.UCButton btnSave;
        private UserControls.UCTableLayoutPanel ucTableLayoutPanel1;
        private Amin8TextBox txtName;
        private Amin8TextBox TxtID;
        private UserControls.UCTableLayoutPanel TLPnlEdit;
        private UserControls.UCLabel ucLabel3;
        private Amin8TextBox TxtOldID;
        private UserControls.UCLabel LabOldName;
        private UserControls.MyComboBox cmBoxType;
        private UserControls.UCLabel laAddress;
        private UserControls.UCLabel ucLabel1;
        private UserControls.UCLabel ucLabel2;
        private UserControls.UCTableLayoutPanel TLPnlDetails;
        private UserControls.UCTableLayoutPanel amin8TableLayoutPanel2;
        private UserControls.UCButton btnAddDetail;
        private UserControls.UCButton btnEditDetail;
        private UserControls.UCButton btnDeleteDetail;
        private NewAmin8DataGridView grdDetail;
        private UserControls.UCTableLayoutPanel ucTableLayoutPanel4;
        public Amin8TextBox txtValue2;
        private UserControls.UCLabel LblFrom;
        private UserControls.UCLabel LblTo;
        public Amin8TextBox txtValue1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree: a group panel holds a table with the edit panel, the details
        /// panel (value boxes, detail buttons and grid) and the footer buttons. It also wires every
        /// event handler, including Load and Shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.newUCGroupPanel1 = new UserControls.NewUCGroupPanel();
            this.ucTableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.TLPnlEdit = new UserControls.UCTableLayoutPanel();
            this.ucLabel3 = new UserControls.UCLabel();
            this.TxtOldID = new Amin8TextBox();
            this.LabOldName = new UserControls.UCLabel();
            this.laAddress = new UserControls.UCLabel();
            this.TxtID = new Amin8TextBox();
            this.ucLabel1 = new UserControls.UCLabel();
            this.txtName = new Amin8TextBox();
            this.ucLabel2 = new UserControls.UCLabel();
            this.cmBoxType = new UserControls.MyComboBox();
            this.TLPnlDetails = new UserControls.UCTableLayoutPanel();
            this.ucTableLayoutPanel4 = new UserControls.UCTableLayoutPanel();
            this.LblFrom = new UserControls.UCLabel();
            this.txtValue1 = new Amin8TextBox();
            this.LblTo = new UserControls.UCLabel();
            this.txtValue2 = new Amin8TextBox();
            this.amin8TableLayoutPanel2 = new UserControls.UCTableLayoutPanel();
            this.btnAddDetail = new UserControls.UCButton();
            this.btnEditDetail = new UserControls.UCButton();
            this.btnDeleteDetail = new UserControls.UCButton();
            this.grdDetail = new NewAmin8DataGridView();
            this.ucTableLayoutPanel2 = new UserControls.UCTableLayoutPanel();
            this.btnSave = new UserControls.UCButton();
            this.btnEslah = new UserControls.UCButton();
            this.BtnDelete = new UserControls.UCButton();
            this.btnCancel = new UserControls.UCButton();
            this.bS = new System.Windows.Forms.BindingSource(this.components);
            this.newUCGroupPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // newUCGroupPanel1
            // 
            this.newUCGroupPanel1.Name = "newUCGroupPanel1";
            this.newUCGroupPanel1.Dock = DockStyle.Fill;
            this.newUCGroupPanel1.Controls.Add(this.ucTableLayoutPanel1);
            // 
            // ucTableLayoutPanel1
            // 
            this.ucTableLayoutPanel1.Name = "ucTableLayoutPanel1";
            this.ucTableLayoutPanel1.Dock = DockStyle.Fill;
            this.ucTableLayoutPanel1.Controls.Add(this.TLPnlEdit);
            this.ucTableLayoutPanel1.Controls.Add(this.TLPnlDetails);
            this.ucTableLayoutPanel1.Controls.Add(this.ucTableLayoutPanel2);
            // 
            // TLPnlEdit
            // 
            this.TLPnlEdit.Name = "TLPnlEdit";
            this.TLPnlEdit.Dock = DockStyle.Fill;
            this.TLPnlEdit.Controls.Add(this.ucLabel3);
            this.TLPnlEdit.Controls.Add(this.TxtOldID);
            this.TLPnlEdit.Controls.Add(this.LabOldName);
            this.TLPnlEdit.Controls.Add(this.laAddress);
            this.TLPnlEdit.Controls.Add(this.TxtID);
            this.TLPnlEdit.Controls.Add(this.ucLabel1);
            this.TLPnlEdit.Controls.Add(this.txtName);
            this.TLPnlEdit.Controls.Add(this.ucLabel2);
            this.TLPnlEdit.Controls.Add(this.cmBoxType);
            // 
            // ucLabel3
            // 
            this.ucLabel3.Name = "ucLabel3";
            this.ucLabel3.Text = Resource1.ID;
            // 
            // TxtOldID
            // 
            this.TxtOldID.Name = "TxtOldID";
            this.TxtOldID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TxtOldID_KeyDown);
            this.TxtOldID.Leave += new System.EventHandler(this.TxtOldID_Leave);
            // 
            // LabOldName
            // 
            this.LabOldName.Name = "LabOldName";
            // 
            // laAddress
            // 
            this.laAddress.Name = "laAddress";
            this.laAddress.Text = Resource1.ID;
            // 
            // TxtID
            // 
            this.TxtID.Name = "TxtID";
            // 
            // ucLabel1
            // 
            this.ucLabel1.Name = "ucLabel1";
            this.ucLabel1.Text = Resource1.Title;
            // 
            // txtName
            // 
            this.txtName.Name = "txtName";
            // 
            // ucLabel2
            // 
            this.ucLabel2.Name = "ucLabel2";
            this.ucLabel2.Text = Resource1.Type;
            // 
            // cmBoxType
            // 
            this.cmBoxType.Name = "cmBoxType";
            this.cmBoxType.SelectedIndexChanged += new System.EventHandler(this.cmBoxType_SelectedIndexChanged);
            // 
            // TLPnlDetails
            // 
            this.TLPnlDetails.Name = "TLPnlDetails";
            this.TLPnlDetails.Dock = DockStyle.Fill;
            this.TLPnlDetails.Controls.Add(this.ucTableLayoutPanel4);
            this.TLPnlDetails.Controls.Add(this.amin8TableLayoutPanel2);
            this.TLPnlDetails.Controls.Add(this.grdDetail);
            // 
            // ucTableLayoutPanel4
            // 
            this.ucTableLayoutPanel4.Name = "ucTableLayoutPanel4";
            this.ucTableLayoutPanel4.Dock = DockStyle.Fill;
            this.ucTableLayoutPanel4.Controls.Add(this.LblFrom);
            this.ucTableLayoutPanel4.Controls.Add(this.txtValue1);
            this.ucTableLayoutPanel4.Controls.Add(this.LblTo);
            this.ucTableLayoutPanel4.Controls.Add(this.txtValue2);
            // 
            // LblFrom
            // 
            this.LblFrom.Name = "LblFrom";
            this.LblFrom.Text = Resource1.Maghadir1;
            // 
            // txtValue1
            // 
            this.txtValue1.Name = "txtValue1";
            // 
            // LblTo
            // 
            this.LblTo.Name = "LblTo";
            this.LblTo.Text = Resource1.Maghadir2;
            // 
            // txtValue2
            // 
            this.txtValue2.Name = "txtValue2";
            // 
            // amin8TableLayoutPanel2
            // 
            this.amin8TableLayoutPanel2.Name = "amin8TableLayoutPanel2";
            this.amin8TableLayoutPanel2.Dock = DockStyle.Fill;
            this.amin8TableLayoutPanel2.Controls.Add(this.btnAddDetail);
            this.amin8TableLayoutPanel2.Controls.Add(this.btnEditDetail);
            this.amin8TableLayoutPanel2.Controls.Add(this.btnDeleteDetail);
            // 
            // btnAddDetail
            // 
            this.btnAddDetail.Name = "btnAddDetail";
            this.btnAddDetail.Text = "افزودن";
            this.btnAddDetail.Click += new System.EventHandler(this.btnAddDetail_Click);
            // 
            // btnEditDetail
            // 
            this.btnEditDetail.Name = "btnEditDetail";
            this.btnEditDetail.Text = "ویرایش";
            this.btnEditDetail.Click += new System.EventHandler(this.btnEditDetail_Click);
            // 
            // btnDeleteDetail
            // 
            this.btnDeleteDetail.Name = "btnDeleteDetail";
            this.btnDeleteDetail.Text = "حذف";
            this.btnDeleteDetail.Click += new System.EventHandler(this.btnDeleteDetail_Click);
            // 
            // grdDetail
            // 
            this.grdDetail.Name = "grdDetail";
            this.grdDetail.Dock = DockStyle.Fill;
            // 
            // ucTableLayoutPanel2
            // 
            this.ucTableLayoutPanel2.Name = "ucTableLayoutPanel2";
            this.ucTableLayoutPanel2.Dock = DockStyle.Fill;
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
            // frmAddEditDeleteGoodsAttribute
            // 
            this.ClientSize = new System.Drawing.Size(700, 500);
            this.Controls.Add(this.newUCGroupPanel1);
            this.Name = "frmAddEditDeleteGoodsAttribute";
            this.Load += new System.EventHandler(this.frmAddEditDeleteGoodsAttribute_Load);
            this.Shown += new System.EventHandler(this.frmAddEditDeleteGoodsAttribute_Shown);
            this.newUCGroupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
