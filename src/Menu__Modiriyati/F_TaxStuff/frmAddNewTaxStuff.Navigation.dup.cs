// Copies of frmAddNewTaxStuff members that frmAddNewTaxStuff.Navigation.cs also held; the copies built stand in the class's other files.
namespace Elsanex.Menu__Modiriyati.F_TaxStuff
{
    partial class frmAddNewTaxStuff
    {
        /// <summary>
        /// Created in the Load handler, so it is null until the form has loaded.
        /// </summary>
        clsDBTaxStuff objDBTaxStuff;
        /// <summary>
        /// Result read by the caller after the form closes: OK after a successful save, Retry from
        /// the edit button, Cancel from Exit or Escape.
        /// </summary>
        public System.Windows.Forms.DialogResult DResult { get; set; }
        public decimal ID { get; set; }
        public string DescriptionOfID { get; set; }
        /// <summary>
        /// The caller sets this to the current description, so an unchanged description skips the
        /// duplicate check in BtnSave_Click.
        /// </summary>
        public string OldDescriptionOfID { get; set; }
        public string Date { get; set; }
        public string Type { get; set; }
        public byte Vat { get; set; }
        public decimal OldID { get; set; }
        /// <summary>
        /// The connection is opened here, before Load creates objDBTaxStuff. OldID is the key of
        /// the record that LoadData reads in Edit mode.
        /// </summary>
        public frmAddNewTaxStuff(EnSetrr ESetrr, user CurrentUsers, decimal OldID)
        {
            InitializeComponent();
            Class.DBCntrller.OpenConnection(ESetrr);
            this.ESetrr = ESetrr;
            this.CurrentUser = CurrentUsers;
            this.OldID = OldID;
        }
        private void frmAddNewTaxStuff_Load(object sender, EventArgs e)
        {
            objDBTaxStuff = new clsDBTaxStuff(ESetrr);
            TxtVat.setDecimalMask((frmMainDefualt)this.MdiParent, 1, EnDigitNumber.Digit_1);
            DefineKey();
            this.EvaluateForm();
        }
        /// <summary>
        /// Checks run in this order: length, duplicate ID, duplicate description, VAT parse. Each
        /// failure returns with the form still open. If the description check fails, ID and
        /// DescriptionOfID have already been assigned, so callers should act only on DResult.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            // The code must be eight characters that read as a number, so "12345678" passes and
            // "1234567" or "1234567a" does not.
            decimal number;
            if (txtID.Text.Length != 8 || !decimal.TryParse(txtID.Text, out number))
            {
                btnWarning.ShowWarning(Menu__Modiriyati.Lan.ValueOfIdLessThen8Digit, BtnSave);
                return;
            }
            // The duplicate check is skipped when the ID is unchanged, so an edited record is not
            // rejected for matching itself.
            if (OldID != Convert.ToDecimal(txtID.Text))
            {
                if (!ctrlOldCount(objDBTaxStuff.IsReplicatedID, Convert.ToDecimal(txtID.Text)))
                {
                    btnWarning.ShowWarning(Menu__Modiriyati.Lan.SimilarIDExist, BtnSave);
                    return;
                }
            }
            ID = Convert.ToDecimal(txtID.Text);
            DescriptionOfID = TxtDescriptionOfID.Text;
            if (OldDescriptionOfID != TxtDescriptionOfID.Text)
            {
                if (!ctrlOldCount(objDBTaxStuff.IsReplicated, TxtDescriptionOfID.Text))
                {
                    btnWarning.ShowWarning(Menu__Modiriyati.Lan.SimilarDescriptionOfIDExist, BtnSave);
                    return;
                }
            }
            Date = TxtDate.Text;
            Type = TxtType.Text;
            byte temp;
            // When the VAT text is no whole number from 0 to 255, the save button is re-triggered
            // through DefaultButton and the form stays open.
            if (byte.TryParse(TxtVat.Text, System.Globalization.NumberStyles.Number, null, out temp))
                Vat = temp;
            else
            {
                DefaultButton.hitBtn(BtnSave);
                return;
            }
            DResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }
        private void BtnEdit_Click(object sender, EventArgs e)
        {
            DResult = System.Windows.Forms.DialogResult.Retry;
            this.Close();
        }
        private void BtnExit_Click(object sender, EventArgs e)
        {
            DoExit();
        }
        private void DoExit()
        {
            DResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }
        private void DefineKey()
        {
            // KeyPreview lets the form see Escape, PageUp and PageDown before the focused text box
            // does.
            this.KeyPreview = true;
            this.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                switch (e.KeyCode)
                {
                    case Keys.Escape:
                        DoExit();
                        break;
                    case Keys.PageUp:
                        DoPre();
                        break;
                    case Keys.PageDown:
                        DoNext();
                        break;
                }
            };
        }
        private void EvaluateForm()
        {
            SetDefault();
            lan();
            // Only Edit mode loads the stored record. Insert starts with empty fields.
            switch (ESetrr)
            {
                case EnSetrr.Browse_View:
                    btnMoreAction.Visible = true;
                    btnWarning.Visible = true;
                    break;
                case EnSetrr.Edit:
                    btnMoreAction.Visible = true;
                    btnWarning.Visible = true;
                    LoadData();
                    break;
                case EnSetrr.Insert:
                    btnMoreAction.Visible = false;
                    btnWarning.Visible = true;
                    break;
            }
        }
        private void LoadData()
        {
            DataTable dataTable = Class.DBCntrller.RunSqlReturnDT("select top 1 * from TaxStuff Where " +
                                                                    "ID=" + OldID, ESetrr);

            List<DataRow> table = dataTable.AsEnumerable().ToList();
            // If no row matches OldID, every field keeps its designer value.
            if (table.Count == 0) return;
            txtID.Text = table[0]["ID"].ToString();
            TxtDescriptionOfID.Text = table[0]["ShomarehMaliatiYa"].ToString();
            TxtDate.Text = table[0]["TarikhMoadarPardakht"].ToString();
            TxtType.Text = table[0]["NobtMoadarPardakht"].ToString();
            TxtVat.Text = table[0]["DarsadMaliat"].ToString();
        }
    }
}
