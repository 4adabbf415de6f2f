// Copies of frmAddEditDeleteGoodsAttribute members that frmAddEditDeleteGoodsAttribute.cs also held; the copies built stand in the class's other files.
namespace Elsanex.Menu__Warehouse.F_GoodsAttribute
{
    partial class frmAddEditDeleteGoodsAttribute
    {
        private System.ComponentModel.IContainer components;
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
        private System.Windows.Forms.BindingSource bS;
        private System.Collections.Generic.List<DataBaseControlers.goodsattributedetail> ListGoodsAttributeDetail;
        private DataBaseControlers.Amin8BindingList<DataBaseControlers.goodsattributedetail> AListGoodsAttributeDetail;
        private DataBaseControlers.Class.F_GoodsAttribute.clsDBGoodsAttribute objDBGoodsAttribute;
        private DataBaseControlers.Class.F_GoodsAttribute.clsDBGoodsAttributeDetails objDBGoodsAttributeDetails;
        public DataBaseControlers.Class.F_GoodsAttribute.clsViewGoodsAttribute ViewGoodsAttribute { get; set; }
        public int OldID { get; set; }
        public string OldName { get; set; }
        public int ID { get; set; }
        public string NewName { get; set; }
        FUT_GoodsAttribute.EnGoodsAttribType EAttribType { get; set; }
        public string Value1 { get; set; }
        public string Value2 { get; set; }
        public Guid DetailsRecordID { get; set; }
        /// <summary>
        /// Starts in Edit status. Both data helpers are built on the same AcntEntity context as the
        /// form, so their pending changes are written by the single SaveChanges in SaveData.
        /// </summary>
        public frmAddEditDeleteGoodsAttribute(Utilities.EnSetrr pESetrr, user pCurrentUser)
        {
            this.ESetrr = pESetrr;
            this.Status = Utilities.FormStatus.Edit;
            objDBGoodsAttribute = new DataBaseControlers.Class.F_GoodsAttribute.clsDBGoodsAttribute((DataBaseControlers.Amin8DBEntities)this.AcntEntity);
            objDBGoodsAttributeDetails = new DataBaseControlers.Class.F_GoodsAttribute.clsDBGoodsAttributeDetails((DataBaseControlers.Amin8DBEntities)this.AcntEntity);
            this.CurrentUser = pCurrentUser;
            InitializeComponent();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Order matters here. SetEmpty creates the binding list and a fresh grouping Guid before
        /// setMaxID and SetOldID run. SetOldID then overwrites the name, type and details from the
        /// record whose ID is in TxtOldID.
        /// </summary>
        private void frmAddEditDeleteGoodsAttribute_Load(object sender, EventArgs e)
        {
            Amin8FumctionUsingData.EnterAcountingMode(this.Name);
            this.SetEmpty();
            this.SetTextDirection();
            this.DefineKey();
            this.setMaxID();
            this.txtName.Select();
            this.grdDetail.Visible = false;
            // Automatic mode shows no not-found message and writes OldID back into TxtOldID.
            SetOldID(ChekMode.Automatic);

            // fillType rebinds the combo after SetOldID and clears its text, so in View mode Fetch
            // sets the type again further down.
            this.fillType();

            // In View mode the caller supplies ViewGoodsAttribute, OldID and OldName. Every button
            // that can change data is hidden.
            if (this.Status == FormStatus.View)
            {
                this.TxtID.Value = OldID;
                this.TxtOldID.Value = OldID.ToString();
                this.txtName.Text = OldName;
                EAttribType = ViewGoodsAttribute.GoodsAttribType;
                ListGoodsAttributeDetail = ViewGoodsAttribute.goodsattributedetails.ToList();
                // The grouping key comes from the first detail, so View mode expects at least one
                // detail row. An empty list throws here.
                this.DetailsRecordID = ListGoodsAttributeDetail[0].IDInstance;
                this.btnSave.Enabled = false;
                this.btnSave.Visible = false;
                this.btnEslah.Visible = false;
                this.BtnDelete.Visible = false;
                this.btnCancel.Visible = false;
                this.txtName.Enabled = false;
            }

            // setGrid shapes the columns from EAttribType. By now that comes from SetOldID or from
            // the view record. For any type outside the switch, the grid keeps no column setup.
            this.setGrid();

            if (this.Status == FormStatus.View)
            {
                this.Fetch();
            }
            this.txtName.Focus();
            this.txtName.SelectAll();
        }
        /// <summary>
        /// Leaves the accounting mode entered in Load, once the form is actually on screen.
        /// </summary>
        private void frmAddEditDeleteGoodsAttribute_Shown(object sender, EventArgs e)
        {
            Amin8FumctionUsingData.ExitAcountingMode(this.Name);
        }
        /// <summary>
        /// Explicit mode keeps TxtOldID as typed instead of rewriting it from OldID.
        /// </summary>
        private void TxtOldID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                this.SetOldID(ChekMode.Explict, false);
            }
        }
        private void TxtOldID_Leave(object sender, EventArgs e)
        {
            this.SetOldID(ChekMode.Automatic, false);
        }
        /// <summary>
        /// Interval needs both value boxes side by side, so the first column shrinks to 75. Every
        /// other type gets 300.
        /// </summary>
        private void cmBoxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedValue is null while fillType resets the DataSource.
            if (cmBoxType.SelectedValue == null)
            {
                return;
            }
            if (Enum.Parse(typeof(Utilities.FUT_GoodsAttribute.EnGoodsAttribType), cmBoxType.SelectedValue.ToString()).ToString() == Utilities.FUT_GoodsAttribute.EnGoodsAttribType.Interval.ToString())
            {
                TLPnlDetails.ColumnStyles[0].Width = 75;
            }
            else
            {
                TLPnlDetails.ColumnStyles[0].Width = 300;
            }
        }
        /// <summary>
        /// Validation follows EAttribType, the loaded record's type, not the combo's current
        /// selection. Date, List and Number rows are added with no check, even when empty.
        /// </summary>
        private void btnAddDetail_Click(object sender, EventArgs e)
        {
            switch (EAttribType)
            {
                case Utilities.FUT_GoodsAttribute.EnGoodsAttribType.Interval:
                    if (txtValue1.Text == "" || txtValue2.Text == "")
                    {
                        txtValue1.Select();
                        return;
                    }
                    break;

                case Utilities.FUT_GoodsAttribute.EnGoodsAttribType.Text:
                    if (txtValue1.Text == "")
                    {
                        txtValue1.Select();
                        return;
                    }
                    break;
            }

            // Each detail gets its own Guid. It is tied to its parent through DetailsRecordID as
            // well as through the numeric ID in TxtID.
            goodsattributedetail ListGoodsAttributeDetail = new goodsattributedetail();
            ListGoodsAttributeDetail.IDInstance = Guid.NewGuid();
            ListGoodsAttributeDetail.Value1 = this.txtValue1.Text;
            ListGoodsAttributeDetail.Value2 = this.txtValue2.Text;
            ListGoodsAttributeDetail.GoodsAttributeID = this.TxtID.IntV;
            ListGoodsAttributeDetail.GoodsAttribIDInstance = this.DetailsRecordID;
            ListGoodsAttributeDetail.AmniComputerName = Utilities.Amin8FumctionUsingData.GetNameComputer();

            this.AListGoodsAttributeDetail.Add(ListGoodsAttributeDetail);

            this.txtValue1.Text = "";
            this.txtValue2.Text = "";
            this.txtValue1.Select();
            // Always true right after Add. It reveals the grid and selects the new last row.
            if (AListGoodsAttributeDetail.Count > 0)
            {
                this.grdDetail.Visible = true;
                this.grdDetail.GetRow(AListGoodsAttributeDetail.Count - 1).Cells["Value1"].Selected = true;
            }
        }
        /// <summary>
        /// Same value checks as adding. The selected row's object is changed in place, so the bound
        /// list holds the new values without any re-add.
        /// </summary>
        private void btnEditDetail_Click(object sender, EventArgs e)
        {

            switch (EAttribType)
            {
                case Utilities.FUT_GoodsAttribute.EnGoodsAttribType.Interval:
                    if (txtValue1.Text == "" || txtValue2.Text == "")
                    {
                        txtValue1.Select();
                        return;
                    }
                    break;

                case Utilities.FUT_GoodsAttribute.EnGoodsAttribType.Text:
                    if (txtValue1.Text == "")
                    {
                        txtValue1.Select();
                        return;
                    }
                    break;
            }

            if (grdDetail.SelectedItems.Count == 0)
            {
                return;
            }
            // DataRow is the bound goodsattributedetail instance itself, not a copy of the row.
            goodsattributedetail clsView = (goodsattributedetail)grdDetail.SelectedItems[0].GetRow().DataRow;

            clsView.Value1 = txtValue1.Text;
            clsView.Value2 = txtValue2.Text;
        }
        private void btnDeleteDetail_Click(object sender, EventArgs e)
        {
            if (grdDetail.SelectedItems.Count == 0)
            {
                return;
            }
            goodsattributedetail clsView = (goodsattributedetail)grdDetail.SelectedItems[0].GetRow().DataRow;
            this.AListGoodsAttributeDetail.Remove(clsView);
            this.txtValue1.Select();
        }
        /// <summary>
        /// Forces New status whatever mode the form opened in. After a successful save the name and
        /// Save are locked and Delete is hidden.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            this.Status = Utilities.FormStatus.New;
            if (DoSave())
            {
                OldID = this.TxtID.IntV.Value;
                OldName = txtName.Text;
                this.txtName.Select();
                btnSave.Enabled = false;
                txtName.Enabled = false;
                BtnDelete.Enabled = false;
                BtnDelete.Visible = false;
            }
            else
            {
                btnSave.Enabled = true;
            }
        }
        /// <summary>
        /// Saves as Eslah and closes on success. On failure Save is disabled rather than
        /// re-enabled.
        /// </summary>
        private void btnEslah_Click(object sender, EventArgs e)
        {
            this.Status = Utilities.FormStatus.Eslah;

            if (DoSave())
            {
                OldID = this.TxtID.IntV.Value;
                OldName = txtName.Text;
                this.DoExit();
            }
            else
            {
                btnSave.Enabled = false;
            }

        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DoExit();
        }
        /// <summary>
        /// After a delete the form is cleared and given the next free ID, ready for a new entry.
        /// </summary>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            this.Status = Utilities.FormStatus.Delete;
            if (DoSave())
            {
                this.SetEmpty();
                this.setMaxID();

                this.btnSave.Enabled = true;
                this.txtName.Enabled = true;
            }
        }
        private void Fetch()
        {
            this.txtName.Text = ViewGoodsAttribute.GoodsAttribName;
            this.ID = Convert.ToInt32(OldID);
            this.TxtOldID.Text = OldID.ToString();
            this.TxtID.Text = this.ID.ToString();
            // The combo's ValueMember is the int value of the enum, so the enum is cast before
            // selecting.
            this.cmBoxType.SelectedValue = (int)ViewGoodsAttribute.GoodsAttribType;
        }
        private void DoExit()
        {

            this.Value1 = this.txtValue1.Text;
            this.Value2 = this.txtValue2.Text;
            this.Close();
        }
        /// <summary>
        /// Subscribes CellValueChanged on every call, so calling this twice would run the handler
        /// twice per change. Only Interval keeps Value2 visible and adds the custom ColumnChar
        /// column. All other types hide Value2.
        /// </summary>
        private void setGrid()
        {
            grdDetail.CellValueChanged += grdDetail_CellValueChanged;
            grdDetail.Dock = DockStyle.Fill;
            grdDetail.AutomaticSort = true;
            grdDetail.AllowEdit = DevComponents.DotNetBar.UIA.AllowEdit.Yes;
            grdDetail.Visible = true;

            switch (EAttribType)
            {
                case Utilities.FUT_GoodsAttribute.EnGoodsAttribType.Interval:
                    grdDetail.RetrieveStructure(showUpdateCombo: true);
                    grdDetail.GridEX.RootTable.Columns.Add("ColumnChar", ColumnType.Text);
                    grdDetail.GridEX.RootTable.Columns["ColumnChar"].EditType = EditType.Custom;
                    grdDetail.ApplyUserFormating = true;
                    grdDetail.GridEX.RootTable.Columns["Value1"].Width = 80;
                    grdDetail.GridEX.RootTable.Columns["Value2"].Width = 80;
                    break;

                case Utilities.FUT_GoodsAttribute.EnGoodsAttribType.Date:

                    grdDetail.RetrieveStructure(showUpdateCombo: true);
                    grdDetail.ApplyUserFormating = true;
                    grdDetail.GridEX.RootTable.Columns["Value1"].Width = 120;
                    grdDetail.GridEX.RootTable.Columns["Value2"].Visible = false;
                    break;

                case Utilities.FUT_GoodsAttribute.EnGoodsAttribType.List:
                    grdDetail.RetrieveStructure(showUpdateCombo: true);
                    grdDetail.ApplyUserFormating = true;
                    grdDetail.GridEX.RootTable.Columns["Value1"].Width = 120;
                    grdDetail.GridEX.RootTable.Columns["Value2"].Visible = false;
                    break;

                case Utilities.FUT_GoodsAttribute.EnGoodsAttribType.Number:
                    grdDetail.RetrieveStructure(showUpdateCombo: true);
                    grdDetail.ApplyUserFormating = true;
                    grdDetail.GridEX.RootTable.Columns["Value1"].Width = 120;
                    grdDetail.GridEX.RootTable.Columns["Value2"].Visible = false;
                    break;

                case Utilities.FUT_GoodsAttribute.EnGoodsAttribType.Text:
                    grdDetail.RetrieveStructure(showUpdateCombo: true);
                    grdDetail.ApplyUserFormating = true;
                    grdDetail.GridEX.RootTable.Columns["Value1"].Width = 120;
                    grdDetail.GridEX.RootTable.Columns["Value2"].Visible = false;
                    break;

                default:
                    return;
            }

        }
        /// <summary>
        /// Each Insert(0, ...) goes to the front, so the list ends up reversed: Date, Interval,
        /// List, Number, Text. The DataSource is nulled before rebinding, and the empty Text leaves
        /// no visible selection.
        /// </summary>
        private void fillType()
        {
            #region
            var ListCombo = new List<Utilities.ListCombo>();
            ListCombo.Insert(0, new Utilities.ListCombo() { Value = (int)FUT_GoodsAttribute.EnGoodsAttribType.Text, Name = FUT_GoodsAttribute.EnGoodsAttribType.Text.ToTitle() });
            ListCombo.Insert(0, new Utilities.ListCombo() { Value = (int)FUT_GoodsAttribute.EnGoodsAttribType.Number, Name = FUT_GoodsAttribute.EnGoodsAttribType.Number.ToTitle() });
            ListCombo.Insert(0, new Utilities.ListCombo() { Value = (int)FUT_GoodsAttribute.EnGoodsAttribType.List, Name = FUT_GoodsAttribute.EnGoodsAttribType.List.ToTitle() });
            ListCombo.Insert(0, new Utilities.ListCombo() { Value = (int)FUT_GoodsAttribute.EnGoodsAttribType.Interval, Name = FUT_GoodsAttribute.EnGoodsAttribType.Interval.ToTitle() });
            ListCombo.Insert(0, new Utilities.ListCombo() { Value = (int)FUT_GoodsAttribute.EnGoodsAttribType.Date, Name = FUT_GoodsAttribute.EnGoodsAttribType.Date.ToTitle() });
            #endregion

            this.cmBoxType.DataSource = null;
            this.cmBoxType.DataSource = ListCombo;
            this.cmBoxType.ValueMember = "Value";
            this.cmBoxType.DisplayMember = "Name";
            this.cmBoxType.Text = "";
        }
        /// <summary>
        /// Keeps ID and TxtID equal to the next free ID reported by the database.
        /// </summary>
        private void setMaxID()
        {

            this.TxtID.Text = objDBGoodsAttribute.GetNextID().ToString();
            this.ID = this.TxtID.IntV.Value;
        }
        private bool SaveData()
        {
            #region check for problem
            // Commits any cell still being edited into the bound list before the transaction reads
            // it.
            grdDetail.EndEdit();

            if (!TrySaveTransaction())
            {
                return false;
            }

            this.AcntEntity.SaveChanges();
            // The log entry always carries Edit, whatever the actual status was.
            this.LogError2dw(Utilities.FormStatus.Edit, " OnDoSave");
            return true;
            #endregion

        }
        /// <summary>
        /// Returns true on the first problem found, checking in this order: empty name, duplicate
        /// title, no details. The empty check does not trim, while the duplicate check does. So a
        /// name of only spaces passes the first test and is then checked as an empty title.
        /// </summary>
        private bool CheckData()
        {
            #region Check for Problem

            #region Name
            if (txtName.Text == "")
            {
                this.msg.Information(rm.GetString("Msg_AttribTitleIsRequired_S", ci));
                this.txtName.Select();
                return true;
            }

            // The duplicate test is given the ID in TxtID along with the trimmed name.
            if (!DataBaseControlers.Class.FV.GoodsAttribute.TitleIsValid(this.TxtID.IntV.Value, txtName.Text.Trim(), this.AcntEntity))
            {
                this.msg.Information(rm.GetString("Msg_DupAttribName_S", ci));
                this.txtName.Select();
                return true;
            }
            #endregion

            #region Value
            if (this.AListGoodsAttributeDetail.Count == 0)
            {
                this.msg.Information(rm.GetString("Msg_InvalidEntryDetails_S", ci));
                this.grdDetail.Focus();
                return true;
            }

            #endregion
            #endregion

            return false;
        }
        private void SelectNextControl()
        {
            // Moves forward through tab stops only, including nested controls, and wraps at the
            // end.
            this.SelectNextControl(this.ActiveControl, true, true, true, true);

        }
        private void SelectPreviousControl()
        {
            // Same as SelectNextControl but moves backward.
            this.SelectNextControl(this.ActiveControl, false, true, true, true);

        }
        /// <summary>
        /// Returns false when the text is not an integer, or when the record is missing and
        /// showMessage is set. Without showMessage, a missing ID still refreshes the boxes from the
        /// previous OldID, OldName and details.
        /// </summary>
        private bool SetOldID(ChekMode mode, bool showMessage = false)
        {
            string sql;
            if (Amin8FumctionUsingData.IsValidValue(TxtOldID.Text, System.Type.GetType("System.Int32")) == false)
            {
                this.msg.Information(rm.GetString("Msg_Invalid", ci));
                this.TxtOldID.Focus();
                return false;
            }


            int id = int.Parse(this.TxtOldID.Text);
            // ExecuteStoreQuery sends the {0} placeholder as a command parameter, not as spliced
            // text.
            sql = "select * from goodsattribute where ID={0}";
            goodsattribute orderedProduct = this.AcntEntity.ExecuteStoreQuery<goodsattribute>(sql, id).FirstOrDefault();

            if (showMessage && orderedProduct == null)
            {
                msg.Error(rm.GetString("Msg_RecordIsNotExist", ci));
                this.TxtOldID.Focus();
                return false;

            }
            else
            {
                if (orderedProduct != null)
                {
                    this.OldID = id;
                    this.OldName = orderedProduct.GoodsAttribName;
                    EAttribType = orderedProduct.GoodsAttribType_;
                    // Record -1 is the base attribute, and its name stays locked.
                    if (this.OldID == -1)
                    {
                        txtName.Enabled = false;
                    }
                    else
                    {
                        txtName.Enabled = true;
                    }
                    // Both modes below replace this key with a new Guid. Details added afterwards
                    // get the fresh key, not the loaded record's IDInstance.
                    DetailsRecordID = orderedProduct.IDInstance;
                    ListGoodsAttributeDetail = orderedProduct.goodsattributedetails.ToList();
                }
                switch (mode)
                {
                    case Utilities.ChekMode.Automatic:
                        this.TxtOldID.Text = this.OldID.ToString();
                        this.txtName.Text = this.OldName;
                        this.cmBoxType.SelectedValue = (int)EAttribType;

                        #region Details
                        // Wraps the loaded details in a new binding list, and the grid is rebound
                        // to it.
                        AListGoodsAttributeDetail = new Amin8BindingList<goodsattributedetail>(ListGoodsAttributeDetail);
                        grdDetail.DataSource = null;
                        grdDetail.DataSource = AListGoodsAttributeDetail;

                        if (grdDetail.RowCount > 0 & this.grdDetail.Visible)
                            grdDetail.GetRow(AListGoodsAttributeDetail.Count - 1).Cells["Value1"].Selected = true;

                        ViewGoodsAttribute = new clsViewGoodsAttribute();
                        ViewGoodsAttribute.IDInstance = Guid.NewGuid();
                        DetailsRecordID = ViewGoodsAttribute.IDInstance;
                        #endregion

                        break;
                    case Utilities.ChekMode.Explict:
                        this.txtName.Text = this.OldName;
                        this.cmBoxType.SelectedValue = (int)EAttribType;
                        #region Details
                        AListGoodsAttributeDetail = new Amin8BindingList<goodsattributedetail>(ListGoodsAttributeDetail);
                        grdDetail.DataSource = null;
                        grdDetail.DataSource = AListGoodsAttributeDetail;

                        if (grdDetail.RowCount > 0 & this.grdDetail.Visible)
                            grdDetail.GetRow(AListGoodsAttributeDetail.Count - 1).Cells["Value1"].Selected = true;

                        ViewGoodsAttribute = new clsViewGoodsAttribute();
                        ViewGoodsAttribute.IDInstance = Guid.NewGuid();
                        DetailsRecordID = ViewGoodsAttribute.IDInstance;
                        #endregion
                        break;
                    default:
                        break;
                }
                return true;
            }
        }
        /// <summary>
        /// Builds a predicate over detail rows. EndsWith, Equal, StartsWith, Contains and
        /// DoesNotContain look only at Value1, whatever propertyName says. Unknown property names
        /// match every row.
        /// </summary>
        public Expression<Func<DataBaseControlers.goodsattributedetail, bool>>

filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            switch (filterOperand)
            {
                case FilterOperand.EndsWith:
                    return p => p.Value1.EndsWith(filterString);
                case FilterOperand.Equal:
                    return p => p.Value1 == (filterString);
                case FilterOperand.ExtEqual:
                    switch (propertyName)
                    {
                        case "ID":
                            // Convert.ToInt32 runs inside the predicate, so non-numeric text
                            // throws when the filter is evaluated, not here.
                            return p => p.ID == Convert.ToInt32(filterString);
                        case "Value1":
                            return p => p.Value1 == filterString;
                        case "Value2":
                            return p => p.Value2 == filterString;
                        default:
                            return p => true;
                    }
                case FilterOperand.GreaterThan:
                    switch (propertyName)
                    {
                        case "ID":
                            return p => p.ID > Convert.ToInt32(filterString);
                        case "Value1":
                            // string.Compare is a culture-aware text comparison, so numbers
                            // compare as text. For example, "10" sorts before "9".
                            return p => string.Compare(p.Value1, filterString) > 0;
                        case "Value2":
                            return p => string.Compare(p.Value2, filterString) > 0;
                        default:
                            return p => true;
                    }
                case FilterOperand.GreaterThanOrEqual:
                    switch (propertyName)
                    {
                        case "ID":
                            return p => p.ID >= Convert.ToInt32(filterString);
                        case "Value1":
                            return p => string.Compare(p.Value1, filterString) >= 0;
                        case "Value2":
                            return p => string.Compare(p.Value2, filterString) >= 0;
                        default:
                            return p => true;
                    }
                case FilterOperand.LessThan:
                    switch (propertyName)
                    {
                        case "ID":
                            return p => p.ID < Convert.ToInt32(filterString);
                        case "Value1":
                            return p => string.Compare(p.Value1, filterString) < 0;
                        case "Value2":
                            return p => string.Compare(p.Value2, filterString) < 0;
                        default:
                            return p => true;
                    }
                case FilterOperand.LessThanOrEqual:
                    switch (propertyName)
                    {
                        case "ID":
                            return p => p.ID <= Convert.ToInt32(filterString);
                        case "Value1":
                            return p => string.Compare(p.Value1, filterString) <= 0;
                        case "Value2":
                            return p => string.Compare(p.Value2, filterString) <= 0;
                        default:
                            return p => true;
                    }
                case FilterOperand.NotEqual:
                    switch (propertyName)
                    {
                        case "ID":
                            return p => p.ID != Convert.ToInt32(filterString);
                        case "Value1":
                            return p => p.Value1 != filterString;
                        case "Value2":
                            return p => p.Value2 != filterString;
                        default:
                            return p => true;
                    }

                case FilterOperand.Between:
                    // Expects "from,to" and matches IDs inclusively. For example, "3,7" keeps IDs
                    // 3 through 7. Both parts are parsed immediately, so a missing comma throws
                    // here.
                    int val1 = int.Parse(filterString.Split(',')[0]);
                    int val2 = int.Parse(filterString.Split(',')[1]);

                    return p => (p.ID >= val1) && (p.ID <= val2);

                case FilterOperand.StartsWith:
                    return p => p.Value1.StartsWith(filterString);

                case FilterOperand.Contains:
                    return p => p.Value1.Contains(filterString);

                case FilterOperand.DoesNotContain:
                    return p => !p.Value1.Contains(filterString);

                default:
                    return p => true;
            }

        }
        /// <summary>
        /// CheckData returns true when it finds a problem, so only a false result goes on to save.
        /// New, Edit and Eslah all reach SaveData directly. Delete first refuses ID -1 and then
        /// asks for confirmation.
        /// </summary>
        private bool DoSave()
        {
            if (CheckData() == false)
            {
                switch (this.Status)
                {
                    case Utilities.FormStatus.New:
                        return SaveData();

                    case Utilities.FormStatus.Edit:
                        return SaveData();

                    case Utilities.FormStatus.Eslah:
                        return SaveData();

                    case Utilities.FormStatus.Delete:
                        // ID here is the value set by setMaxID or Fetch. SetOldID does not change
                        // it.
                        if (this.ID == -1)
                        {
                            msg.Information(rm.GetString("Msg_CanNotRemoveBaseID_S", ci));
                            return false;
                        }
                        msg.Question(rm.GetString("Msg_ConfirmDeleteData_YN", ci));
                        if (msg.Result == System.Windows.Forms.DialogResult.No)
                        {
                            return false;
                        }
                        return SaveData();

                    default:
                        return false;
                }
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Drops the old detail list and makes a new grouping Guid. Details added after this carry
        /// that Guid in GoodsAttribIDInstance.
        /// </summary>
        private void SetEmpty()
        {
            this.TxtOldID.Clear();
            this.txtName.Clear();
            this.txtValue1.Clear();
            this.txtValue2.Clear();

            #region Details Grid
            AListGoodsAttributeDetail = new Amin8BindingList<goodsattributedetail>();
            grdDetail.DataSource = null;
            ViewGoodsAttribute = new clsViewGoodsAttribute();
            ViewGoodsAttribute.IDInstance = Guid.NewGuid();
            DetailsRecordID = ViewGoodsAttribute.IDInstance;
            grdDetail.DataSource = AListGoodsAttributeDetail;
            #endregion

            this.txtName.Focus();
            this.btnSave.Enabled = true;
        }
    }
}
