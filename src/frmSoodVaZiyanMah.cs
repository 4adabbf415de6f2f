/*
 * A WinForms dialog that gathers the settings for a monthly profit-and-loss report: year, level,
 * opening and closing stock amounts, price type, and the serial and level check boxes. The
 * constructor fills the level combo with an "all" entry followed by every ViewLevelAfloats row,
 * then loads the years from Seyris dates and preselects the latest one. OK sets DialogResult only
 * after both stock boxes pass CheckIfImportant. The public properties read their values live from
 * the controls or the database each time they are accessed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DataBaseControlers;
using System.Collections.Generic;
using System.Linq;
using Facets;
using System.Data.Linq.SqlClient;
using Elsanex.Properties;
using DevExpress.XtraCharts;
using DevExpress.XtraCharts.Native;

namespace Elsanex
{
    using Resources = Elsanex.Properties.Resources; // the images' namespace Resources would hide it
    public partial class frmSoodVaZiyanMah : Amin8Form
    {
        private System.ComponentModel.IContainer components = null;
        private UserControls.NewUCGroupPanel groupBox1;
        private Amin8LevelAfloat ucLevel;
        private UserControls.UCButton btnExit;
        private UserControls.UCButton BtnOK;
        private UserControls.NewUCGroupPanel amin8GroupPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private UserControls.UCLabel amin8Label1;
        private System.Windows.Forms.Panel panel6;
        private UCMojodi ucMojodi1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TableLayoutPanel tLPnlWithLevel;
        private UserControls.MyCheckBox ckLevel1;
        private UserControls.MyCheckBox ckLevel2;
        private UserControls.MyCheckBox ckLevel3;
        private System.Windows.Forms.Panel pnlWithSerialKala2;
        private UserControls.MyCheckBox ckSeriall;
        private UserControls.MyCheckBox ckLevel;
        private UserControls.NewUCGroupPanel GPanelType;
        private UserControls.MyRadioButton RBtnPattern;
        private UserControls.MyRadioButton RBtnLastPrice;
        private UserControls.MyRadioButton RBtnMoadleKharid;
        private System.Windows.Forms.Panel panel4;
        private UserControls.UCLabel label3;
        private Amin8TextBox txtMojodiyeAvalDore;
        private Amin8TextBox txtMojodiyePayanDore;
        private UserControls.UCLabel label5;
        private UserControls.MyComboBox CMBoxYear;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;

        /// <summary>
        /// Disposes the components container only on an explicit dispose; finalizer-driven calls
        /// skip straight to the base.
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
        /// Docking runs in reverse add order, so panel1 (Bottom) is added after amin8GroupPanel1
        /// and docks first, and the Fill panel takes the rest; panel5 relies on the same ordering
        /// for pnlWithSerialKala2.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBox1 = new UserControls.NewUCGroupPanel();
            this.ucLevel = new Amin8LevelAfloat();
            this.btnExit = new UserControls.UCButton();
            this.BtnOK = new UserControls.UCButton();
            this.amin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.amin8Label1 = new UserControls.UCLabel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.ucMojodi1 = new UCMojodi();
            this.panel5 = new System.Windows.Forms.Panel();
            this.tLPnlWithLevel = new System.Windows.Forms.TableLayoutPanel();
            this.ckLevel1 = new UserControls.MyCheckBox();
            this.ckLevel2 = new UserControls.MyCheckBox();
            this.ckLevel3 = new UserControls.MyCheckBox();
            this.pnlWithSerialKala2 = new System.Windows.Forms.Panel();
            this.ckSeriall = new UserControls.MyCheckBox();
            this.ckLevel = new UserControls.MyCheckBox();
            this.GPanelType = new UserControls.NewUCGroupPanel();
            this.RBtnPattern = new UserControls.MyRadioButton();
            this.RBtnLastPrice = new UserControls.MyRadioButton();
            this.RBtnMoadleKharid = new UserControls.MyRadioButton();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label3 = new UserControls.UCLabel();
            this.txtMojodiyeAvalDore = new Amin8TextBox();
            this.txtMojodiyePayanDore = new Amin8TextBox();
            this.label5 = new UserControls.UCLabel();
            this.CMBoxYear = new UserControls.MyComboBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // CMBoxYear
            // 
            this.CMBoxYear.Name = "CMBoxYear";
            this.CMBoxYear.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CMBoxYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // amin8Label1
            // 
            this.amin8Label1.Name = "amin8Label1";
            this.amin8Label1.Dock = System.Windows.Forms.DockStyle.Right;
            this.amin8Label1.Text = "سال";
            // 
            // panel2
            // 
            this.panel2.Name = "panel2";
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Controls.Add(this.CMBoxYear);
            this.panel2.Controls.Add(this.amin8Label1);
            // 
            // ucLevel
            // 
            this.ucLevel.Name = "ucLevel";
            this.ucLevel.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // groupBox1
            // 
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Text = "سطح";
            this.groupBox1.Controls.Add(this.ucLevel);
            // 
            // panel3
            // 
            this.panel3.Name = "panel3";
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Controls.Add(this.groupBox1);
            // 
            // label3
            // 
            this.label3.Name = "label3";
            this.label3.Text = "موجودی اول دوره";
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // txtMojodiyeAvalDore
            // 
            this.txtMojodiyeAvalDore.Name = "txtMojodiyeAvalDore";
            this.txtMojodiyeAvalDore.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // label5
            // 
            this.label5.Name = "label5";
            this.label5.Text = "موجودی پایان دوره";
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // txtMojodiyePayanDore
            // 
            this.txtMojodiyePayanDore.Name = "txtMojodiyePayanDore";
            this.txtMojodiyePayanDore.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtMojodiyeAvalDore, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtMojodiyePayanDore, 1, 1);
            // 
            // panel4
            // 
            this.panel4.Name = "panel4";
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Controls.Add(this.tableLayoutPanel1);
            // 
            // ckLevel1
            // 
            this.ckLevel1.Name = "ckLevel1";
            this.ckLevel1.Text = "سطح 1";
            // 
            // ckLevel2
            // 
            this.ckLevel2.Name = "ckLevel2";
            this.ckLevel2.Text = "سطح 2";
            // 
            // ckLevel3
            // 
            this.ckLevel3.Name = "ckLevel3";
            this.ckLevel3.Text = "سطح 3";
            // 
            // ckLevel
            // 
            this.ckLevel.Name = "ckLevel";
            this.ckLevel.Text = "با سطح";
            // 
            // tLPnlWithLevel
            // 
            this.tLPnlWithLevel.Name = "tLPnlWithLevel";
            this.tLPnlWithLevel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tLPnlWithLevel.ColumnCount = 4;
            this.tLPnlWithLevel.RowCount = 1;
            this.tLPnlWithLevel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tLPnlWithLevel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tLPnlWithLevel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tLPnlWithLevel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tLPnlWithLevel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tLPnlWithLevel.Controls.Add(this.ckLevel, 0, 0);
            this.tLPnlWithLevel.Controls.Add(this.ckLevel1, 1, 0);
            this.tLPnlWithLevel.Controls.Add(this.ckLevel2, 2, 0);
            this.tLPnlWithLevel.Controls.Add(this.ckLevel3, 3, 0);
            // 
            // ckSeriall
            // 
            this.ckSeriall.Name = "ckSeriall";
            this.ckSeriall.Text = "با سریال";
            this.ckSeriall.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // pnlWithSerialKala2
            // 
            this.pnlWithSerialKala2.Name = "pnlWithSerialKala2";
            this.pnlWithSerialKala2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlWithSerialKala2.Height = 30;
            this.pnlWithSerialKala2.Controls.Add(this.ckSeriall);
            // 
            // panel5
            // 
            this.panel5.Name = "panel5";
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Controls.Add(this.tLPnlWithLevel);
            this.panel5.Controls.Add(this.pnlWithSerialKala2);
            // 
            // RBtnMoadleKharid
            // 
            this.RBtnMoadleKharid.Name = "RBtnMoadleKharid";
            this.RBtnMoadleKharid.Text = "میانگین خرید";
            this.RBtnMoadleKharid.Checked = true;
            this.RBtnMoadleKharid.Dock = System.Windows.Forms.DockStyle.Right;
            // 
            // RBtnLastPrice
            // 
            this.RBtnLastPrice.Name = "RBtnLastPrice";
            this.RBtnLastPrice.Text = "آخرین قیمت";
            this.RBtnLastPrice.Dock = System.Windows.Forms.DockStyle.Right;
            // 
            // RBtnPattern
            // 
            this.RBtnPattern.Name = "RBtnPattern";
            this.RBtnPattern.Text = "الگو";
            this.RBtnPattern.Dock = System.Windows.Forms.DockStyle.Right;
            // 
            // GPanelType
            // 
            this.GPanelType.Name = "GPanelType";
            this.GPanelType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GPanelType.Text = "نوع قیمت";
            this.GPanelType.Controls.Add(this.RBtnPattern);
            this.GPanelType.Controls.Add(this.RBtnLastPrice);
            this.GPanelType.Controls.Add(this.RBtnMoadleKharid);
            // 
            // ucMojodi1
            // 
            this.ucMojodi1.Name = "ucMojodi1";
            this.ucMojodi1.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // panel6
            // 
            this.panel6.Name = "panel6";
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Controls.Add(this.GPanelType);
            this.panel6.Controls.Add(this.ucMojodi1);
            // 
            // BtnOK
            // 
            this.BtnOK.Name = "BtnOK";
            this.BtnOK.Text = "تایید";
            this.BtnOK.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // btnExit
            // 
            this.btnExit.Name = "btnExit";
            this.btnExit.Text = "خروج";
            this.btnExit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.BtnOK, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnExit, 1, 0);
            // 
            // panel1
            // 
            this.panel1.Name = "panel1";
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Height = 40;
            this.panel1.Controls.Add(this.tableLayoutPanel2);
            // 
            // amin8GroupPanel1
            // 
            this.amin8GroupPanel1.Name = "amin8GroupPanel1";
            this.amin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amin8GroupPanel1.Controls.Add(this.panel6);
            this.amin8GroupPanel1.Controls.Add(this.panel5);
            this.amin8GroupPanel1.Controls.Add(this.panel4);
            this.amin8GroupPanel1.Controls.Add(this.panel3);
            this.amin8GroupPanel1.Controls.Add(this.panel2);
            // 
            // frmSoodVaZiyanMah
            // 
            this.Name = "frmSoodVaZiyanMah";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Controls.Add(this.amin8GroupPanel1);
            this.Controls.Add(this.panel1);
            this.Load += new System.EventHandler(this.frmSoodVaZiyanMah_Load);
            this.ResumeLayout(false);
        }

        public bool KMAMND
        {
            get { return true; }
        }
        public int Year
        {
            // Unboxes the combo's Value member; if Seyris yields no years, SelectedValue is null
            // and this cast throws.
            get { return (int)CMBoxYear.SelectedValue; }
        }
        public decimal MojodiyeAvalDore
        {
            // Strips thousands separators before parsing, so "1,250,000" reads as 1250000; empty
            // or non-numeric text throws FormatException.
            get { return decimal.Parse(txtMojodiyeAvalDore.Text.Replace(",", "")); }
            set { txtMojodiyeAvalDore.Text = Utilities.CommaAdder.AddComma(value).ToString(); }
        }
        public decimal MojodiyePayanDore
        {
            get { return decimal.Parse(txtMojodiyePayanDore.Text.Replace(",", "")); }
            set { txtMojodiyePayanDore.Text = Utilities.CommaAdder.AddComma(value).ToString(); }
        }
        public bool EMADNM
        {
            get { return true; }
        }
        public bool KPF
        {
            get { return true; }
        }
        public bool EPKH
        {
            get { return true; }
        }
        public int mode
        {
            // Returns 3 only for the pattern option; average purchase and last price both give 1.
            get { return (RBtnPattern.Checked ? 3 : 1); }
        }
        public bool WithKala2
        {
            get { return this.ckSeriall.Checked; }
        }
        public bool WithSerial
        {
            get { return this.ckSeriall.Checked; }
        }
        public bool Level1
        {
            get { return this.ckLevel1.Checked; }
        }
        public bool Level2
        {
            get { return this.ckLevel2.Checked; }
        }
        public bool Level3
        {
            get { return this.ckLevel3.Checked; }
        }
        public bool WithGotr
        {
            // WithGotr, WithTull and WithArzz all follow the single ckLevel box.
            get { return this.ckLevel.Checked; }
        }
        public bool WithTull
        {
            get { return this.ckLevel.Checked; }
        }
        public bool WithArzz
        {
            get { return this.ckLevel.Checked; }
        }

        string _TableLevelAfloat;

        public string TableLevelAfloat
        {
            get { return _TableLevelAfloat; }
            set { _TableLevelAfloat = value; }
        }
        string w = "";
        public string TitleLevelAfloat { get { return ucLevel.SelectedTitle; } }
        public string codeLevelAfloat { get { return ucLevel.SelectedCode; } }
        /// <summary>
        /// With a specific level selected, all three VLevelAfloat properties return the same row,
        /// matched on the selected code; with "all", each looks up its own fixed name instead.
        /// Every read runs a new database query.
        /// </summary>
        public ViewLevelAfloat VLevelAfloat1 { get { return ucLevel.SelectedTitle != Resources.AllOfThem ? db.ViewLevelAfloats.FirstOrDefault(a => a.codeLevelAfloat == ucLevel.SelectedCode) : db.ViewLevelAfloats.FirstOrDefault(p => p.name == "سطح1"); } }
        public ViewLevelAfloat VLevelAfloat2 { get { return ucLevel.SelectedTitle != Resources.AllOfThem ? db.ViewLevelAfloats.FirstOrDefault(a => a.codeLevelAfloat == ucLevel.SelectedCode) : db.ViewLevelAfloats.FirstOrDefault(p => p.name == "سطح2"); } }
        public ViewLevelAfloat VLevelAfloat3 { get { return ucLevel.SelectedTitle != Resources.AllOfThem ? db.ViewLevelAfloats.FirstOrDefault(a => a.codeLevelAfloat == ucLevel.SelectedCode) : db.ViewLevelAfloats.FirstOrDefault(p => p.name == "سطح3"); } }

        public frmSoodVaZiyanMah(Utilities.EnSetrr pESetrr, user pCurrentUsers)
            : base(pESetrr, pCurrentUsers)
        {
            InitializeComponent();
            // The "all" entry uses code "0" and goes first, ahead of the real levels, which are
            // added in ascending code order.
            ucLevel.ComboData.Clear();
            ucLevel.ComboData.Add(Resources.AllOfThem, "0");
            foreach (ViewLevelAfloat item in db.ViewLevelAfloats.OrderBy(p => p.code))
            {
                ucLevel.ComboData.Add(item.title, item.code);
            }

            // Years must load before the user filter is built; both depend on db and User, which
            // the base constructor supplies.
            FetchYear();
            // Builds a filter expression text that restricts Kala.ApplyUser to the current user's
            // code.
            w = "{Kala.ApplyUser} =" + User.code.ToString();
        }

        private void FetchYear()
        {
            // Collects each distinct calendar year found in Seyris dates, in ascending order.
            IList<int> dYea = db.Seyris.Select(a => a.tarikh.Value.Year).Distinct().OrderBy(a => a).ToList();

            CMBoxYear.DisplayMember = "Text";
            CMBoxYear.ValueMember = "Value";
            // Binds anonymous Text/Value pairs; "0000" zero-pads the label, so 987 shows as
            // "0987", while Value keeps the int that Year unboxes.
            CMBoxYear.DataSource = dYea.Select(p => new { Text = p.ToString("0000"), Value = p }).ToList();

            // Picks the last, which is the latest year; with no items the index becomes -1 and
            // nothing is selected.
            this.CMBoxYear.SelectedIndex = this.CMBoxYear.Items.Count - 1;
        }

        private void frmSoodVaZiyanMah_Load(object sender, EventArgs e)
        {
            this.userTools1.Title = Resources.ProfitOrLossTitle;
            // Key bindings are registered here, at load, not in the constructor.
            DefineKey();
        }
        void SelectPreviousControl()
        {
            // Moves backwards through tab stops, including nested controls, and wraps from the
            // first control to the last.
            this.SelectNextControl(this.ActiveControl, false, true, true, true);
        }
        void SelectNextControl()
        {
            this.SelectNextControl(this.ActiveControl, true, true, true, true);
        }

        /// <summary>
        /// Checks the opening stock first, then the closing stock. The first failure shows its
        /// message, focuses that box and returns, so the dialog stays open. A passing box has its
        /// old error cleared.
        /// </summary>
        private void BtnOK_Click(object sender, EventArgs e)
        {
            if (CheckIfImportant(txtMojodiyeAvalDore))
            {
                errorProvider1.SetError(txtMojodiyeAvalDore, "");
            }
            else
            {
                errorProvider1.SetError(txtMojodiyeAvalDore, "وارد کردن موجودی اول دوره مجبوری است!");
                txtMojodiyeAvalDore.Focus();
                return;
            }
            if (CheckIfImportant(txtMojodiyePayanDore))
            {
                errorProvider1.SetError(txtMojodiyePayanDore, "");
            }
            else
            {
                errorProvider1.SetError(txtMojodiyePayanDore, "وارد کردن موجودی پایان دوره مجبوری است!");
                txtMojodiyePayanDore.Focus();
                return;
            }
            // When the form is shown modally, setting DialogResult closes it with OK.
            DialogResult = DialogResult.OK;
        }

        void btnExit_Click(object sender, EventArgs e)
        {
            DoExit();
        }
        #region Methods
        void DoExit()
        {
            Close();
        }

        #endregion Methods
        #region KeyBoard
        void DefineKey()
        {
            // Enter and Down both move forward and Up moves back, so Enter advances through the
            // fields instead of submitting; F11 opens ShowKeyBorad.
            this.Keys.Add(System.Windows.Forms.Keys.Enter, SelectNextControl);
            this.Keys.Add(System.Windows.Forms.Keys.Down, SelectNextControl);
            this.Keys.Add(System.Windows.Forms.Keys.Up, SelectPreviousControl);
            this.Keys.Add(System.Windows.Forms.Keys.F11, ShowKeyBorad);
        }
        #endregion KeyBoard
    }


}
