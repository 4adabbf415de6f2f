// Copies of frm_CreateReportTax members that frm_CreateReportTax.Invoices.cs also held; the copies built stand in the class's other files.
namespace Elsanex.Menu__Modiriyati.F_TaxStuff
{
    partial class frm_CreateReportTax
    {
        /// <summary>
        /// EGovTaxType starts as SendGoodsItemList and is replaced by SetDefualt when the form is
        /// shown.
        /// </summary>
        public frm_CreateReportTax(EnSetrr ESetrr, user CurrentUsers, EnGovTaxSubject EGovTaxSubject
            , string AzTarikh, string TaTarikh, decimal CodeHesab, string NameHesab, List<ViewFactorAmaliat> ListViewFactorAmaliat
            , List<decimal> ListTitilCodeTax, bool WithSendSuccess)
        {
            InitializeComponent();
            this.OperationalState = ESetrr;
            this.CurrentUsers = CurrentUsers;
            objShowMessage = new clsShowMessage();
            objUTExcel = new ClsUTExcel();

            this.CodeHesab = CodeHesab;
            this.AzTarikh = AzTarikh;
            this.TaTarikh = TaTarikh;
            this.NameHesab = NameHesab;
            this.ListViewFactorAmaliat = ListViewFactorAmaliat;
            this.ListTitilCodeTax = ListTitilCodeTax;
            this.WithSendSuccess = WithSendSuccess;
            
            this.CurrentGovTaxSubject = EGovTaxSubject;

            this.EGovTaxType = EnGovTaxType.SendGoodsItemList;

            // اضافه شدن به تیکت پوشه
            objShortcutMenu1.RefrencingRibbonBar(amin8BubbleBar1);
        }
        private void frm_SetTaxStuffIDForCodeCala_Load(object sender, EventArgs e)
        {
            // SetGrid creates the SentDateTime column that fetch reads for its sort, so it runs
            // before the radio handler below can fetch.
            SetGrid();

            // A Sale opens with the "successful" main filter preselected. Setting Checked raises
            // the shared radio handler.
            if (this.CurrentGovTaxSubject == EnGovTaxSubject.Sale)
                this.RBtn_Inty_2.Checked = true;

            // Sale and Selling are not added to ListGovTaxSubject here. Any other subject is added
            // once.
            switch (this.CurrentGovTaxSubject)
            {
                case EnGovTaxSubject.Sale:
                case EnGovTaxSubject.Selling:
                    break;
                default:

                    if(!this.ListGovTaxSubject.Contains((int)this.CurrentGovTaxSubject))
                        this.ListGovTaxSubject.Add((int)this.CurrentGovTaxSubject);

                    break;
            }
        }
        private void frm_SetTaxStuffIDForCodeCala_Shown(object sender, EventArgs e)
        {
            amin8GroupPanel1.Text = this.NameHesab;

            // These steps must run in this order. Evaluate sets the state filter. SetDefualt sets
            // the EGovTaxType that fetchBody tests. fetch then runs with IsLoad true, so no success
            // message appears.
            Evaluate();
            SetDefualt();
            fetch(true);

            this.DefineKey();
        }
        private void frm_SetTaxStuffIDForCodeCala_KeyDown(object sender, KeyEventArgs e)
        {
            KeyEventArg keyEventArgs = new KeyEventArg(e.KeyData, this);
            base.HandleShortcutKeys(keyEventArgs);
        }
        /// <summary>
        /// All three main radios share this handler. WinForms raises CheckedChanged on both the
        /// radio losing the check and the one gaining it, so a single switch runs Evaluate and
        /// fetch twice.
        /// </summary>
        private void RBtn_Inty_1_CheckedChanged_1(object sender, EventArgs e)
        {
            Evaluate();
            fetch(false);
        }        
        private void BtnExit_Click(object sender, EventArgs e)
        {
            this.DoExit();
        }
        /// <summary>
        /// Ids are assigned before DialogResult is set, so OK is returned only after
        /// DoSetTaxBillParentID has run. Exit returns Cancel and assigns nothing.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            DoSetTaxBillParentID();

            // مشخص می شود که توسط کدام سیستم فراخوانی شده
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        private string GetCustomDateTime()
        { 
            if (this.CustomDateTime)
                return ValidateData.GetMiladi();
            else
            {
                // The custom date and time are joined with a hyphen.
                string dt = TxtDateChoice.Text;
                dt += "-" + TxtTimeChoice.Text;

                if(!(dt.IndexOf("---") == -1 ||
                    dt.IndexOf("::") == -1))
                    return dt;

                return ValidateData.GetMiladiDT();
            }
        }
        /// <summary>
        /// Date and time are joined with a hyphen. Null is returned unless EGovTaxInsr is
        /// ByCustomDateTime, which needs ChBoxInsr checked and both fields filled.
        /// </summary>
        private string GetInsrDateTime()
        { 
            if (this.EGovTaxInsr == EnGovTaxInsr.ByCustomDateTime)
            {
                string dt = TxtInsrDate.Text;
                dt += "-" + TxtInsrTime.Text;

                return dt;
            }
            else
            {
                return null;
            }
        }
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            // Buttons are matched by their visible text, so changing a button's text unbinds it
            // without any error.
            switch (e.Button.Text)
            {
                case "صفحه اول":
                    this.DoHome();
                    break;
                case "صفحه بعد":
                    this.DoNext();
                    break;
                case "صفحه قبل":
                    break;
                case "صفحه آخر":
                    this.DoEnd();
                    break;
                case "انتخاب همه":
                    this.DoSelectAll();
                    break;
                case "انتخاب":
                    break;
                case "انتخاب ردیف":
                    this.DoSelectRow();
                    break;
                case "برعکس کردن انتخاب":
                    this.DoReverseSelect();
                    break;
                case "مرتب سازی":
                    this.DoSort();
                    break;
                case "جستجو":
                    this.DoSearch();
                    break;
                case "چاپ":
                    this.DoPrint(false);
                    break;
                case "پیش نمایش چاپ":
                    this.DoPrint(true);
                    break;
                case "نمایش فاکتور":
                    this.DoShowFactor();
                    break;
                case "خروج":
                    this.DoExit();
                    break;
            }
        }
        /// <summary>
        /// A row matches when the filter text is a case-sensitive substring of IDOrSerial,
        /// SentDateTime or Tax, which holds the status text.
        /// </summary>
        public Expression<Func<ViewHeadreSendInvoiceToGovTax, bool>> filterMethodHeader(string propertyName, string filterString, FilterOperand filterOperand)
        {         
            return z => z.IDOrSerial.Contains(filterString)
                                        || z.SentDateTime.Contains(filterString)
                                        || z.Tax.ToString().Contains(filterString);
        }
        public Expression<Func<ViewBodySendInvoiceToGovTax, bool>> filterMethodBody(string propertyName, string filterString, FilterOperand filterOperand)
        {
            // The lambda reads the field vH each time it is evaluated, not when it is built. It
            // therefore compares against whichever header is current at that moment.
            return z => z.ParentID == vH.ID;
        }
        /// <summary>
        /// Clears all seven sub-filter radios, so a sub-filter never survives a change of the main
        /// choice; they are shown only under "all". The mapping is all to Equality, successful to
        /// Successful, unsuccessful to UnSuccessful, and none to Unknown.
        /// </summary>
        private void Evaluate()
        {
            RBtn_Inty_1_inp_1.Checked = false;
            RBtn_Inty_1_inp_2.Checked = false;
            RBtn_Inty_1_inp_3.Checked = false;
            RBtn_Inty_1_inp_4.Checked = false;
            RBtn_Inty_1_inp_5.Checked = false;
            RBtn_Inty_1_inp_6.Checked = false;
            RBtn_Inty_1_inp_7.Checked = false;

            if (RBtn_Inty_1.Checked)
            {
                RBtn_Inty_1_inp_1.Visible = true;
                RBtn_Inty_1_inp_2.Visible = true;
                RBtn_Inty_1_inp_3.Visible = true;
                RBtn_Inty_1_inp_4.Visible = true;
                RBtn_Inty_1_inp_5.Visible = true;
                RBtn_Inty_1_inp_6.Visible = true;
                RBtn_Inty_1_inp_7.Visible = true;   
                
                this.EGovTaxFactorStateFilter = EnGovTaxFactorState.Equality;
            }
            else if (RBtn_Inty_2.Checked)
            {
                RBtn_Inty_1_inp_1.Visible = false;
                RBtn_Inty_1_inp_2.Visible = false;
                RBtn_Inty_1_inp_3.Visible = false;
                RBtn_Inty_1_inp_4.Visible = false;
                RBtn_Inty_1_inp_5.Visible = false;
                RBtn_Inty_1_inp_6.Visible = false;
                RBtn_Inty_1_inp_7.Visible = false;   

                this.EGovTaxFactorStateFilter = EnGovTaxFactorState.Successful;
            }
            else if (RBtn_Inty_3.Checked)
            {
                RBtn_Inty_1_inp_1.Visible = false;
                RBtn_Inty_1_inp_2.Visible = false;
                RBtn_Inty_1_inp_3.Visible = false;
                RBtn_Inty_1_inp_4.Visible = false;
                RBtn_Inty_1_inp_5.Visible = false;
                RBtn_Inty_1_inp_6.Visible = false;
                RBtn_Inty_1_inp_7.Visible = false;

                this.EGovTaxFactorStateFilter = EnGovTaxFactorState.UnSuccessful;
            }
            else
            {
                RBtn_Inty_1_inp_1.Visible = false;
                RBtn_Inty_1_inp_2.Visible = false;
                RBtn_Inty_1_inp_3.Visible = false;
                RBtn_Inty_1_inp_4.Visible = false;
                RBtn_Inty_1_inp_5.Visible = false;
                RBtn_Inty_1_inp_6.Visible = false;
                RBtn_Inty_1_inp_7.Visible = false;  
                
                this.EGovTaxFactorStateFilter = EnGovTaxFactorState.Unknown;
            }
        }
        /// <summary>
        /// ChBoxSendDescription's handler is detached while the boxes are reset and reattached at
        /// the end. The -= and += must stay paired, or Evaluate would run twice per change.
        /// Removing a handler that is not attached does nothing.
        /// </summary>
        private void SetDefualt()
        {
            ChBoxSendDescription.CheckedChanged -= new System.EventHandler(this.ChBoxCustomDateTime_CheckedChanged);

            ChBoxInsr.Checked = false;
            ChBoxSendDescription.Checked = false;
            ChBoxSendDescription.Enabled = false;
            ChBoxCustomDateTime.Checked = false;
            ChBoxCustomDateTime.Enabled = false;
            ChBoxInsr.Enabled = false;

            // Maps the subject to EGovTaxType, replacing the constructor default. Only the
            // SendInvoice subjects enable the insr and custom-time boxes; all other subjects leave
            // them disabled and unchecked.
            switch (this.CurrentGovTaxSubject)
            {
                case EnGovTaxSubject.Sale:
                case EnGovTaxSubject.Selling:
                    this.EGovTaxType = EnGovTaxType.SendGoodsItemList;
                    break;
                
                case EnGovTaxSubject.Buying: 
                case EnGovTaxSubject.ReversalSale:
                case EnGovTaxSubject.ReversalSelling:
                case EnGovTaxSubject.ReversalBuying:
                case EnGovTaxSubject.StoreTransfer:
                case EnGovTaxSubject.StoreSideTransfer:
                    ChBoxInsr.Enabled = true;
                    ChBoxCustomDateTime.Enabled = true;
                    this.EGovTaxType = EnGovTaxType.SendInvoice;
                    break;

                case EnGovTaxSubject.StorageInventory:
                    this.EGovTaxType = EnGovTaxType.RegisterInventory;
                    break;

                case EnGovTaxSubject.MerchandiseWaste:
                    this.EGovTaxType = EnGovTaxType.RegisterConsumption;
                    break;

                case EnGovTaxSubject.InventoryOfAssets:
                    this.EGovTaxType = EnGovTaxType.RegisterFixinvpersonnel;
                    break;

                default: // EnGovTaxSubject.Other
                    this.EGovTaxType = EnGovTaxType.SendGoodsItemList;
                    break;
            }
            ChBoxSendDescription.CheckedChanged += new System.EventHandler(this.ChBoxCustomDateTime_CheckedChanged);
        }
        private void CurrentCellChanged()
        {
            // vH is null when no row is current. filterMethodBody and GetItemBodyDto both read it.
            this.vH = this.dsHeader.Current as ViewHeadreSendInvoiceToGovTax;

            if (this.vH != null)
            {
                fetchBody(this.vH.ID);
            }
        }
        private void DoSearch()
        {
            // CurrentCellChanged is detached while the filter is applied, so the body is not
            // refetched for each intermediate current row. The detach and reattach must stay
            // paired.
            DGViewHeader.CurrentCellChanged -= dGViewHeader_CurrentCellChanged;
            AListHeader.Filter = filterMethodHeader(null, lab_Search.FilterText, lab_Search.FilterOperand);
            DGViewHeader.CurrentCellChanged += dGViewHeader_CurrentCellChanged;

            lab_Search.OrderBy = "";
            objShowMessage.ShowSearchResult();

            lab_Search.ClearItemCount();
            lab_Search.AddItemCount(this.dsHeader.Count);
        }
        private void DoPrint(bool Preview)
        {
            if (Preview)
                DoPrintWithPreview();
            else
                DoPrintWithOutPreview();
        }
        private void DoPrintWithPreview()
        {
            
        }
        private void DoPrintWithOutPreview()
        {
            
        }
        /// <summary>
        /// Moves one cell right, wrapping to the first cell of the next row. From the last cell of
        /// the last row it goes to the first cell of that row. A current cell is required whenever
        /// rows exist.
        /// </summary>
        private void DoNext()
        {
            DGViewHeader.Focus();
            if (DGViewHeader.RowCount > 0)
            {
                if (DGViewHeader.CurrentCell.ColumnIndex == DGViewHeader.ColumnCount - 1 &&
                    DGViewHeader.CurrentCell.RowIndex == DGViewHeader.RowCount - 1)
                {
                    DGViewHeader.CurrentCell = DGViewHeader.Rows[DGViewHeader.Rows.Count - 1].Cells[0];
                }
                else if (DGViewHeader.CurrentCell.ColumnIndex < DGViewHeader.ColumnCount - 1)
                {
                    DGViewHeader.CurrentCell = DGViewHeader.Rows[DGViewHeader.CurrentCell.RowIndex].Cells[DGViewHeader.CurrentCell.ColumnIndex + 1];
                }
                else
                {
                    DGViewHeader.CurrentCell = DGViewHeader.Rows[DGViewHeader.CurrentCell.RowIndex + 1].Cells[0];
                }
            }
        }
        private void DoExit()
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        private void DoEnd()
        {
            if (DGViewHeader.RowCount > 0)
                DGViewHeader.CurrentCell = DGViewHeader.Rows[DGViewHeader.RowCount - 1].Cells[0];
        }
        private void DoHome()
        {
            if (DGViewHeader.RowCount > 0)
                DGViewHeader.CurrentCell = DGViewHeader.Rows[0].Cells[0];
        }
        private void DoSelectRow()
        {
        }
        private void DoSelectAll()
        {
        }
        private void DoReverseSelect()
        {

        }
        private void DefineKey()
        {
            // The save shortcut goes through btnSave_Click, so it also assigns ids and closes with
            // OK.
            OnDoSaveKey = btnSave_Click;
            OnDoExitKey = DoExit;
            OnDoHomeKey = DoHome;
            OnDoEndKey = DoEnd;
        }
        private void DoShowFactor()
        {
        }
        private bool IsValidate(ViewHeadreSendInvoiceToGovTax dto)
        {
            return true;
        }
        private void AddViewMessage(List<string> Message)
        {
            foreach (var item in Message)
            {
                AddViewMessage(item);
            }
        }
        /// <summary>
        /// An EGovTaxType whose name contains "SendGoodsItemList" is stored split: the pattern goes
        /// to EGovTaxPattern and the remaining name to EGovTaxType. The regex has no special
        /// characters, so it matches that literal text anywhere in the name. The remainder must
        /// itself name a member, or Enum.Parse throws ArgumentException.
        /// </summary>
        private void SetEGovTaxType(EnGovTaxType value)
        {
            string sEGovTaxType = value.ToString();

            const string Pattern = "SendGoodsItemList";

            Regex regex = new Regex(Pattern);

            Match match = regex.Match(sEGovTaxType);

            if (match.Success)
            {
                this.EGovTaxPattern = EnGovTaxPattern.SendGoodsItemList;

                sEGovTaxType = ValidateData.Replace(sEGovTaxType, Pattern, "");

                this.EGovTaxType = (EnGovTaxType)Enum.Parse(typeof(EnGovTaxType), sEGovTaxType);
            }
            else
            {
                this.EGovTaxPattern = EnGovTaxPattern.SendInvoice;

                this.EGovTaxType = value;
            }
        }
        /// <summary>
        /// Rejoins the split form. Under SendGoodsItemList, a type without the prefix is returned
        /// as the member named "SendGoodsItemList" plus its name, which must exist or Enum.Parse
        /// throws. Other patterns return the type unchanged.
        /// </summary>
        private EnGovTaxType GetEGovTaxType()
        {
            switch (this.EGovTaxPattern)
            {
                case EnGovTaxPattern.SendGoodsItemList:

                    const string Pattern = "SendGoodsItemList";

                    Regex regex = new Regex(Pattern);

                    Match match = regex.Match(this.EGovTaxType.ToString());

                    if (!match.Success)

                        return (EnGovTaxType)Enum.Parse(typeof(EnGovTaxType), string.Format("SendGoodsItemList{0}", this.EGovTaxType.ToString()));

                    return this.EGovTaxType;

                default:
                    return this.EGovTaxType;
            }
        }
        /// <summary>
        /// Switching to SendGoodsItemList adds the prefix to EGovTaxType if it is missing; other
        /// patterns leave the type as it is. The type is updated before EGovTaxPattern is set.
        /// </summary>
        private void SetEGovTaxPattern(EnGovTaxPattern value)
        {
            switch (value)
            {
                case EnGovTaxPattern.SendGoodsItemList:

                    string EGovTaxType = this.EGovTaxType.ToString();

                    const string Pattern = "SendGoodsItemList";

                    Regex regex = new Regex(Pattern);

                    Match match = regex.Match(this.EGovTaxType.ToString());

                    if (!match.Success)
                        EGovTaxType = string.Format("{0}{1}", Pattern, this.EGovTaxType.ToString());

                    this.EGovTaxType = (EnGovTaxType)Enum.Parse(typeof(EnGovTaxType), EGovTaxType);
                    break;
            }

            this.EGovTaxPattern = value;
        }
        private EnGovTaxPattern GetEGovTaxPattern()
        {
            return this.EGovTaxPattern;
        }
        private int GetEGovTaxSendDescription()
        {
            return this.EGovTaxSendDescription;
        }
        private EnGovTaxSubject GetEnGovTaxSubject()
        {
            return this.EGovTaxSubject;
        }
        private void SetEGovTaxSendDescription(int ESendDescription)
        {
            this.EGovTaxSendDescription = ESendDescription;
        }
        private void AddToListGovTaxSubject(EnGovTaxSubject EGovTaxSubject)
        {
            if (!this.ListGovTaxSubject.Contains((int)EGovTaxSubject))
                this.ListGovTaxSubject.Add((int)EGovTaxSubject);
        }
        /// <summary>
        /// Shared by ChBoxSendDescription and ChBoxCustomDateTime. Evaluate clears the sub-filter
        /// radios, but no refetch follows.
        /// </summary>
        private void ChBoxCustomDateTime_CheckedChanged(object sender, EventArgs e)
        {
            Evaluate();
        }
        private void ChBoxInsr_CheckedChanged(object sender, EventArgs e)
        {
            Evaluate();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private clsShowMessage objShowMessage;
        private ClsUTExcel objUTExcel;
        private List<clsViewReportTax> ListTaxStuff;
        private Amin8BindingList<ViewHeadreSendInvoiceToGovTax> AListHeader;
        private Amin8BindingList<ViewBodySendInvoiceToGovTax> AListBody;
        List<ViewBodySendInvoiceToGovTax> ListBodyDto;
        ViewHeadreSendInvoiceToGovTax vH;
        ViewBodySendInvoiceToGovTax vB;
        private readonly string AzTarikh;
        private readonly string TaTarikh;
        private readonly List<ViewFactorAmaliat> ListViewFactorAmaliat;
        private readonly List<decimal> ListTitilCodeTax;
        private readonly decimal CodeHesab;
        private readonly string NameHesab;
        private readonly bool WithSendSuccess;
        ClsColumnProperties ColPro__MyID;
        private List<viewMessage> ListValidateMessage = new List<viewMessage>();
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private NewAmin8DataGridView DGViewHeader;
        private System.Windows.Forms.BindingSource dsHeader;
        public UCLabel lab_Search;
        private TableLayoutPanel tableLayoutPanel1;
        private UCButton btnSave;
        private UCButton BtnExit;
        private NewUCGroupPanel amin8GroupPanel1;
        private UCTableLayoutPanel ucTableLayoutPanel1;
        private MyRadioButton RBtn_Inty_1;
        private MyRadioButton RBtn_Inty_2;
        private MyRadioButton RBtn_Inty_3;
        private UCTableLayoutPanel ucTableLayoutPanel2;
        private MyRadioButton RBtn_Inty_1_inp_1;
        private MyRadioButton RBtn_Inty_1_inp_2;
        private MyRadioButton RBtn_Inty_1_inp_3;
        private MyRadioButton RBtn_Inty_1_inp_4;
        private MyRadioButton RBtn_Inty_1_inp_5;
        private MyRadioButton RBtn_Inty_1_inp_6;
        private MyRadioButton RBtn_Inty_1_inp_7;
        private UCTableLayoutPanel ucTableLayoutPanel3;
        private Panel panel1;
        private MyRadioButton RBtn_Inty_2_inp_1;
        private MyRadioButton RBtn_Inty_2_inp_3;
        private NewAmin8DataGridView DGViewBody;
        private SplitContainer splitContainer1;
        private BindingSource dsBody;
        private SplitContainer splitContainer2;
        private MyCheckBox ChBoxSendDescription;
        public UCLabel ucLabel2;
        public UCLabel ucLabel1;
        private MyCheckBox myCheckBox1;
        private UCTableLayoutPanel ucTableLayoutPanel4;
        private UCTableLayoutPanel ucTableLayoutPanel5;
        private MyCheckBox ChBoxCustomDateTime;
        private Amin8TextBox TxtDateChoice;
        private Panel panel2;
        private MyCheckBox ChBoxInsr;
        private UCTableLayoutPanel TLPnlInsr;
        private Amin8TextBox TxtInsrDate;
        private MaskedTextBox TxtInsrTime;
        private MaskedTextBox TxtTimeChoice;
        /// <summary>
        /// RBtn_Inty_1 is checked before its CheckedChanged handler is attached, so building the
        /// form triggers no fetch.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.DGViewHeader = new NewAmin8DataGridView();
            this.dsHeader = new System.Windows.Forms.BindingSource(this.components);
            this.lab_Search = new UCLabel();
            this.panel1 = new Panel();
            this.amin8GroupPanel1 = new NewUCGroupPanel();
            this.splitContainer2 = new SplitContainer();
            this.splitContainer1 = new SplitContainer();
            this.DGViewBody = new NewAmin8DataGridView();
            this.ucLabel1 = new UCLabel();
            this.dsBody = new BindingSource(this.components);
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.btnSave = new UCButton();
            this.BtnExit = new UCButton();
            this.ucTableLayoutPanel1 = new UCTableLayoutPanel();
            this.ucTableLayoutPanel2 = new UCTableLayoutPanel();
            this.RBtn_Inty_1 = new MyRadioButton();
            this.RBtn_Inty_2 = new MyRadioButton();
            this.RBtn_Inty_3 = new MyRadioButton();
            this.ucTableLayoutPanel3 = new UCTableLayoutPanel();
            this.RBtn_Inty_1_inp_1 = new MyRadioButton();
            this.RBtn_Inty_1_inp_2 = new MyRadioButton();
            this.RBtn_Inty_1_inp_3 = new MyRadioButton();
            this.RBtn_Inty_1_inp_4 = new MyRadioButton();
            this.RBtn_Inty_1_inp_5 = new MyRadioButton();
            this.RBtn_Inty_1_inp_6 = new MyRadioButton();
            this.RBtn_Inty_1_inp_7 = new MyRadioButton();
            this.ucTableLayoutPanel4 = new UCTableLayoutPanel();
            this.RBtn_Inty_2_inp_1 = new MyRadioButton();
            this.RBtn_Inty_2_inp_3 = new MyRadioButton();
            this.ucLabel2 = new UCLabel();
            this.ChBoxSendDescription = new MyCheckBox();
            this.myCheckBox1 = new MyCheckBox();
            this.ucTableLayoutPanel5 = new UCTableLayoutPanel();
            this.ChBoxCustomDateTime = new MyCheckBox();
            this.TxtDateChoice = new Amin8TextBox();
            this.TxtTimeChoice = new MaskedTextBox();
            this.panel2 = new Panel();
            this.ChBoxInsr = new MyCheckBox();
            this.TLPnlInsr = new UCTableLayoutPanel();
            this.TxtInsrDate = new Amin8TextBox();
            this.TxtInsrTime = new MaskedTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dsHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsBody)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Orientation = Orientation.Horizontal;
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.amin8GroupPanel1);
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            // 
            // amin8GroupPanel1
            // 
            this.amin8GroupPanel1.Dock = DockStyle.Fill;
            this.amin8GroupPanel1.Name = "amin8GroupPanel1";
            this.amin8GroupPanel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.DGViewHeader);
            this.splitContainer2.Panel1.Controls.Add(this.lab_Search);
            this.splitContainer2.Panel2.Controls.Add(this.DGViewBody);
            this.splitContainer2.Panel2.Controls.Add(this.ucLabel1);
            // 
            // DGViewHeader
            // 
            this.DGViewHeader.AllowUserToAddRows = false;
            this.DGViewHeader.AllowUserToDeleteRows = false;
            this.DGViewHeader.AutoGenerateColumns = false;
            this.DGViewHeader.Dock = DockStyle.Fill;
            this.DGViewHeader.Name = "DGViewHeader";
            this.DGViewHeader.ReadOnly = true;
            // 
            // lab_Search
            // 
            this.lab_Search.Dock = DockStyle.Bottom;
            this.lab_Search.Name = "lab_Search";
            // 
            // DGViewBody
            // 
            this.DGViewBody.AllowUserToAddRows = false;
            this.DGViewBody.AllowUserToDeleteRows = false;
            this.DGViewBody.AutoGenerateColumns = false;
            this.DGViewBody.Dock = DockStyle.Fill;
            this.DGViewBody.Name = "DGViewBody";
            this.DGViewBody.ReadOnly = true;
            // 
            // ucLabel1
            // 
            this.ucLabel1.Dock = DockStyle.Top;
            this.ucLabel1.Name = "ucLabel1";
            this.ucLabel1.Text = "اقلام فاکتور";
            // 
            // panel1
            // 
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.Controls.Add(this.ucTableLayoutPanel1);
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            // 
            // ucTableLayoutPanel1
            // 
            this.ucTableLayoutPanel1.ColumnCount = 4;
            this.ucTableLayoutPanel1.RowCount = 1;
            this.ucTableLayoutPanel1.Dock = DockStyle.Fill;
            this.ucTableLayoutPanel1.Name = "ucTableLayoutPanel1";
            this.ucTableLayoutPanel1.Controls.Add(this.ucTableLayoutPanel2, 0, 0);
            this.ucTableLayoutPanel1.Controls.Add(this.ucTableLayoutPanel3, 1, 0);
            this.ucTableLayoutPanel1.Controls.Add(this.ucTableLayoutPanel4, 2, 0);
            this.ucTableLayoutPanel1.Controls.Add(this.panel2, 3, 0);
            // 
            // ucTableLayoutPanel2
            // 
            this.ucTableLayoutPanel2.ColumnCount = 1;
            this.ucTableLayoutPanel2.RowCount = 3;
            this.ucTableLayoutPanel2.Dock = DockStyle.Fill;
            this.ucTableLayoutPanel2.Name = "ucTableLayoutPanel2";
            this.ucTableLayoutPanel2.Controls.Add(this.RBtn_Inty_1, 0, 0);
            this.ucTableLayoutPanel2.Controls.Add(this.RBtn_Inty_2, 0, 1);
            this.ucTableLayoutPanel2.Controls.Add(this.RBtn_Inty_3, 0, 2);
            // 
            // RBtn_Inty_1
            // 
            this.RBtn_Inty_1.Name = "RBtn_Inty_1";
            this.RBtn_Inty_1.Text = "همه";
            this.RBtn_Inty_1.Checked = true;
            this.RBtn_Inty_1.CheckedChanged += new System.EventHandler(this.RBtn_Inty_1_CheckedChanged_1);
            // 
            // RBtn_Inty_2
            // 
            this.RBtn_Inty_2.Name = "RBtn_Inty_2";
            this.RBtn_Inty_2.Text = "موفق";
            this.RBtn_Inty_2.CheckedChanged += new System.EventHandler(this.RBtn_Inty_1_CheckedChanged_1);
            // 
            // RBtn_Inty_3
            // 
            this.RBtn_Inty_3.Name = "RBtn_Inty_3";
            this.RBtn_Inty_3.Text = "ناموفق";
            this.RBtn_Inty_3.CheckedChanged += new System.EventHandler(this.RBtn_Inty_1_CheckedChanged_1);
            // 
            // ucTableLayoutPanel3
            // 
            this.ucTableLayoutPanel3.ColumnCount = 1;
            this.ucTableLayoutPanel3.RowCount = 7;
            this.ucTableLayoutPanel3.Dock = DockStyle.Fill;
            this.ucTableLayoutPanel3.Name = "ucTableLayoutPanel3";
            this.ucTableLayoutPanel3.Controls.Add(this.RBtn_Inty_1_inp_1, 0, 0);
            this.ucTableLayoutPanel3.Controls.Add(this.RBtn_Inty_1_inp_2, 0, 1);
            this.ucTableLayoutPanel3.Controls.Add(this.RBtn_Inty_1_inp_3, 0, 2);
            this.ucTableLayoutPanel3.Controls.Add(this.RBtn_Inty_1_inp_4, 0, 3);
            this.ucTableLayoutPanel3.Controls.Add(this.RBtn_Inty_1_inp_5, 0, 4);
            this.ucTableLayoutPanel3.Controls.Add(this.RBtn_Inty_1_inp_6, 0, 5);
            this.ucTableLayoutPanel3.Controls.Add(this.RBtn_Inty_1_inp_7, 0, 6);
            // 
            // RBtn_Inty_1_inp_1
            // 
            this.RBtn_Inty_1_inp_1.Name = "RBtn_Inty_1_inp_1";
            this.RBtn_Inty_1_inp_1.Text = "ارسال شده";
            // 
            // RBtn_Inty_1_inp_2
            // 
            this.RBtn_Inty_1_inp_2.Name = "RBtn_Inty_1_inp_2";
            this.RBtn_Inty_1_inp_2.Text = "ارسال نشده";
            // 
            // RBtn_Inty_1_inp_3
            // 
            this.RBtn_Inty_1_inp_3.Name = "RBtn_Inty_1_inp_3";
            this.RBtn_Inty_1_inp_3.Text = "ارسال در زمان ایجاد";
            // 
            // RBtn_Inty_1_inp_4
            // 
            this.RBtn_Inty_1_inp_4.Name = "RBtn_Inty_1_inp_4";
            this.RBtn_Inty_1_inp_4.Text = "ارسال با تاخیر";
            // 
            // RBtn_Inty_1_inp_5
            // 
            this.RBtn_Inty_1_inp_5.Name = "RBtn_Inty_1_inp_5";
            this.RBtn_Inty_1_inp_5.Text = "موفق";
            // 
            // RBtn_Inty_1_inp_6
            // 
            this.RBtn_Inty_1_inp_6.Name = "RBtn_Inty_1_inp_6";
            this.RBtn_Inty_1_inp_6.Text = "ناموفق";
            // 
            // RBtn_Inty_1_inp_7
            // 
            this.RBtn_Inty_1_inp_7.Name = "RBtn_Inty_1_inp_7";
            this.RBtn_Inty_1_inp_7.Text = "نامشخص";
            // 
            // ucTableLayoutPanel4
            // 
            this.ucTableLayoutPanel4.ColumnCount = 1;
            this.ucTableLayoutPanel4.RowCount = 5;
            this.ucTableLayoutPanel4.Dock = DockStyle.Fill;
            this.ucTableLayoutPanel4.Name = "ucTableLayoutPanel4";
            this.ucTableLayoutPanel4.Controls.Add(this.RBtn_Inty_2_inp_1, 0, 0);
            this.ucTableLayoutPanel4.Controls.Add(this.RBtn_Inty_2_inp_3, 0, 1);
            this.ucTableLayoutPanel4.Controls.Add(this.ucLabel2, 0, 2);
            this.ucTableLayoutPanel4.Controls.Add(this.ChBoxSendDescription, 0, 3);
            this.ucTableLayoutPanel4.Controls.Add(this.myCheckBox1, 0, 4);
            // 
            // RBtn_Inty_2_inp_1
            // 
            this.RBtn_Inty_2_inp_1.Name = "RBtn_Inty_2_inp_1";
            this.RBtn_Inty_2_inp_1.Visible = false;
            // 
            // RBtn_Inty_2_inp_3
            // 
            this.RBtn_Inty_2_inp_3.Name = "RBtn_Inty_2_inp_3";
            this.RBtn_Inty_2_inp_3.Visible = false;
            // 
            // ucLabel2
            // 
            this.ucLabel2.Name = "ucLabel2";
            this.ucLabel2.Text = "تنظیمات ارسال";
            // 
            // ChBoxSendDescription
            // 
            this.ChBoxSendDescription.Name = "ChBoxSendDescription";
            this.ChBoxSendDescription.Text = "ارسال توضیحات";
            this.ChBoxSendDescription.CheckedChanged += new System.EventHandler(this.ChBoxCustomDateTime_CheckedChanged);
            // 
            // myCheckBox1
            // 
            this.myCheckBox1.Name = "myCheckBox1";
            this.myCheckBox1.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Name = "panel2";
            this.panel2.Controls.Add(this.TLPnlInsr);
            this.panel2.Controls.Add(this.ChBoxInsr);
            this.panel2.Controls.Add(this.ucTableLayoutPanel5);
            // 
            // ucTableLayoutPanel5
            // 
            this.ucTableLayoutPanel5.ColumnCount = 3;
            this.ucTableLayoutPanel5.RowCount = 1;
            this.ucTableLayoutPanel5.Dock = DockStyle.Top;
            this.ucTableLayoutPanel5.Name = "ucTableLayoutPanel5";
            this.ucTableLayoutPanel5.Controls.Add(this.ChBoxCustomDateTime, 0, 0);
            this.ucTableLayoutPanel5.Controls.Add(this.TxtDateChoice, 1, 0);
            this.ucTableLayoutPanel5.Controls.Add(this.TxtTimeChoice, 2, 0);
            // 
            // ChBoxCustomDateTime
            // 
            this.ChBoxCustomDateTime.Name = "ChBoxCustomDateTime";
            this.ChBoxCustomDateTime.Text = "زمان دلخواه";
            this.ChBoxCustomDateTime.CheckedChanged += new System.EventHandler(this.ChBoxCustomDateTime_CheckedChanged);
            // 
            // TxtDateChoice
            // 
            this.TxtDateChoice.Name = "TxtDateChoice";
            // 
            // TxtTimeChoice
            // 
            this.TxtTimeChoice.Mask = "00:00:00";
            this.TxtTimeChoice.Name = "TxtTimeChoice";
            // 
            // ChBoxInsr
            // 
            this.ChBoxInsr.Dock = DockStyle.Top;
            this.ChBoxInsr.Name = "ChBoxInsr";
            this.ChBoxInsr.Text = "ثبت همگانی";
            this.ChBoxInsr.CheckedChanged += new System.EventHandler(this.ChBoxInsr_CheckedChanged);
            // 
            // TLPnlInsr
            // 
            this.TLPnlInsr.ColumnCount = 2;
            this.TLPnlInsr.RowCount = 1;
            this.TLPnlInsr.Dock = DockStyle.Top;
            this.TLPnlInsr.Name = "TLPnlInsr";
            this.TLPnlInsr.Controls.Add(this.TxtInsrDate, 0, 0);
            this.TLPnlInsr.Controls.Add(this.TxtInsrTime, 1, 0);
            // 
            // TxtInsrDate
            // 
            this.TxtInsrDate.Name = "TxtInsrDate";
            // 
            // TxtInsrTime
            // 
            this.TxtInsrTime.Mask = "00:00:00";
            this.TxtInsrTime.Name = "TxtInsrTime";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.Dock = DockStyle.Bottom;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Controls.Add(this.btnSave, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.BtnExit, 1, 0);
            // 
            // btnSave
            // 
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "تایید";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // BtnExit
            // 
            this.BtnExit.Name = "BtnExit";
            this.BtnExit.Text = "خروج";
            this.BtnExit.Click += new System.EventHandler(this.BtnExit_Click);
            // 
            // frm_CreateReportTax
            // 
            this.ClientSize = new System.Drawing.Size(1000, 650);
            this.Controls.Add(this.splitContainer1);
            this.KeyPreview = true;
            this.Name = "frm_CreateReportTax";
            this.RightToLeft = RightToLeft.Yes;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "گزارش ارسال به سامانه مالیاتی";
            this.Load += new System.EventHandler(this.frm_SetTaxStuffIDForCodeCala_Load);
            this.Shown += new System.EventHandler(this.frm_SetTaxStuffIDForCodeCala_Shown);
            this.KeyDown += new KeyEventHandler(this.frm_SetTaxStuffIDForCodeCala_KeyDown);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            ((System.ComponentModel.ISupportInitialize)(this.dsHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsBody)).EndInit();
            this.ResumeLayout(false);
        }
        public string FileName
        {
            get { return fileName; }
            set { fileName = value; }
        }
        /// <summary>
        /// The goods and services list
        /// فهرست کالا و خدمات
        /// </summary>
        public EnGovTaxType EGovTaxType { get; set; }
        /// <summary>
        /// The goods and services list
        /// فهرست کالا و خدمات
        /// </summary>
        public EnGovTaxPattern EGovTaxPattern { get; set; }
        /// <summary>
        /// The list of sending description
        /// فهرست ارسال توضیح
        /// 
        /// 0 بدون توضیحات
        ///  Description No
        /// 
        /// 1 ارسال همگانی
        ///  General sending
        /// 
        /// 2 همگانی برونسپاری
        ///  Outsourcing public
        /// 
        /// 100 ثبت تجمیعی
        ///  Registration cumulative
        /// </summary>
        public int EGovTaxSendDescription { get; set; }
        /// <summary>
        /// Reads the same field as CurrentGovTaxSubject, without a setter.
        /// </summary>
        public EnGovTaxSubject EGovTaxSubject
        {
            get { return currentGovTaxSubject; }
        }
        public List<int> ListGovTaxSubject
        {
            get { return listGovTaxSubject; }
            set { listGovTaxSubject = value; }
        }
        public EnGovTaxFactorState EGovTaxFactorStateFilter
        {
            get { return govTaxFactorStateFilter; }
            set { govTaxFactorStateFilter = value; }
        }
        public EnGovTaxSubject CurrentGovTaxSubject
        {
            get { return currentGovTaxSubject; }
            set { currentGovTaxSubject = value; }
        }
        public bool CustomDateTime
        {
            get { return this.ChBoxCustomDateTime.Checked; }
        }
        public EnGovTaxInsr EGovTaxInsr
        {
            // If either field is still at its blank mask, the factor creation time is used instead
            // of a custom time.
            get 
            {
                if (this.ChBoxInsr.Checked == true)
                {
                    if (this.TxtInsrDate.Text == "____-__-__" || this.TxtInsrTime.Text == "__:__:__")
                        return EnGovTaxInsr.ByFactorCreateDateTime;
                    else
                    {
                        return EnGovTaxInsr.ByCustomDateTime;
                    } // اگر فیلد تنظیم سرویس طوف تاریخ و زمان پر نشده نشود باید اززمان ایجاد فاکتور استفاده نمود
                    // it should use by create factor date if time and date custom setle not filled
                }
                else
                {
                    return EnGovTaxInsr.NonInsr;
                }
            }
        }
        public string DateChoice
        {
            get 
            {
                return this.TxtDateChoice.Text;
            }
            set 
            {
                this.TxtDateChoice.Text = value;
            }
        }
        public string TimeChoice
        {
            get 
            {
                return this.TxtTimeChoice.Text;
            }
            set 
            {
                this.TxtTimeChoice.Text = value;
            }
        }
        private string InsrDate
        {
            get 
            { 
                return this.TxtInsrDate.Text;
            }
            set
            {
                this.TxtInsrDate.Text = value;
            }
        }
        private string InsrTime
        {
            get 
            {
                return this.TxtInsrTime.Text; 
            }
            set
            {
                this.TxtInsrTime.Text = value;
            }
        }
    }
}
