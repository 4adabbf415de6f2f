/*
 * Edits the currency-based pricing of one item. The caller passes a
 * ClsViewSetPriceforWithCurrencyPrice, and Load copies its values into the form's properties and
 * boxes. The user then adjusts the base profit percentage, the six level percentages 2 to 7 with
 * their on/off boxes, the expense and the rounding digits. Save validates the boxes, writes them
 * back into the same view object, builds seven per-level rows on it, and calls
 * objDBAnbar.SetCurrencyPrice and then MianginGheymat with the level flags. After both succeed,
 * Save and Cancel are disabled and btnEslah opens the resulting prices, while Cancel runs
 * DBTransactionSource.UndoAll before closing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using DataBaseControlers;
using DataBaseControlers.Class.F_Anbar;
using DataBaseControlers.Class.F_Sanad;
using Utilities;

namespace Elsanex.Menu__Warehouse.F_SetPriceforWithCurrencyPrice
{
    public class frmSetCurrencyPrice : Fennotro8Form 
    {
        #region "Controls"
        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel groupBox1;
        private UserControls.UCButton btnCancel;
        private UserControls.UCButton btnSave;
        private System.Windows.Forms.Panel PanAll;
        private Fennotro8TextBox txtProfitPercentage;
        private UserControls.UCLabel laAddress;
        private UserControls.UCButton btnEslah;
        private UserControls.UCTableLayoutPanel ucTableLayoutPanel1;
        private UserControls.UCLabel LabCurrencyUnitsName;
        private UserControls.UCLabel ucLabel3;
        private Fennotro8TextBox TxtCurrencyUnitsID;
        private UserControls.UCTableLayoutPanel ucTableLayoutPanel2;
        private UserControls.UCLabel ucLabel1;
        private Fennotro8TextBox TxtCurrencyPrice;
        private UserControls.UCLabel ucLabel2;
        private Fennotro8TextBox TxtExpense;
        private UserControls.UCLabel LblNameCala;
        private UserControls.UCLabel LblCodeCala;
        private UserControls.UCLabel ucLabel6;
        private UserControls.UCLabel ucLabel4;
        private Fennotro8TextBox TxtNumberOfRandPrice;
        private Fennotro8TextBox txtProfitPercentagePr2;
        private Fennotro8TextBox txtProfitPercentagePr3;
        private Fennotro8TextBox txtProfitPercentagePr4;
        private Fennotro8TextBox txtProfitPercentagePr5;
        private Fennotro8TextBox txtProfitPercentagePr6;
        private Fennotro8TextBox txtProfitPercentagePr7;
        private UserControls.MyCheckBox chbProfitPr2;
        private UserControls.MyCheckBox chbProfitPr3;
        private UserControls.MyCheckBox chbProfitPr4;
        private UserControls.MyCheckBox chbProfitPr5;
        private UserControls.MyCheckBox chbProfitPr6;
        private UserControls.MyCheckBox chbProfitPr7;
        private UserControls.UCButtonLocker UcButtonLocker1;

        /// <summary>
        /// UcButtonLocker1 is the one component built with components as its argument. The
        /// container is disposed only on an explicit Dispose, while the base form's cleanup runs in
        /// both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// UcButtonLocker1 targets PanAll, the panel holding all three buttons. Each table has two
        /// columns and fills its cells in add order, so every row pairs two controls: LblCodeCala
        /// with LblNameCala, then each caption with its box or name. In ucTableLayoutPanel2, each
        /// row pairs a level's check box with its percentage box. Docked siblings are laid out from
        /// the last added, so ucTableLayoutPanel1 sits above ucTableLayoutPanel2, and PanAll, 40
        /// pixels high, takes the bottom before groupBox1 fills the rest. btnEslah starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PanAll = new System.Windows.Forms.Panel();
            this.groupBox1 = new UserControls.NewUCGroupPanel();
            this.ucTableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.ucTableLayoutPanel2 = new UserControls.UCTableLayoutPanel();
            this.btnCancel = new UserControls.UCButton();
            this.btnSave = new UserControls.UCButton();
            this.btnEslah = new UserControls.UCButton();
            this.txtProfitPercentage = new Fennotro8TextBox();
            this.laAddress = new UserControls.UCLabel();
            this.LabCurrencyUnitsName = new UserControls.UCLabel();
            this.ucLabel3 = new UserControls.UCLabel();
            this.TxtCurrencyUnitsID = new Fennotro8TextBox();
            this.ucLabel1 = new UserControls.UCLabel();
            this.TxtCurrencyPrice = new Fennotro8TextBox();
            this.ucLabel2 = new UserControls.UCLabel();
            this.TxtExpense = new Fennotro8TextBox();
            this.LblNameCala = new UserControls.UCLabel();
            this.LblCodeCala = new UserControls.UCLabel();
            this.ucLabel6 = new UserControls.UCLabel();
            this.ucLabel4 = new UserControls.UCLabel();
            this.TxtNumberOfRandPrice = new Fennotro8TextBox();
            this.txtProfitPercentagePr2 = new Fennotro8TextBox();
            this.txtProfitPercentagePr3 = new Fennotro8TextBox();
            this.txtProfitPercentagePr4 = new Fennotro8TextBox();
            this.txtProfitPercentagePr5 = new Fennotro8TextBox();
            this.txtProfitPercentagePr6 = new Fennotro8TextBox();
            this.txtProfitPercentagePr7 = new Fennotro8TextBox();
            this.chbProfitPr2 = new UserControls.MyCheckBox();
            this.chbProfitPr3 = new UserControls.MyCheckBox();
            this.chbProfitPr4 = new UserControls.MyCheckBox();
            this.chbProfitPr5 = new UserControls.MyCheckBox();
            this.chbProfitPr6 = new UserControls.MyCheckBox();
            this.chbProfitPr7 = new UserControls.MyCheckBox();
            this.UcButtonLocker1 = new UserControls.UCButtonLocker(this.components) { Target = this.PanAll };
            this.PanAll.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.ucTableLayoutPanel1.SuspendLayout();
            this.ucTableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucTableLayoutPanel1
            // 
            this.ucTableLayoutPanel1.AutoSize = true;
            this.ucTableLayoutPanel1.ColumnCount = 2;
            this.ucTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucTableLayoutPanel1.Name = "ucTableLayoutPanel1";
            this.ucTableLayoutPanel1.Controls.Add(this.LblCodeCala);
            this.ucTableLayoutPanel1.Controls.Add(this.LblNameCala);
            this.ucTableLayoutPanel1.Controls.Add(this.ucLabel3);
            this.ucTableLayoutPanel1.Controls.Add(this.TxtCurrencyUnitsID);
            this.ucTableLayoutPanel1.Controls.Add(this.laAddress);
            this.ucTableLayoutPanel1.Controls.Add(this.LabCurrencyUnitsName);
            this.ucTableLayoutPanel1.Controls.Add(this.ucLabel1);
            this.ucTableLayoutPanel1.Controls.Add(this.TxtCurrencyPrice);
            this.ucTableLayoutPanel1.Controls.Add(this.ucLabel2);
            this.ucTableLayoutPanel1.Controls.Add(this.TxtExpense);
            this.ucTableLayoutPanel1.Controls.Add(this.ucLabel4);
            this.ucTableLayoutPanel1.Controls.Add(this.TxtNumberOfRandPrice);
            this.ucTableLayoutPanel1.Controls.Add(this.ucLabel6);
            this.ucTableLayoutPanel1.Controls.Add(this.txtProfitPercentage);
            // 
            // ucTableLayoutPanel2
            // 
            this.ucTableLayoutPanel2.AutoSize = true;
            this.ucTableLayoutPanel2.ColumnCount = 2;
            this.ucTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucTableLayoutPanel2.Name = "ucTableLayoutPanel2";
            this.ucTableLayoutPanel2.Controls.Add(this.chbProfitPr2);
            this.ucTableLayoutPanel2.Controls.Add(this.txtProfitPercentagePr2);
            this.ucTableLayoutPanel2.Controls.Add(this.chbProfitPr3);
            this.ucTableLayoutPanel2.Controls.Add(this.txtProfitPercentagePr3);
            this.ucTableLayoutPanel2.Controls.Add(this.chbProfitPr4);
            this.ucTableLayoutPanel2.Controls.Add(this.txtProfitPercentagePr4);
            this.ucTableLayoutPanel2.Controls.Add(this.chbProfitPr5);
            this.ucTableLayoutPanel2.Controls.Add(this.txtProfitPercentagePr5);
            this.ucTableLayoutPanel2.Controls.Add(this.chbProfitPr6);
            this.ucTableLayoutPanel2.Controls.Add(this.txtProfitPercentagePr6);
            this.ucTableLayoutPanel2.Controls.Add(this.chbProfitPr7);
            this.ucTableLayoutPanel2.Controls.Add(this.txtProfitPercentagePr7);
            // 
            // groupBox1
            // 
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Controls.Add(this.ucTableLayoutPanel2);
            this.groupBox1.Controls.Add(this.ucTableLayoutPanel1);
            // 
            // TxtCurrencyUnitsID
            // 
            this.TxtCurrencyUnitsID.Name = "TxtCurrencyUnitsID";
            this.TxtCurrencyUnitsID.Leave += new System.EventHandler(this.TxtCurrencyUnitsID_Leave);
            // 
            // labels
            // 
            this.ucLabel3.Text = "کد واحد پول";
            this.laAddress.Text = "واحد پول";
            this.ucLabel1.Text = "نرخ تسعیر";
            this.ucLabel2.Text = "هزینه";
            this.ucLabel4.Text = "تعداد رقم گرد کردن";
            this.ucLabel6.Text = "درصد سود";
            // 
            // chbProfitPr2 .. chbProfitPr7
            // 
            this.chbProfitPr2.Name = "chbProfitPr2";
            this.chbProfitPr2.Text = "سود قیمت 2";
            this.chbProfitPr3.Text = "سود قیمت 3";
            this.chbProfitPr4.Text = "سود قیمت 4";
            this.chbProfitPr5.Text = "سود قیمت 5";
            this.chbProfitPr6.Text = "سود قیمت 6";
            this.chbProfitPr7.Text = "سود قیمت 7";
            this.chbProfitPr2.CheckedChanged += new System.EventHandler(this.chbProfitPr2_CheckedChanged);
            this.chbProfitPr3.Name = "chbProfitPr3";
            this.chbProfitPr3.CheckedChanged += new System.EventHandler(this.chbProfitPr3_CheckedChanged);
            this.chbProfitPr4.Name = "chbProfitPr4";
            this.chbProfitPr4.CheckedChanged += new System.EventHandler(this.chbProfitPr4_CheckedChanged);
            this.chbProfitPr5.Name = "chbProfitPr5";
            this.chbProfitPr5.CheckedChanged += new System.EventHandler(this.chbProfitPr5_CheckedChanged);
            this.chbProfitPr6.Name = "chbProfitPr6";
            this.chbProfitPr6.CheckedChanged += new System.EventHandler(this.chbProfitPr6_CheckedChanged);
            this.chbProfitPr7.Name = "chbProfitPr7";
            this.chbProfitPr7.CheckedChanged += new System.EventHandler(this.chbProfitPr7_CheckedChanged);
            // 
            // btnSave
            // 
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "ثبت";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "انصراف";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnEslah
            // 
            this.btnEslah.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnEslah.Name = "btnEslah";
            this.btnEslah.Text = "مشاهده قیمت";
            this.btnEslah.Visible = false;
            this.btnEslah.Click += new System.EventHandler(this.btnEslah_Click);
            // 
            // PanAll
            // 
            this.PanAll.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.PanAll.Height = 40;
            this.PanAll.Name = "PanAll";
            this.PanAll.Controls.Add(this.btnEslah);
            this.PanAll.Controls.Add(this.btnCancel);
            this.PanAll.Controls.Add(this.btnSave);
            // 
            // frmSetCurrencyPrice
            // 
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.PanAll);
            this.ClientSize = new System.Drawing.Size(420, 480);
            this.Name = "frmSetCurrencyPrice";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "قیمت گذاری کالا با نرخ ارز";
            this.Load += new System.EventHandler(this.frmSetCurrencyPrice_Load);
            this.ucTableLayoutPanel2.ResumeLayout(false);
            this.ucTableLayoutPanel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.PanAll.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region "Var"
        /// <summary>
        /// Both objects are created in Load with the current user and ESetrr. Save uses objDBAnbar,
        /// and btnEslah replaces objUtAnbar with a new one on each click.
        /// </summary>
        clsDBAnbar objDBAnbar;
        clsUtAnbar objUtAnbar;
        #endregion




        #region "Member of Form"
        /// <summary>
        /// Set from the view in Load and again in Save. btnEslah passes it to
        /// BarnamehForArzyabFromCala and to frmShowPrice.
        /// </summary>
        public decimal CodeCala
        {
            get;
            set;
        }

        public string NameCala
        {
            get;
            set;
        }

        /// <summary>
        /// Filled from the view by TxtCurrencyUnitsID_Leave and written back to the view unchanged
        /// by Save, since the unit box is read-only.
        /// </summary>
        public Int32 CurrencyUnitsID
        {
            get;
            set;
        }

        public string CurrencyUnitEntity
        {
            get;
            set;
        }

        /// <summary>
        /// This and the other loaded properties keep the values read from the view. Save takes its
        /// inputs from the boxes, so editing a box does not change them.
        /// </summary>
        public decimal CurrencyPrice
        {
            get;
            set;
        }

        public decimal ProfitPercentage
        {
            get;
            set;
        }

        public decimal ProfitPercentagePr2
        {
            get;
            set;
        }
        public decimal ProfitPercentagePr3
        {
            get;
            set;
        }
        public decimal ProfitPercentagePr4
        {
            get;
            set;
        }
        public decimal ProfitPercentagePr5
        {
            get;
            set;
        }
        public decimal ProfitPercentagePr6
        {
            get;
            set;
        }
        public decimal ProfitPercentagePr7
        {
            get;
            set;
        }



        public decimal Expense
        {
            get;
            set;
        }

        /// <summary>
        /// Loaded from the view, then reassigned in Save from the rounding box just before
        /// MianginGheymat receives it.
        /// </summary>
        public Int32 NumberOfRandPrice
        {
            get;
            set;
        }

        /// <summary>
        /// Load reads this object, and Save writes the edited values and the seven rows into it
        /// before passing it to SetCurrencyPrice.
        /// </summary>
        public ClsViewSetPriceforWithCurrencyPrice ViewSetPriceforWithCurrencyPrice
        {
            get;
            set;
        }

        public List<clsViewCurrencyUnitsWithPrice> ListViewCurrencyUnitsWithPrice
        {
            get;
            set;
        }
        #endregion

        #region "Constructors"
        /// <summary>
        /// The view must not be null, because Load dereferences it at once. pESetrr and
        /// pCurrentUsers go to the base form's SetrrInitialize.
        /// </summary>
        public frmSetCurrencyPrice(ClsViewSetPriceforWithCurrencyPrice ViewSetPriceforWithCurrencyPrice, List<clsViewCurrencyUnitsWithPrice> ListViewCurrencyUnitsWithPrice, EnSetrr pESetrr, user pCurrentUsers)
        {
            InitializeComponent();

            base.SetrrInitialize(pESetrr, pCurrentUsers);
            this.ViewSetPriceforWithCurrencyPrice = ViewSetPriceforWithCurrencyPrice;
            this.ListViewCurrencyUnitsWithPrice = ListViewCurrencyUnitsWithPrice;
        }
        #endregion

        #region "Evante Control"
        private void frmSetCurrencyPrice_Load(object sender, EventArgs e)
        {
            this.CodeCala = this.ViewSetPriceforWithCurrencyPrice.CodeCala;
            LblCodeCala.Text = this.CodeCala.ToString();
            LblNameCala.Text = this.ViewSetPriceforWithCurrencyPrice.NameCala;
            this.NameCala = this.ViewSetPriceforWithCurrencyPrice.NameCala;
            objDBAnbar = new clsDBAnbar(this.CurrentUser, this.ESetrr);
            objUtAnbar = new clsUtAnbar(this.CurrentUser, this.ESetrr);
            // With the rate and unit boxes read-only, their values can only come from the view.
            TxtCurrencyPrice.ReadOnly = true;
            TxtCurrencyUnitsID.ReadOnly = true;
            // The Leave handler is run once by hand to fill every property and box from the view.
            // It is then unhooked, so focus leaving the unit box later cannot overwrite the user's
            // edits with the view's values again.
            TxtCurrencyUnitsID_Leave(TxtCurrencyUnitsID, EventArgs.Empty);
            TxtCurrencyUnitsID.Leave -= new System.EventHandler(this.TxtCurrencyUnitsID_Leave);
            DefineKey();
        }
        #endregion

        #region "Event Of TxtSearchCodeCala"
        /// <summary>
        /// Every field is filled from the view passed in, not from the text in the box. Because the
        /// unit box is read-only, this runs once, from Load.
        /// </summary>
        private void TxtCurrencyUnitsID_Leave(object sender, EventArgs e)
        {
            this.CurrencyUnitsID = this.ViewSetPriceforWithCurrencyPrice.CurrencyUnitsID;
            this.CurrencyUnitEntity = this.ViewSetPriceforWithCurrencyPrice.EntityMablagh;

            this.CurrencyPrice = this.ViewSetPriceforWithCurrencyPrice.CurrencyPrice;
            this.ProfitPercentage = this.ViewSetPriceforWithCurrencyPrice.ProfitPercentage;
            this.ProfitPercentagePr2 = this.ViewSetPriceforWithCurrencyPrice.ProfitPercentagePr2;
            this.ProfitPercentagePr3 = this.ViewSetPriceforWithCurrencyPrice.ProfitPercentagePr3;
            this.ProfitPercentagePr4 = this.ViewSetPriceforWithCurrencyPrice.ProfitPercentagePr4;
            this.ProfitPercentagePr5 = this.ViewSetPriceforWithCurrencyPrice.ProfitPercentagePr5;
            this.ProfitPercentagePr6 = this.ViewSetPriceforWithCurrencyPrice.ProfitPercentagePr6;
            this.ProfitPercentagePr7 = this.ViewSetPriceforWithCurrencyPrice.ProfitPercentagePr7;

            this.Expense = this.ViewSetPriceforWithCurrencyPrice.Expense;
            this.NumberOfRandPrice = this.ViewSetPriceforWithCurrencyPrice.NumberOfRandPrice;
            // All six levels start switched on, whatever the view holds. Through the
            // CheckedChanged handlers wired in InitializeComponent, a change here enables the
            // matching percentage box.
            chbProfitPr2.Checked = true;
            chbProfitPr3.Checked = true;
            chbProfitPr4.Checked = true;
            chbProfitPr5.Checked = true;
            chbProfitPr6.Checked = true;
            chbProfitPr7.Checked = true;

            // ValueDec takes the decimals directly. NumberOfRandPrice, an Int32, widens to
            // decimal, so 2 becomes 2m.
            txtProfitPercentage.ValueDec = this.ProfitPercentage;
            txtProfitPercentagePr2.ValueDec = this.ProfitPercentagePr2;
            txtProfitPercentagePr3.ValueDec = this.ProfitPercentagePr3;
            txtProfitPercentagePr4.ValueDec = this.ProfitPercentagePr4;
            txtProfitPercentagePr5.ValueDec = this.ProfitPercentagePr5;
            txtProfitPercentagePr6.ValueDec = this.ProfitPercentagePr6;
            txtProfitPercentagePr7.ValueDec = this.ProfitPercentagePr7;
            TxtCurrencyPrice.ValueDec = this.CurrencyPrice;
            TxtExpense.ValueDec = this.Expense;
            TxtNumberOfRandPrice.ValueDec = this.NumberOfRandPrice;
            TxtCurrencyUnitsID.Text = this.CurrencyUnitsID.ToString();
            LabCurrencyUnitsName.Text = this.CurrencyUnitEntity;
            

        }
        #endregion

        #region "Event Of btnSave"
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Three inputs are required, checked in this order: rate, base profit and rounding
            // digits. Each is rejected when empty or not above zero. The null test comes first
            // because a lifted comparison with null is false and would let an empty box through.
            if (TxtCurrencyPrice.ValueDec ==null || TxtCurrencyPrice.ValueDec <= 0)
            {
                Utilities.UtilityPrint.ShowMessage("لطفا نرخ تسعیر را وارد نمائید", EMessageType.Information);
                TxtCurrencyPrice.Focus();
                return;
            }
            if (txtProfitPercentage.ValueDec == null || txtProfitPercentage.ValueDec <= 0)
            {
                Utilities.UtilityPrint.ShowMessage("لطفا محاسبه مزایا را وارد نمائید\nحداقل 1", EMessageType.Information);
                txtProfitPercentage.Focus();
                return;
            }
            if (TxtNumberOfRandPrice.ValueDec == null || TxtNumberOfRandPrice.ValueDec <= 0)
            {
                Utilities.UtilityPrint.ShowMessage("لطفا تعداد رند قیمت ها را وارد نمائید", EMessageType.Information);
                TxtNumberOfRandPrice.Focus();
                return;
            }



            // These five view fields are written before the level checks below, so a level check
            // that fails returns with them already changed on the view. Expense alone may be
            // empty, and is then stored as 0.
            this.ViewSetPriceforWithCurrencyPrice.CurrencyPrice = this.TxtCurrencyPrice.ValueDec.Value;
            this.ViewSetPriceforWithCurrencyPrice.ProfitPercentage = this.txtProfitPercentage.ValueDec.Value;
            this.ViewSetPriceforWithCurrencyPrice.Expense = this.TxtExpense.ValueDec.GetValueOrDefault();
            // The rounding value goes through its string form, so 3 becomes "3" and then 3. A
            // fractional entry gives a string with a decimal separator, which Convert.ToInt32
            // rejects with a FormatException.
            this.ViewSetPriceforWithCurrencyPrice.NumberOfRandPrice = Convert.ToInt32(this.TxtNumberOfRandPrice.ValueDec.Value.ToString());
            this.ViewSetPriceforWithCurrencyPrice.CurrencyUnitsID = this.CurrencyUnitsID;
           


            
       

            // Only checked levels are validated, and a checked level needs a percentage above
            // zero. An unchecked level's box is disabled, but its value is still copied below.
            if (chbProfitPr2.Checked)
            {
                if (this.txtProfitPercentagePr2.ValueDec == null || txtProfitPercentagePr2.ValueDec <= 0)
                {
                    Utilities.UtilityPrint.ShowMessage("لطفا محاسبه مزایا پر 2 را وارد نمائید\nحداقل 1 ", EMessageType.Information);
                    txtProfitPercentagePr2.Focus();
                    return;
                }

                if (this.TxtCurrencyPrice.ValueDec == null || TxtCurrencyPrice.ValueDec <= 0)
                {
                    Utilities.UtilityPrint.ShowMessage("لطفا نرخ تسعیر را وارد نمائید", EMessageType.Information);
                    TxtCurrencyPrice.Focus();
                    return;
                }
            }
            if (chbProfitPr3.Checked)
            {
                if (this.txtProfitPercentagePr3.ValueDec == null || txtProfitPercentagePr3.ValueDec <= 0)
                {
                    Utilities.UtilityPrint.ShowMessage("لطفا محاسبه مزایا پر 3 را وارد نمائید\nحداقل 1 ", EMessageType.Information);
                    txtProfitPercentagePr3.Focus();
                    return;
                }

                if (this.TxtCurrencyPrice.ValueDec == null || TxtCurrencyPrice.ValueDec <= 0)
                {
                    Utilities.UtilityPrint.ShowMessage("لطفا نرخ تسعیر را وارد نمائید", EMessageType.Information);
                    TxtCurrencyPrice.Focus();
                    return;
                }
            }
            if (chbProfitPr4.Checked)
            {
                if (this.txtProfitPercentagePr4.ValueDec == null || txtProfitPercentagePr4.ValueDec <= 0)
                {
                    Utilities.UtilityPrint.ShowMessage("لطفا محاسبه مزایا پر 4 را وارد نمائید\nحداقل 1 ", EMessageType.Information);
                    txtProfitPercentagePr4.Focus();
                    return;
                }

                if (this.TxtCurrencyPrice.ValueDec == null || TxtCurrencyPrice.ValueDec <= 0)
                {
                    Utilities.UtilityPrint.ShowMessage("لطفا نرخ تسعیر را وارد نمائید", EMessageType.Information);
                    TxtCurrencyPrice.Focus();
                    return;
                }
            }
            if (chbProfitPr5.Checked)
            {
                if (this.txtProfitPercentagePr5.ValueDec == null || txtProfitPercentagePr5.ValueDec <= 0)
                {
                    Utilities.UtilityPrint.ShowMessage("لطفا محاسبه مزایا پر 5 را وارد نمائید\nحداقل 1 ", EMessageType.Information);
                    txtProfitPercentagePr5.Focus();
                    return;
                }

                if (this.TxtCurrencyPrice.ValueDec == null || TxtCurrencyPrice.ValueDec <= 0)
                {
                    Utilities.UtilityPrint.ShowMessage("لطفا نرخ تسعیر را وارد نمائید", EMessageType.Information);
                    TxtCurrencyPrice.Focus();
                    return;
                }
            }
            if (chbProfitPr6.Checked)
            {
                if (this.txtProfitPercentagePr6.ValueDec == null || txtProfitPercentagePr6.ValueDec <= 0)
                {
                    Utilities.UtilityPrint.ShowMessage("لطفا محاسبه مزایا پر 6 را وارد نمائید\nحداقل 1 ", EMessageType.Information);
                    txtProfitPercentagePr6.Focus();
                    return;
                }

                if (this.TxtCurrencyPrice.ValueDec == null || TxtCurrencyPrice.ValueDec <= 0)
                {
                    Utilities.UtilityPrint.ShowMessage("لطفا نرخ تسعیر را وارد نمائید", EMessageType.Information);
                    TxtCurrencyPrice.Focus();
                    return;
                }
            }
            if (chbProfitPr7.Checked)
            {
                if (this.txtProfitPercentagePr7.ValueDec == null || txtProfitPercentagePr7.ValueDec <= 0)
                {
                    Utilities.UtilityPrint.ShowMessage("لطفا محاسبه مزایا پر 7 را وارد نمائید\nحداقل 1 ", EMessageType.Information);
                    txtProfitPercentagePr7.Focus();
                    return;
                }

                if (this.TxtCurrencyPrice.ValueDec == null || TxtCurrencyPrice.ValueDec <= 0)
                {
                    Utilities.UtilityPrint.ShowMessage("لطفا نرخ تسعیر را وارد نمائید", EMessageType.Information);
                    TxtCurrencyPrice.Focus();
                    return;
                }
            }






            // Each level's box is copied whether or not its level is checked. An empty box keeps
            // the view's earlier value, so Pr3 left empty while the view holds 15 leaves 15.
            this.ViewSetPriceforWithCurrencyPrice.ProfitPercentagePr2 = this.txtProfitPercentagePr2.ValueDec ?? this.ViewSetPriceforWithCurrencyPrice.ProfitPercentagePr2;
            this.ViewSetPriceforWithCurrencyPrice.ProfitPercentagePr3 = this.txtProfitPercentagePr3.ValueDec ?? this.ViewSetPriceforWithCurrencyPrice.ProfitPercentagePr3;
            this.ViewSetPriceforWithCurrencyPrice.ProfitPercentagePr4 = this.txtProfitPercentagePr4.ValueDec ?? this.ViewSetPriceforWithCurrencyPrice.ProfitPercentagePr4;
            this.ViewSetPriceforWithCurrencyPrice.ProfitPercentagePr5 = this.txtProfitPercentagePr5.ValueDec ?? this.ViewSetPriceforWithCurrencyPrice.ProfitPercentagePr5;
            this.ViewSetPriceforWithCurrencyPrice.ProfitPercentagePr6 = this.txtProfitPercentagePr6.ValueDec ?? this.ViewSetPriceforWithCurrencyPrice.ProfitPercentagePr6;
            this.ViewSetPriceforWithCurrencyPrice.ProfitPercentagePr7 = this.txtProfitPercentagePr7.ValueDec ?? this.ViewSetPriceforWithCurrencyPrice.ProfitPercentagePr7;

            // Every level gets the same rate, taken from the single rate box.
            this.ViewSetPriceforWithCurrencyPrice.CurrencyPriceForPr2 = this.TxtCurrencyPrice.ValueDec.Value;
            this.ViewSetPriceforWithCurrencyPrice.CurrencyPriceForPr3 = this.TxtCurrencyPrice.ValueDec.Value;
            this.ViewSetPriceforWithCurrencyPrice.CurrencyPriceForPr4 = this.TxtCurrencyPrice.ValueDec.Value;
            this.ViewSetPriceforWithCurrencyPrice.CurrencyPriceForPr5 = this.TxtCurrencyPrice.ValueDec.Value;
            this.ViewSetPriceforWithCurrencyPrice.CurrencyPriceForPr6 = this.TxtCurrencyPrice.ValueDec.Value;
            this.ViewSetPriceforWithCurrencyPrice.CurrencyPriceForPr7 = this.TxtCurrencyPrice.ValueDec.Value;


            this.CodeCala = this.ViewSetPriceforWithCurrencyPrice.CodeCala;
            // A new list replaces any rows the view held, so the seven rows are always rebuilt
            // from the current values.
            this.ViewSetPriceforWithCurrencyPrice.ViewSetPriceforWithCurrencyPrices = new List<ClsViewSetPriceforWithCurrencyPrice>();

            if (this.ViewSetPriceforWithCurrencyPrice.ViewSetPriceforWithCurrencyPrices == null || this.ViewSetPriceforWithCurrencyPrice.ViewSetPriceforWithCurrencyPrices.Count <= 0)
            {
                // Row 1 takes the base percentage and rows 2 to 7 the level percentages, so row i
                // sits at index i - 1. With a base of 10 and Pr2 of 12, index 0 holds 10 and index
                // 1 holds 12. Every row shares the item code, expense and rate, and rows are built
                // for unchecked levels too; the check boxes reach only MianginGheymat.
                for (int i = 1; i <= 7; i++)
                {
                    if (i == 1)
                    {
                        ClsViewSetPriceforWithCurrencyPrice ClsViewSave = new ClsViewSetPriceforWithCurrencyPrice();
                        ClsViewSave.ProfitPercentage = this.ViewSetPriceforWithCurrencyPrice.ProfitPercentage;
                        ClsViewSave.CurrencyPrice = this.ViewSetPriceforWithCurrencyPrice.CurrencyPrice;
                        ClsViewSave.CodeCala = this.ViewSetPriceforWithCurrencyPrice.CodeCala;
                        ClsViewSave.Expense = this.ViewSetPriceforWithCurrencyPrice.Expense;

                        this.ViewSetPriceforWithCurrencyPrice.ViewSetPriceforWithCurrencyPrices.Add(ClsViewSave);
                    }

                    if (i == 2)
                    {
                        ClsViewSetPriceforWithCurrencyPrice ClsViewSave = new ClsViewSetPriceforWithCurrencyPrice();
                        ClsViewSave.ProfitPercentage = this.ViewSetPriceforWithCurrencyPrice.ProfitPercentagePr2;
                        ClsViewSave.CurrencyPrice = this.TxtCurrencyPrice.ValueDec.Value;
                        ClsViewSave.CodeCala = this.ViewSetPriceforWithCurrencyPrice.CodeCala;
                        ClsViewSave.Expense = this.ViewSetPriceforWithCurrencyPrice.Expense;

                        this.ViewSetPriceforWithCurrencyPrice.ViewSetPriceforWithCurrencyPrices.Add(ClsViewSave);
                    }
                    if (i == 3)
                    {
                        ClsViewSetPriceforWithCurrencyPrice ClsViewSave = new ClsViewSetPriceforWithCurrencyPrice();
                        ClsViewSave.ProfitPercentage = this.ViewSetPriceforWithCurrencyPrice.ProfitPercentagePr3;
                        ClsViewSave.CurrencyPrice = this.TxtCurrencyPrice.ValueDec.Value;
                        ClsViewSave.CodeCala = this.ViewSetPriceforWithCurrencyPrice.CodeCala;
                        ClsViewSave.Expense = this.ViewSetPriceforWithCurrencyPrice.Expense;

                        this.ViewSetPriceforWithCurrencyPrice.ViewSetPriceforWithCurrencyPrices.Add(ClsViewSave);
                    }

                    if (i == 4)
                    {
                        ClsViewSetPriceforWithCurrencyPrice ClsViewSave = new ClsViewSetPriceforWithCurrencyPrice();
                        ClsViewSave.ProfitPercentage = this.ViewSetPriceforWithCurrencyPrice.ProfitPercentagePr4;
                        ClsViewSave.CurrencyPrice = this.TxtCurrencyPrice.ValueDec.Value;
                        ClsViewSave.CodeCala = this.ViewSetPriceforWithCurrencyPrice.CodeCala;
                        ClsViewSave.Expense = this.ViewSetPriceforWithCurrencyPrice.Expense;

                        this.ViewSetPriceforWithCurrencyPrice.ViewSetPriceforWithCurrencyPrices.Add(ClsViewSave);
                    }

                    if (i == 5)
                    {
                        ClsViewSetPriceforWithCurrencyPrice ClsViewSave = new ClsViewSetPriceforWithCurrencyPrice();
                        ClsViewSave.ProfitPercentage = this.ViewSetPriceforWithCurrencyPrice.ProfitPercentagePr5;
                        ClsViewSave.CurrencyPrice = this.TxtCurrencyPrice.ValueDec.Value;
                        ClsViewSave.CodeCala = this.ViewSetPriceforWithCurrencyPrice.CodeCala;
                        ClsViewSave.Expense = this.ViewSetPriceforWithCurrencyPrice.Expense;

                        this.ViewSetPriceforWithCurrencyPrice.ViewSetPriceforWithCurrencyPrices.Add(ClsViewSave);
                    }

                    if (i == 6)
                    {
                        ClsViewSetPriceforWithCurrencyPrice ClsViewSave = new ClsViewSetPriceforWithCurrencyPrice();
                        ClsViewSave.ProfitPercentage = this.ViewSetPriceforWithCurrencyPrice.ProfitPercentagePr6;
                        ClsViewSave.CurrencyPrice = this.TxtCurrencyPrice.ValueDec.Value;
                        ClsViewSave.CodeCala = this.ViewSetPriceforWithCurrencyPrice.CodeCala;
                        ClsViewSave.Expense = this.ViewSetPriceforWithCurrencyPrice.Expense;

                        this.ViewSetPriceforWithCurrencyPrice.ViewSetPriceforWithCurrencyPrices.Add(ClsViewSave);
                    }

                    if (i == 7)
                    {
                        ClsViewSetPriceforWithCurrencyPrice ClsViewSave = new ClsViewSetPriceforWithCurrencyPrice();
                        ClsViewSave.ProfitPercentage = this.ViewSetPriceforWithCurrencyPrice.ProfitPercentagePr7;
                        ClsViewSave.CurrencyPrice = this.TxtCurrencyPrice.ValueDec.Value;
                        ClsViewSave.CodeCala = this.ViewSetPriceforWithCurrencyPrice.CodeCala;
                        ClsViewSave.Expense = this.ViewSetPriceforWithCurrencyPrice.Expense;

                        this.ViewSetPriceforWithCurrencyPrice.ViewSetPriceforWithCurrencyPrices.Add(ClsViewSave);
                    }
                }
            }
            // The locker wraps both database calls and is released on both outcomes of
            // SetCurrencyPrice. objDBAnbar gets the current user just before the save.
            UcButtonLocker1.Locker();
            objDBAnbar.User = this.CurrentUser;
            // When SetCurrencyPrice returns false, nothing is shown here and the buttons stay as
            // they were, so Save can be pressed again.
            if (objDBAnbar.SetCurrencyPrice(this.ViewSetPriceforWithCurrencyPrice))
            {
                // Calaji is read back from the code label that Load filled from CodeCala.
                // MianginGheymat then gets the rounding digits, the six flags in order from Pr2 to
                // Pr7, and the user.
                objDBAnbar.Calaji = Convert.ToInt32(LblCodeCala.Text);
                this.NumberOfRandPrice = int.Parse(TxtNumberOfRandPrice.ValueDec.Value.ToString());
                if (objDBAnbar.MianginGheymat(NumberOfRandPrice, chbProfitPr2.Checked, chbProfitPr3.Checked, chbProfitPr4.Checked, chbProfitPr5.Checked, chbProfitPr6.Checked, chbProfitPr7.Checked, this.CurrentUser))
                {

                    UtilityPrint.ShowMessage("عملیات به درستی انجام شد", EMessageType.Information);
                    // Disabling Save and Cancel after success means the save cannot be repeated
                    // and Cancel's UndoAll cannot run after it.
                    btnEslah.Visible = true;
                    btnSave.Enabled = false;
                    btnCancel.Enabled = false;
                }
                else
                {
                    UtilityPrint.ShowMessage("مشکل در اعمال قیمت های قبلی رخ داده است", EMessageType.Information);
                }
            }
            UcButtonLocker1.UnLocker();
        }

        #endregion


        #region "Event Of btnEslah"
        private void btnEslah_Click(object sender, EventArgs e)
        {
            // A new clsUtAnbar is built for each click. After BarnamehForArzyabFromCala runs for
            // CodeCala, its ArzyabiDT is handed to frmShowPrice, which is shown modally.
            objUtAnbar = new clsUtAnbar(this.CurrentUser, this.ESetrr);
            objUtAnbar.BarnamehForArzyabFromCala(CodeCala);
            frmShowPrice frmShowPrice = new frmShowPrice(objUtAnbar.ArzyabiDT, CodeCala, NameCala, this.ESetrr, this.CurrentUser);
            frmShowPrice.ShowDialog();
        }
        #endregion

        #region "Event Of btnCancel"
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DoExit();
        }
        #endregion

        #region "BtnDelete"
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            DoExit();
        }
        #endregion

        #region "Methods"

        private void EvaluateForm()
        {
        }

        private void SelectPreviousControl()
        {
            this.ProcessTabKey(false);
        }

        private void SelectNextControl()
        {
            this.ProcessTabKey(true);
        }

        private void DoExit()
        {
            // Cancel comes here only before a successful save, since the save disables Cancel.
            // UndoAll runs before the form closes.
            DBTransactionSource.UndoAll();

            UnMakeBusy();
            this.Close();
        }


        private void DefineKey()
        {
            // Enter moves forward and Shift+Enter backward through the fields.
            ToolSelectNextControl.SetKey(Keys.Enter);
            ToolSelectPreviousControl.SetKey(Keys.Enter, Keys.Shift);
        }

        #endregion

        /// <summary>
        /// All six handlers call one method that re-syncs every percentage box, so a box's state
        /// never depends on which check box changed.
        /// </summary>
        private void chbProfitPr2_CheckedChanged(object sender, EventArgs e)
        {
            chbPr7_CheckedChanged();
        }

        private void chbProfitPr3_CheckedChanged(object sender, EventArgs e)
        {
            chbPr7_CheckedChanged();
        }

        private void chbProfitPr4_CheckedChanged(object sender, EventArgs e)
        {
            chbPr7_CheckedChanged();
        }

        private void chbProfitPr5_CheckedChanged(object sender, EventArgs e)
        {
            chbPr7_CheckedChanged();
        }

        private void chbProfitPr6_CheckedChanged(object sender, EventArgs e)
        {
            chbPr7_CheckedChanged();
        }

        private void chbProfitPr7_CheckedChanged(object sender, EventArgs e)
        {
            chbPr7_CheckedChanged();

        }

        /// <summary>A level's percentage box takes input only while its level is on.</summary>
        private void chbPr7_CheckedChanged()
        {
            txtProfitPercentagePr2.Enabled = chbProfitPr2.Checked;
            txtProfitPercentagePr3.Enabled = chbProfitPr3.Checked;
            txtProfitPercentagePr4.Enabled = chbProfitPr4.Checked;
            txtProfitPercentagePr5.Enabled = chbProfitPr5.Checked;
            txtProfitPercentagePr6.Enabled = chbProfitPr6.Checked;
            txtProfitPercentagePr7.Enabled = chbProfitPr7.Checked;
        }


    }
}
