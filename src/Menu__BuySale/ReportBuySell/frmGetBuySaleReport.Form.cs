/*
 * Collects the filters for a buy-and-sell report: a date range, two sets of invoice types, one
 * warehouse, a list of warehouses, a goods group, an account or account group, and three level
 * lists. The caller reads them through public properties after the dialog closes. The constructor
 * builds the controls, applies colours and layout, binds the F4 and F5 hotkeys and loads both
 * warehouse lists, and the Load handler then adds the level control. Each code box resolves its
 * name when it loses focus, either from preloaded lists or through a lookup dialog. OK and F5 end
 * with OK, Cancel and F4 with Cancel, and only the OK button copies the dates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utilities;
using DataBaseControlers;
using clsDataBase;
using DataBaseControlers.Menu_BuySell.ReportBuySale;
using Elsanex.Menu__BuySale;
using Elsanex.Menu__Cost;
using System.Data;
using UserControls;

namespace Elsanex.Menu__BuySale.ReportBuySell
{
    public partial class frmGetBuySaleReport : Amin8Form
    {
        #region "تعاریف"
        #region "کامپوننت ها"

        private System.ComponentModel.IContainer components;

        #endregion

        #region "اشیاء دستکاری اطلاعات"
        Selects objSelects;

        /// <summary>
        /// Set only in btnOK_Click from the from-date box, and null until then. TaTarikh follows
        /// the same rule.
        /// </summary>
        public string AzTarikh { get; private set; }
        public string TaTarikh { get; private set; }
        /// <summary>
        /// Passed to the picker as its current selection and replaced by the picker's result on OK.
        /// Column 0 of each row feeds the label, and column 1 feeds listTitleCode.
        /// </summary>
        public DataTable DtSelected { get; set; }
        public DataTable DtSelected_2 { get; set; }

        /// <summary>
        /// Each selected row's second column is read as its text and converted to int, so
        /// non-numeric text throws. DtSelected must be set, by the caller or by btnChoose_Click,
        /// before this is read.
        /// </summary>
        public List<int> listTitleCode
        {
            get
            {
                var lstSelectedCode =
                    from DataRow w1 in DtSelected.Rows
                    select Convert.ToInt32(w1.ItemArray[1].ToString());
                return lstSelectedCode.ToList<int>();

            }
        }

        /// <summary>
        /// Same rule as listTitleCode, but for the second invoice-type selection, DtSelected_2.
        /// </summary>
        public List<int> listTitleCode_2
        {
            get
            {
                var lstSelectedCode =
                    from DataRow w1 in DtSelected_2.Rows
                    select Convert.ToInt32(w1.ItemArray[1].ToString());
                return lstSelectedCode.ToList<int>();

            }
        }

        /// <summary>
        /// Reads the box directly, so it returns the typed code even when no warehouse in ListAnbar
        /// matched it.
        /// </summary>
        public int CodeAnbar
        { get { return txtCodeAnbar.ValueInt; } }

        /// <summary>
        /// Shows "..." at first and after a code of -1. After an unknown code it keeps the name
        /// shown before.
        /// </summary>
        public string NameAnbar
        { get { return Convert.ToString(labTitleAnbar.Value); } }


        /// <summary>
        /// The setter writes the box without running its Leave handler, so the name label is not
        /// refreshed. NameGorouhKala must be set separately.
        /// </summary>
        public decimal CodeGorouhKala
        {
            get { return txtCodeGorouhKala.ValueDecimal; }
            set { txtCodeGorouhKala.ValueDecimal = value; }
        }

        public string NameGorouhKala
        {
            get { return Convert.ToString(labNameGorouhKala.Value); }
            set { labNameGorouhKala.Value = value; }
        }

        public List<ClsViewStore> ListViewAnbar { get; set; }


        /// <summary>
        /// Searched by both warehouse Leave handlers. The constructor fills it before any handler
        /// can run.
        /// </summary>
        public List<anbar> ListAnbar;
        /// <summary>
        /// Values below 100000 were resolved as account groups and larger ones as accounts, as set
        /// out in txtCodeHesab_Leave.
        /// </summary>
        public decimal CodeHesab
        {
            get { return txtCodeHesab.ValueDecimal; }
        }

        public string NameHesab
        {
            get { return Convert.ToString(laNameHesab.Value); }
        }

        /// <summary>
        /// Reads ucLevel as well, so it also needs the Load handler to have run first.
        /// </summary>
        public string TitleExpLevelAfloat
        {
            get { return ucLevel.TitleExpLevelAfloat; }
        }

        /// <summary>
        /// These level properties read ucLevel, which is only created in the Load handler, so they
        /// can be used only after the form has loaded.
        /// </summary>
        public List<long> ListIDLevel1
        {
            get { return ucLevel.LevelAfloat1.LevelIDList; }
        }
        public List<long> ListIDLevel2
        {
            get { return ucLevel.LevelAfloat2.LevelIDList; }
        }
        public List<long> ListIDLevel3
        {
            get { return ucLevel.LevelAfloat3.LevelIDList; }
        }


        public ViewLevelAfloat VLevelAfloat1
        {
            get { return ucLevel.VLevelAfloat1; }
        }
        public ViewLevelAfloat VLevelAfloat2
        {
            get { return ucLevel.VLevelAfloat2; }
        }
        public ViewLevelAfloat VLevelAfloat3
        {
            get { return ucLevel.VLevelAfloat3; }
        }

        #endregion

        #region "اشیاء اصلی در صفحه"


        /// <summary>
        /// Holds the OK and Cancel buttons. EvaluateForm hides it when none of them is enabled.
        /// </summary>
        private Panel paBtn;
        private UCButton btnExit;
        private UCButton btnOK;

        private NewUCGroupPanel gpMain;
        private Panel paAll;
        /// <summary>
        /// Hidden at design time, yet btnOK_Click still reads its two date boxes.
        /// </summary>
        private Panel paDate;
        public UCLabel laAzTarikh;
        internal Amin8TextBox txtTaTarikh;
        internal Amin8TextBox txtAzTarikh;
        public UCLabel laTaTarikh;
        private Panel paFactorType_2;
        private UCLabel labNoeAmaliat_2;
        private UCButton btnChoose_2;
        private UCLabel laNoeAmaliat_2;
        private Panel paFactorType;
        private UCLabel labNoeAmaliat;
        private UCButton btnChoose;
        private UCLabel laNoeAmaliat;
        private UCTableLayoutPanel tLPanelLevelAfloat;
        private Panel paAnbar;
        public UCLabel laCodeAnbar;
        internal Amin8TextBox txtCodeAnbar;
        public UCLabel labTitleAnbar;
        private Panel paListAnbar;
        public UCLabel ucLabel1;
        internal Amin8TextBox txtListCodeAnbar;
        public UCLabel labListTitleAnbar;
        private Panel paCodeGorouhKala;
        internal UCLabel labNameGorouhKala;
        internal Amin8TextBox txtCodeGorouhKala;
        internal UCLabel laCodeGorouhKala;
        private Panel paHesab;
        internal UCLabel laNameHesab;
        internal Amin8TextBox txtCodeHesab;
        internal UCLabel laCodeHesab;
        /// <summary>
        /// Null until frmGetBuySaleReport_Load creates it.
        /// </summary>
        private Amin8LevelAfloat ucLevel;


        #endregion
        #endregion
        #region "پروسدور و توابع عمومی"
        #region "پروسدور Dispose"

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region "متدهای  InitializeComponent"
        /// <summary>
        /// Panels docked Top inside paAll appear in the reverse of the order they are added.
        /// paDate, added last, sits at the top, and tLPanelLevelAfloat, added first, sits at the
        /// bottom. To move a row, change where its Add call appears.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.paBtn = new System.Windows.Forms.Panel();
            this.btnExit = new UserControls.UCButton();
            this.btnOK = new UserControls.UCButton();
            this.gpMain = new UserControls.NewUCGroupPanel();
            this.paAll = new System.Windows.Forms.Panel();
            this.paHesab = new System.Windows.Forms.Panel();
            this.laNameHesab = new UserControls.UCLabel();
            this.txtCodeHesab = new Amin8TextBox();
            this.laCodeHesab = new UserControls.UCLabel();
            this.paCodeGorouhKala = new System.Windows.Forms.Panel();
            this.labNameGorouhKala = new UserControls.UCLabel();
            this.txtCodeGorouhKala = new Amin8TextBox();
            this.laCodeGorouhKala = new UserControls.UCLabel();
            this.paAnbar = new System.Windows.Forms.Panel();
            this.laCodeAnbar = new UserControls.UCLabel();
            this.txtCodeAnbar = new Amin8TextBox();
            this.labTitleAnbar = new UserControls.UCLabel();
            this.paListAnbar = new System.Windows.Forms.Panel();
            this.ucLabel1 = new UserControls.UCLabel();
            this.txtListCodeAnbar = new Amin8TextBox();
            this.labListTitleAnbar = new UserControls.UCLabel();
            this.paFactorType_2 = new System.Windows.Forms.Panel();
            this.labNoeAmaliat_2 = new UserControls.UCLabel();
            this.btnChoose_2 = new UserControls.UCButton();
            this.laNoeAmaliat_2 = new UserControls.UCLabel();
            this.paFactorType = new System.Windows.Forms.Panel();
            this.labNoeAmaliat = new UserControls.UCLabel();
            this.btnChoose = new UserControls.UCButton();
            this.laNoeAmaliat = new UserControls.UCLabel();
            this.paDate = new System.Windows.Forms.Panel();
            this.laAzTarikh = new UserControls.UCLabel();
            this.txtTaTarikh = new Amin8TextBox();
            this.txtAzTarikh = new Amin8TextBox();
            this.laTaTarikh = new UserControls.UCLabel();
            this.tLPanelLevelAfloat = new UserControls.UCTableLayoutPanel();
            this.SuspendLayout();

            this.paBtn.Controls.Add(this.btnExit);
            this.paBtn.Controls.Add(this.btnOK);
            this.paBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.paBtn.Location = new System.Drawing.Point(6, 47);
            this.paBtn.Name = "paBtn";
            this.paBtn.Size = new System.Drawing.Size(456, 28);
            this.paBtn.TabIndex = 1;

            this.btnExit.BackColor = System.Drawing.SystemColors.Control;
            this.btnExit.BackgroundColor = System.Drawing.SystemColors.Control;
            this.btnExit.BackgroundGradientMode = DevComponents.DotNetBar.Rendering.eGradientDirection.Vertical;
            this.btnExit.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnExit.ExlBackColorDisabled = System.Drawing.SystemColors.GrayText;
            this.btnExit.ExlBackColorEnabled = System.Drawing.SystemColors.ActiveCaption;
            this.btnExit.ExlBackColorOver = System.Drawing.SystemColors.ActiveCaption;
            this.btnExit.ExlBackColorOverChecked = System.Drawing.SystemColors.ActiveCaption;
            this.btnExit.ForColorChecked = System.Drawing.Color.White;
            this.btnExit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnExit.ForeColorDisabled = System.Drawing.SystemColors.ControlDark;
            this.btnExit.ForeColorOver = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnExit.ForeColorOverChecked = System.Drawing.Color.White;
            this.btnExit.Id = 0;
            this.btnExit.Image = null;
            this.btnExit.Location = new System.Drawing.Point(91, 0);
            this.btnExit.MouseOverTextForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.btnExit.MouseOverTextForeColor2 = System.Drawing.SystemColors.Highlight;
            this.btnExit.Name = "btnExit";
            this.btnExit.NeedConfirmExit = false;
            this.btnExit.Size = new System.Drawing.Size(91, 28);
            this.btnExit.SymbolColorOver = System.Drawing.Color.White;
            this.btnExit.TabIndex = 1;
            this.btnExit.Text = "انصراف";
            this.btnExit.Title = "<b>مرحله قبل</b>";
            this.btnExit.TitleColor = System.Drawing.SystemColors.ControlText;
            this.btnExit.TitleColorOver = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnExit.messageExit = null;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);

            this.btnOK.BackColor = System.Drawing.SystemColors.Control;
            this.btnOK.BackgroundColor = System.Drawing.SystemColors.Control;
            this.btnOK.BackgroundGradientMode = DevComponents.DotNetBar.Rendering.eGradientDirection.Vertical;
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnOK.ExlBackColorDisabled = System.Drawing.SystemColors.GrayText;
            this.btnOK.ExlBackColorEnabled = System.Drawing.SystemColors.InactiveCaption;
            this.btnOK.ExlBackColorOver = System.Drawing.SystemColors.ActiveCaption;
            this.btnOK.ExlBackColorOverChecked = System.Drawing.SystemColors.ActiveCaption;
            this.btnOK.ForColorChecked = System.Drawing.Color.White;
            this.btnOK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnOK.ForeColorDisabled = System.Drawing.SystemColors.ControlDark;
            this.btnOK.ForeColorOver = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnOK.ForeColorOverChecked = System.Drawing.Color.White;
            this.btnOK.Id = 0;
            this.btnOK.Image = null;
            this.btnOK.Location = new System.Drawing.Point(0, 0);
            this.btnOK.MouseOverTextForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.btnOK.MouseOverTextForeColor2 = System.Drawing.SystemColors.Highlight;
            this.btnOK.Name = "btnOK";
            this.btnOK.NeedConfirmExit = false;
            this.btnOK.Size = new System.Drawing.Size(91, 28);
            this.btnOK.SymbolColorOver = System.Drawing.Color.White;
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "تایید";
            this.btnOK.Title = "<b>مرحله بعد</b>";
            this.btnOK.TitleColor = System.Drawing.SystemColors.ControlText;
            this.btnOK.TitleColorOver = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnOK.messageExit = null;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);

            this.gpMain.BorderColor = System.Drawing.SystemColors.ActiveCaption;
            this.gpMain.ColorBackground = System.Drawing.SystemColors.Control;
            this.gpMain.Controls.Add(this.paAll);
            this.gpMain.Controls.Add(this.paBtn);
            this.gpMain.Dock = System.Windows.Forms.DockStyle.Fill;

            this.gpMain.ForColor = System.Drawing.SystemColors.ControlText;
            this.gpMain.ForeColor = System.Drawing.Color.Black;
            this.gpMain.Location = new System.Drawing.Point(0, 0);
            this.gpMain.Name = "gpMain";
            this.gpMain.Padding = new System.Windows.Forms.Padding(6, 19, 6, 6);
            this.gpMain.ShowTopShape = false;
            this.gpMain.Size = new System.Drawing.Size(468, 81);
            this.gpMain.TabIndex = 0;
            this.gpMain.Text = "اطلاعات";

            this.paAll.Controls.Add(this.tLPanelLevelAfloat);
            this.paAll.Controls.Add(this.paHesab);
            this.paAll.Controls.Add(this.paCodeGorouhKala);
            this.paAll.Controls.Add(this.paAnbar);
            this.paAll.Controls.Add(this.paListAnbar);
            this.paAll.Controls.Add(this.paFactorType_2);
            this.paAll.Controls.Add(this.paFactorType);
            this.paAll.Controls.Add(this.paDate);
            this.paAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.paAll.Location = new System.Drawing.Point(6, 19);
            this.paAll.Name = "paAll";
            this.paAll.Size = new System.Drawing.Size(456, 56);
            this.paAll.TabIndex = 2;

            this.paHesab.Controls.Add(this.laNameHesab);
            this.paHesab.Controls.Add(this.txtCodeHesab);
            this.paHesab.Controls.Add(this.laCodeHesab);
            this.paHesab.Dock = System.Windows.Forms.DockStyle.Top;
            this.paHesab.Location = new System.Drawing.Point(0, 270);
            this.paHesab.Name = "paHesab";
            this.paHesab.Padding = new System.Windows.Forms.Padding(2);
            this.paHesab.Size = new System.Drawing.Size(456, 30);
            this.paHesab.TabIndex = 6;

            this.laNameHesab.AutoSize = true;
            this.laNameHesab.BackColor = System.Drawing.SystemColors.Control;
            this.laNameHesab.Dock = System.Windows.Forms.DockStyle.Right;
            this.laNameHesab.Enabled = false;
            this.laNameHesab.LocName = null;
            this.laNameHesab.Location = new System.Drawing.Point(350, 2);
            this.laNameHesab.Name = "laNameHesab";
            this.laNameHesab.Padding = new System.Windows.Forms.Padding(2);
            this.laNameHesab.Size = new System.Drawing.Size(102, 22);
            this.laNameHesab.TabIndex = 2;
            this.laNameHesab.Value = "...";

            this.txtCodeHesab.BackColor = System.Drawing.Color.White;
            this.txtCodeHesab.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtCodeHesab.EnterBackgroundColor = System.Drawing.Color.Azure;
            this.txtCodeHesab.ExitBackgroundColor = System.Drawing.Color.White;
            this.txtCodeHesab.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtCodeHesab.Increment = null;
            this.txtCodeHesab.Location = new System.Drawing.Point(250, 2);
            this.txtCodeHesab.Name = "txtCodeHesab";
            this.txtCodeHesab.Padding = new System.Windows.Forms.Padding(2);
            this.txtCodeHesab.Size = new System.Drawing.Size(100, 25);
            this.txtCodeHesab.TabIndex = 1;
            this.txtCodeHesab.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCodeHesab.txtID = 0;
            this.txtCodeHesab.txtLength = 0;
            this.txtCodeHesab.txtMandatory = false;
            this.txtCodeHesab.txtMaxLength = 32767;
            this.txtCodeHesab.txtMinLength = 0;
            this.txtCodeHesab.txtReadOnly = false;
            this.txtCodeHesab.txtTextMode = clsDataBase.TextMode.ALL;
            this.txtCodeHesab.Leave += new System.EventHandler(this.txtCodeHesab_Leave);

            this.laCodeHesab.AutoSize = true;
            this.laCodeHesab.BackColor = System.Drawing.SystemColors.Control;
            this.laCodeHesab.Dock = System.Windows.Forms.DockStyle.Right;
            this.laCodeHesab.LocName = null;
            this.laCodeHesab.Location = new System.Drawing.Point(352, 2);
            this.laCodeHesab.Name = "laCodeHesab";
            this.laCodeHesab.Padding = new System.Windows.Forms.Padding(2);
            this.laCodeHesab.Size = new System.Drawing.Size(100, 22);
            this.laCodeHesab.TabIndex = 0;
            this.laCodeHesab.Tag = "cf_anbar.code";
            this.laCodeHesab.Value = "کد حساب یا گروه حساب : ";

            this.paCodeGorouhKala.Controls.Add(this.labNameGorouhKala);
            this.paCodeGorouhKala.Controls.Add(this.txtCodeGorouhKala);
            this.paCodeGorouhKala.Controls.Add(this.laCodeGorouhKala);
            this.paCodeGorouhKala.Dock = System.Windows.Forms.DockStyle.Top;
            this.paCodeGorouhKala.Location = new System.Drawing.Point(0, 240);
            this.paCodeGorouhKala.Name = "paCodeGorouhKala";
            this.paCodeGorouhKala.Padding = new System.Windows.Forms.Padding(2);
            this.paCodeGorouhKala.Size = new System.Drawing.Size(456, 30);
            this.paCodeGorouhKala.TabIndex = 7;

            this.labNameGorouhKala.AutoSize = true;
            this.labNameGorouhKala.BackColor = System.Drawing.SystemColors.Control;
            this.labNameGorouhKala.Dock = System.Windows.Forms.DockStyle.Right;
            this.labNameGorouhKala.Enabled = false;
            this.labNameGorouhKala.LocName = null;
            this.labNameGorouhKala.Location = new System.Drawing.Point(350, 2);
            this.labNameGorouhKala.Name = "labNameGorouhKala";
            this.labNameGorouhKala.Padding = new System.Windows.Forms.Padding(2);
            this.labNameGorouhKala.Size = new System.Drawing.Size(102, 22);
            this.labNameGorouhKala.TabIndex = 2;
            this.labNameGorouhKala.Value = "...";

            this.txtCodeGorouhKala.BackColor = System.Drawing.Color.White;
            this.txtCodeGorouhKala.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtCodeGorouhKala.EnterBackgroundColor = System.Drawing.Color.Azure;
            this.txtCodeGorouhKala.ExitBackgroundColor = System.Drawing.Color.White;
            this.txtCodeGorouhKala.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtCodeGorouhKala.Increment = null;
            this.txtCodeGorouhKala.Location = new System.Drawing.Point(250, 2);
            this.txtCodeGorouhKala.Name = "txtCodeGorouhKala";
            this.txtCodeGorouhKala.Padding = new System.Windows.Forms.Padding(2);
            this.txtCodeGorouhKala.Size = new System.Drawing.Size(100, 25);
            this.txtCodeGorouhKala.TabIndex = 1;
            this.txtCodeGorouhKala.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCodeGorouhKala.txtID = 0;
            this.txtCodeGorouhKala.txtLength = 0;
            this.txtCodeGorouhKala.txtMandatory = false;
            this.txtCodeGorouhKala.txtMaxLength = 32767;
            this.txtCodeGorouhKala.txtMinLength = 0;
            this.txtCodeGorouhKala.txtReadOnly = false;
            this.txtCodeGorouhKala.txtTextMode = clsDataBase.TextMode.ALL;
            this.txtCodeGorouhKala.Leave += new System.EventHandler(this.txtCodeGorouhKala_Leave);

            this.laCodeGorouhKala.AutoSize = true;
            this.laCodeGorouhKala.BackColor = System.Drawing.SystemColors.Control;
            this.laCodeGorouhKala.Dock = System.Windows.Forms.DockStyle.Right;
            this.laCodeGorouhKala.LocName = null;
            this.laCodeGorouhKala.Location = new System.Drawing.Point(352, 2);
            this.laCodeGorouhKala.Name = "laCodeGorouhKala";
            this.laCodeGorouhKala.Padding = new System.Windows.Forms.Padding(2);
            this.laCodeGorouhKala.Size = new System.Drawing.Size(100, 22);
            this.laCodeGorouhKala.TabIndex = 0;
            this.laCodeGorouhKala.Tag = "cf_anbar.code";
            this.laCodeGorouhKala.Value = "کد گروه کالا : ";

            this.paAnbar.Controls.Add(this.laCodeAnbar);
            this.paAnbar.Controls.Add(this.txtCodeAnbar);
            this.paAnbar.Controls.Add(this.labTitleAnbar);
            this.paAnbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.paAnbar.Location = new System.Drawing.Point(0, 210);
            this.paAnbar.Name = "paAnbar";
            this.paAnbar.Padding = new System.Windows.Forms.Padding(2);
            this.paAnbar.Size = new System.Drawing.Size(456, 30);
            this.paAnbar.TabIndex = 4;

            this.laCodeAnbar.AutoSize = true;
            this.laCodeAnbar.BackColor = System.Drawing.SystemColors.Control;
            this.laCodeAnbar.Dock = System.Windows.Forms.DockStyle.Right;
            this.laCodeAnbar.LocName = null;
            this.laCodeAnbar.Location = new System.Drawing.Point(364, 2);
            this.laCodeAnbar.Name = "laCodeAnbar";
            this.laCodeAnbar.Padding = new System.Windows.Forms.Padding(2);
            this.laCodeAnbar.Size = new System.Drawing.Size(88, 22);
            this.laCodeAnbar.TabIndex = 0;
            this.laCodeAnbar.Tag = "cf_anbar.code";
            this.laCodeAnbar.Value = "کد انبار : ";

            this.txtCodeAnbar.BackColor = System.Drawing.Color.White;
            this.txtCodeAnbar.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtCodeAnbar.EnterBackgroundColor = System.Drawing.Color.Azure;
            this.txtCodeAnbar.ExitBackgroundColor = System.Drawing.Color.White;
            this.txtCodeAnbar.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtCodeAnbar.Increment = null;
            this.txtCodeAnbar.Location = new System.Drawing.Point(274, 2);
            this.txtCodeAnbar.Name = "txtCodeAnbar";
            this.txtCodeAnbar.Padding = new System.Windows.Forms.Padding(2);
            this.txtCodeAnbar.Size = new System.Drawing.Size(90, 25);
            this.txtCodeAnbar.TabIndex = 1;
            this.txtCodeAnbar.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtCodeAnbar.txtID = 0;
            this.txtCodeAnbar.txtLength = 0;
            this.txtCodeAnbar.txtMandatory = false;
            this.txtCodeAnbar.txtMaxLength = 32767;
            this.txtCodeAnbar.txtMinLength = 0;
            this.txtCodeAnbar.txtReadOnly = false;
            this.txtCodeAnbar.txtTextMode = clsDataBase.TextMode.ALL;
            this.txtCodeAnbar.Leave += new System.EventHandler(this.txtCodeAnbar_Leave);

            this.labTitleAnbar.AutoSize = true;
            this.labTitleAnbar.BackColor = System.Drawing.SystemColors.Control;
            this.labTitleAnbar.Dock = System.Windows.Forms.DockStyle.Right;
            this.labTitleAnbar.Enabled = false;
            this.labTitleAnbar.LocName = null;
            this.labTitleAnbar.Location = new System.Drawing.Point(364, 2);
            this.labTitleAnbar.Name = "labTitleAnbar";
            this.labTitleAnbar.Padding = new System.Windows.Forms.Padding(2);
            this.labTitleAnbar.Size = new System.Drawing.Size(88, 22);
            this.labTitleAnbar.TabIndex = 2;
            this.labTitleAnbar.Value = "...";

            this.paListAnbar.Controls.Add(this.ucLabel1);
            this.paListAnbar.Controls.Add(this.txtListCodeAnbar);
            this.paListAnbar.Controls.Add(this.labListTitleAnbar);
            this.paListAnbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.paListAnbar.Location = new System.Drawing.Point(0, 180);
            this.paListAnbar.Name = "paListAnbar";
            this.paListAnbar.Padding = new System.Windows.Forms.Padding(2);
            this.paListAnbar.Size = new System.Drawing.Size(456, 30);
            this.paListAnbar.TabIndex = 5;

            this.ucLabel1.AutoSize = true;
            this.ucLabel1.BackColor = System.Drawing.SystemColors.Control;
            this.ucLabel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucLabel1.LocName = null;
            this.ucLabel1.Location = new System.Drawing.Point(364, 2);
            this.ucLabel1.Name = "ucLabel1";
            this.ucLabel1.Padding = new System.Windows.Forms.Padding(2);
            this.ucLabel1.Size = new System.Drawing.Size(88, 22);
            this.ucLabel1.TabIndex = 0;
            this.ucLabel1.Tag = "cf_anbar.code";
            this.ucLabel1.Value = "فهرست انبار : ";

            this.txtListCodeAnbar.BackColor = System.Drawing.Color.White;
            this.txtListCodeAnbar.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtListCodeAnbar.EnterBackgroundColor = System.Drawing.Color.Azure;
            this.txtListCodeAnbar.ExitBackgroundColor = System.Drawing.Color.White;
            this.txtListCodeAnbar.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtListCodeAnbar.Increment = null;
            this.txtListCodeAnbar.Location = new System.Drawing.Point(274, 2);
            this.txtListCodeAnbar.Name = "txtListCodeAnbar";
            this.txtListCodeAnbar.Padding = new System.Windows.Forms.Padding(2);
            this.txtListCodeAnbar.Size = new System.Drawing.Size(90, 25);
            this.txtListCodeAnbar.TabIndex = 1;
            this.txtListCodeAnbar.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtListCodeAnbar.txtID = 0;
            this.txtListCodeAnbar.txtLength = 0;
            this.txtListCodeAnbar.txtMandatory = false;
            this.txtListCodeAnbar.txtMaxLength = 32767;
            this.txtListCodeAnbar.txtMinLength = 0;
            this.txtListCodeAnbar.txtReadOnly = false;
            this.txtListCodeAnbar.txtTextMode = clsDataBase.TextMode.ALL;
            this.txtListCodeAnbar.Leave += new System.EventHandler(this.txtListCodeAnbar_Leave);

            this.labListTitleAnbar.AutoSize = true;
            this.labListTitleAnbar.BackColor = System.Drawing.SystemColors.Control;
            this.labListTitleAnbar.Dock = System.Windows.Forms.DockStyle.Right;
            this.labListTitleAnbar.Enabled = false;
            this.labListTitleAnbar.LocName = null;
            this.labListTitleAnbar.Location = new System.Drawing.Point(364, 2);
            this.labListTitleAnbar.Name = "labListTitleAnbar";
            this.labListTitleAnbar.Padding = new System.Windows.Forms.Padding(2);
            this.labListTitleAnbar.Size = new System.Drawing.Size(88, 22);
            this.labListTitleAnbar.TabIndex = 2;
            this.labListTitleAnbar.Value = "...";

            this.paFactorType_2.Controls.Add(this.labNoeAmaliat_2);
            this.paFactorType_2.Controls.Add(this.btnChoose_2);
            this.paFactorType_2.Controls.Add(this.laNoeAmaliat_2);
            this.paFactorType_2.Dock = System.Windows.Forms.DockStyle.Top;
            this.paFactorType_2.Location = new System.Drawing.Point(0, 150);
            this.paFactorType_2.Name = "paFactorType_2";
            this.paFactorType_2.Padding = new System.Windows.Forms.Padding(2);
            this.paFactorType_2.Size = new System.Drawing.Size(456, 30);
            this.paFactorType_2.TabIndex = 3;

            this.labNoeAmaliat_2.AutoSize = true;
            this.labNoeAmaliat_2.Dock = System.Windows.Forms.DockStyle.Right;
            this.labNoeAmaliat_2.Location = new System.Drawing.Point(226, 2);
            this.labNoeAmaliat_2.Name = "labNoeAmaliat_2";
            this.labNoeAmaliat_2.Padding = new System.Windows.Forms.Padding(2);
            this.labNoeAmaliat_2.Size = new System.Drawing.Size(126, 22);
            this.labNoeAmaliat_2.TabIndex = 1;
            this.labNoeAmaliat_2.Value = "...";

            this.btnChoose_2.BackColor = System.Drawing.SystemColors.Control;
            this.btnChoose_2.BackgroundColor = System.Drawing.SystemColors.Control;
            this.btnChoose_2.BackgroundGradientMode = DevComponents.DotNetBar.Rendering.eGradientDirection.Vertical;
            this.btnChoose_2.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnChoose_2.ExlBackColorDisabled = System.Drawing.SystemColors.GrayText;
            this.btnChoose_2.ExlBackColorEnabled = System.Drawing.SystemColors.ActiveCaption;
            this.btnChoose_2.ExlBackColorOver = System.Drawing.SystemColors.ActiveCaption;
            this.btnChoose_2.ExlBackColorOverChecked = System.Drawing.SystemColors.ActiveCaption;
            this.btnChoose_2.ForColorChecked = System.Drawing.Color.White;
            this.btnChoose_2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnChoose_2.ForeColorDisabled = System.Drawing.SystemColors.ControlDark;
            this.btnChoose_2.ForeColorOver = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnChoose_2.ForeColorOverChecked = System.Drawing.Color.White;
            this.btnChoose_2.Id = 0;
            this.btnChoose_2.Image = null;
            this.btnChoose_2.Location = new System.Drawing.Point(2, 2);
            this.btnChoose_2.MouseOverTextForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.btnChoose_2.MouseOverTextForeColor2 = System.Drawing.SystemColors.Highlight;
            this.btnChoose_2.Name = "btnChoose_2";
            this.btnChoose_2.NeedConfirmExit = false;
            this.btnChoose_2.Size = new System.Drawing.Size(28, 25);
            this.btnChoose_2.SymbolColorOver = System.Drawing.Color.White;
            this.btnChoose_2.TabIndex = 0;
            this.btnChoose_2.Text = "...";
            this.btnChoose_2.Title = null;
            this.btnChoose_2.TitleColor = System.Drawing.SystemColors.ControlText;
            this.btnChoose_2.TitleColorOver = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnChoose_2.messageExit = null;
            this.btnChoose_2.Click += new System.EventHandler(this.btnChoose_2_Click);

            this.laNoeAmaliat_2.AutoSize = true;
            this.laNoeAmaliat_2.BackColor = System.Drawing.SystemColors.Control;
            this.laNoeAmaliat_2.Dock = System.Windows.Forms.DockStyle.Right;
            this.laNoeAmaliat_2.LocName = null;
            this.laNoeAmaliat_2.Location = new System.Drawing.Point(352, 2);
            this.laNoeAmaliat_2.Name = "laNoeAmaliat_2";
            this.laNoeAmaliat_2.Padding = new System.Windows.Forms.Padding(2);
            this.laNoeAmaliat_2.Size = new System.Drawing.Size(100, 22);
            this.laNoeAmaliat_2.TabIndex = 0;
            this.laNoeAmaliat_2.Value = "نوع فاکتور دوم : ";

            this.paFactorType.Controls.Add(this.labNoeAmaliat);
            this.paFactorType.Controls.Add(this.btnChoose);
            this.paFactorType.Controls.Add(this.laNoeAmaliat);
            this.paFactorType.Dock = System.Windows.Forms.DockStyle.Top;
            this.paFactorType.Location = new System.Drawing.Point(0, 120);
            this.paFactorType.Name = "paFactorType";
            this.paFactorType.Padding = new System.Windows.Forms.Padding(2);
            this.paFactorType.Size = new System.Drawing.Size(456, 30);
            this.paFactorType.TabIndex = 2;

            this.labNoeAmaliat.AutoSize = true;
            this.labNoeAmaliat.Dock = System.Windows.Forms.DockStyle.Right;
            this.labNoeAmaliat.Location = new System.Drawing.Point(226, 2);
            this.labNoeAmaliat.Name = "labNoeAmaliat";
            this.labNoeAmaliat.Padding = new System.Windows.Forms.Padding(2);
            this.labNoeAmaliat.Size = new System.Drawing.Size(126, 22);
            this.labNoeAmaliat.TabIndex = 1;
            this.labNoeAmaliat.Value = "...";

            this.btnChoose.BackColor = System.Drawing.SystemColors.Control;
            this.btnChoose.BackgroundColor = System.Drawing.SystemColors.Control;
            this.btnChoose.BackgroundGradientMode = DevComponents.DotNetBar.Rendering.eGradientDirection.Vertical;
            this.btnChoose.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnChoose.ExlBackColorDisabled = System.Drawing.SystemColors.GrayText;
            this.btnChoose.ExlBackColorEnabled = System.Drawing.SystemColors.ActiveCaption;
            this.btnChoose.ExlBackColorOver = System.Drawing.SystemColors.ActiveCaption;
            this.btnChoose.ExlBackColorOverChecked = System.Drawing.SystemColors.ActiveCaption;
            this.btnChoose.ForColorChecked = System.Drawing.Color.White;
            this.btnChoose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnChoose.ForeColorDisabled = System.Drawing.SystemColors.ControlDark;
            this.btnChoose.ForeColorOver = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnChoose.ForeColorOverChecked = System.Drawing.Color.White;
            this.btnChoose.Id = 0;
            this.btnChoose.Image = null;
            this.btnChoose.Location = new System.Drawing.Point(2, 2);
            this.btnChoose.MouseOverTextForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.btnChoose.MouseOverTextForeColor2 = System.Drawing.SystemColors.Highlight;
            this.btnChoose.Name = "btnChoose";
            this.btnChoose.NeedConfirmExit = false;
            this.btnChoose.Size = new System.Drawing.Size(28, 25);
            this.btnChoose.SymbolColorOver = System.Drawing.Color.White;
            this.btnChoose.TabIndex = 0;
            this.btnChoose.Text = "...";
            this.btnChoose.Title = null;
            this.btnChoose.TitleColor = System.Drawing.SystemColors.ControlText;
            this.btnChoose.TitleColorOver = System.Drawing.SystemColors.ActiveCaptionText;
            this.btnChoose.messageExit = null;
            this.btnChoose.Click += new System.EventHandler(this.btnChoose_Click);

            this.laNoeAmaliat.AutoSize = true;
            this.laNoeAmaliat.BackColor = System.Drawing.SystemColors.Control;
            this.laNoeAmaliat.Dock = System.Windows.Forms.DockStyle.Right;
            this.laNoeAmaliat.LocName = null;
            this.laNoeAmaliat.Location = new System.Drawing.Point(346, 2);
            this.laNoeAmaliat.Name = "laNoeAmaliat";
            this.laNoeAmaliat.Padding = new System.Windows.Forms.Padding(2);
            this.laNoeAmaliat.Size = new System.Drawing.Size(106, 22);
            this.laNoeAmaliat.TabIndex = 0;
            this.laNoeAmaliat.Value = "نوع فاکتور : ";

            this.paDate.Controls.Add(this.laAzTarikh);
            this.paDate.Controls.Add(this.txtTaTarikh);
            this.paDate.Controls.Add(this.txtAzTarikh);
            this.paDate.Controls.Add(this.laTaTarikh);
            this.paDate.Dock = System.Windows.Forms.DockStyle.Top;
            this.paDate.Location = new System.Drawing.Point(0, 0);
            this.paDate.Name = "paDate";
            this.paDate.Padding = new System.Windows.Forms.Padding(2);
            this.paDate.Size = new System.Drawing.Size(456, 120);
            this.paDate.TabIndex = 1;
            this.paDate.Visible = false;

            this.laAzTarikh.AutoSize = true;
            this.laAzTarikh.Dock = System.Windows.Forms.DockStyle.Right;
            this.laAzTarikh.Location = new System.Drawing.Point(340, 2);
            this.laAzTarikh.Name = "laAzTarikh";
            this.laAzTarikh.Padding = new System.Windows.Forms.Padding(2);
            this.laAzTarikh.Size = new System.Drawing.Size(112, 22);
            this.laAzTarikh.TabIndex = 0;
            this.laAzTarikh.Value = "از تاریخ : ";

            this.txtTaTarikh.BackColor = System.Drawing.Color.White;
            this.txtTaTarikh.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtTaTarikh.EnterBackgroundColor = System.Drawing.Color.Azure;
            this.txtTaTarikh.ExitBackgroundColor = System.Drawing.Color.White;
            this.txtTaTarikh.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtTaTarikh.Increment = null;
            this.txtTaTarikh.Location = new System.Drawing.Point(202, 30);
            this.txtTaTarikh.Name = "txtTaTarikh";
            this.txtTaTarikh.Padding = new System.Windows.Forms.Padding(2);
            this.txtTaTarikh.Size = new System.Drawing.Size(138, 25);
            this.txtTaTarikh.TabIndex = 3;
            this.txtTaTarikh.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtTaTarikh.txtID = 0;
            this.txtTaTarikh.txtLength = 0;
            this.txtTaTarikh.txtMandatory = false;
            this.txtTaTarikh.txtMaxLength = 32767;
            this.txtTaTarikh.txtMinLength = 0;
            this.txtTaTarikh.txtReadOnly = false;
            this.txtTaTarikh.txtTextMode = clsDataBase.TextMode.Farsi;

            this.txtAzTarikh.BackColor = System.Drawing.Color.White;
            this.txtAzTarikh.Dock = System.Windows.Forms.DockStyle.Right;
            this.txtAzTarikh.EnterBackgroundColor = System.Drawing.Color.Azure;
            this.txtAzTarikh.ExitBackgroundColor = System.Drawing.Color.White;
            this.txtAzTarikh.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtAzTarikh.Increment = null;
            this.txtAzTarikh.Location = new System.Drawing.Point(202, 2);
            this.txtAzTarikh.Name = "txtAzTarikh";
            this.txtAzTarikh.Padding = new System.Windows.Forms.Padding(2);
            this.txtAzTarikh.Size = new System.Drawing.Size(138, 25);
            this.txtAzTarikh.TabIndex = 1;
            this.txtAzTarikh.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtAzTarikh.txtID = 0;
            this.txtAzTarikh.txtLength = 0;
            this.txtAzTarikh.txtMandatory = false;
            this.txtAzTarikh.txtMaxLength = 32767;
            this.txtAzTarikh.txtMinLength = 0;
            this.txtAzTarikh.txtReadOnly = false;
            this.txtAzTarikh.txtTextMode = clsDataBase.TextMode.Farsi;

            this.laTaTarikh.AutoSize = true;
            this.laTaTarikh.Dock = System.Windows.Forms.DockStyle.Right;
            this.laTaTarikh.Location = new System.Drawing.Point(340, 30);
            this.laTaTarikh.Name = "laTaTarikh";
            this.laTaTarikh.Padding = new System.Windows.Forms.Padding(2);
            this.laTaTarikh.Size = new System.Drawing.Size(112, 22);
            this.laTaTarikh.TabIndex = 2;
            this.laTaTarikh.Value = "تا تاریخ : ";

            this.tLPanelLevelAfloat.AutoSize = true;
            this.tLPanelLevelAfloat.ColumnCount = 3;
            this.tLPanelLevelAfloat.CountDecimal = 1;
            this.tLPanelLevelAfloat.Dock = System.Windows.Forms.DockStyle.Top;
            this.tLPanelLevelAfloat.Location = new System.Drawing.Point(2, 100);
            this.tLPanelLevelAfloat.Name = "tLPanelLevelAfloat";
            this.tLPanelLevelAfloat.Padding = new System.Windows.Forms.Padding(2);
            this.tLPanelLevelAfloat.RowCount = 2;
            this.tLPanelLevelAfloat.StartColSpan = 0;
            this.tLPanelLevelAfloat.Size = new System.Drawing.Size(464, 80);
            this.tLPanelLevelAfloat.TabIndex = 0;
            this.tLPanelLevelAfloat.TabNumber = 63;

            this.ClientSize = new System.Drawing.Size(470, 350);
            this.Controls.Add(this.gpMain);
            this.Load += new System.EventHandler(this.frmGetBuySaleReport_Load);

            SetDefault();
            this.ResumeLayout();
        }

        #endregion

        #region "متد سازنده"
        /// <summary>
        /// The order of the steps matters: InitializeComponent must create every control before
        /// SetLocSize works on paAll and before DefineKey binds its keys.
        /// </summary>
        public frmGetBuySaleReport(EnSetrr pESetrr, user pCurrentUsers)
        {
            this.Text = "گزارش گیری خرید و فروش";
            // Stored before the controls are built, because the Load handler, the Leave handlers
            // and the pickers all read these two values later.
            this.pESetrr = pESetrr;
            CurrentUsers = pCurrentUsers;
            this.InitializeComponent();
            SetLocSize();
            // This must run after InitializeComponent. Reading Handle here creates the window the
            // hotkeys are bound to.
            DefineKey();
            // Both warehouse lists are loaded once, when the form is built. The Leave handlers
            // search only these lists, so the names shown reflect the data as it was when the form
            // opened.
            ListAnbar = new anbar(pESetrr).GetSelectedAnbar(new List<string>());
            ListViewAnbar = new ClsViewStore(pESetrr).GetSelectedViewAnbar(new List<string>());
        }
        #endregion
        #region "پروسه لود فرم"
        private void frmGetBuySaleReport_Load(object sender, EventArgs e)
        {
            // ucLevel is built here rather than in InitializeComponent. It goes into cell (1, 0)
            // of the three-column layout panel.
            this.ucLevel = new Amin8LevelAfloat(pESetrr);
            this.tLPanelLevelAfloat.Controls.Add(this.ucLevel, 1, 0);
        }

        /// <summary>
        /// DtSelected has no initial value, so the first click passes null to the picker as its
        /// starting selection.
        /// </summary>
        private void btnChoose_Click(object sender, EventArgs e)
        {
            frmSelectCreateFactorType frm0 = new frmSelectCreateFactorType(DtSelected, 1, pESetrr, CurrentUsers);
            // The picker is shown only when slct_DoIt returns true. If it is cancelled, the
            // previous selection and its label stay as they were.
            if (!(frm0.slct_DoIt() && frm0.ShowDialog() == DialogResult.OK))
                return;
            DtSelected = frm0.CreateFactorSelectList;
            string bindNoeFactor = @"";
            // Each row's column 0 is placed in front of the text built so far. Rows A, B and C
            // give "C B A ", with a trailing space.
            foreach (DataRow w1 in DtSelected.Rows)
                bindNoeFactor = w1.ItemArray[0] + @" " + bindNoeFactor;
            labNoeAmaliat.Value = bindNoeFactor;
        }

        /// <summary>
        /// Same flow as btnChoose_Click, but it works on DtSelected_2 and labNoeAmaliat_2, so the
        /// two selections stay independent of each other.
        /// </summary>
        private void btnChoose_2_Click(object sender, EventArgs e)
        {
            frmSelectCreateFactorType frm0 = new frmSelectCreateFactorType(DtSelected_2, 1, pESetrr, CurrentUsers);
            if (!(frm0.slct_DoIt() && frm0.ShowDialog() == DialogResult.OK))
                return;
            DtSelected_2 = frm0.CreateFactorSelectList;
            string bindNoeFactor = @"";
            foreach (DataRow w1 in DtSelected_2.Rows)
                bindNoeFactor = w1.ItemArray[0] + @" " + bindNoeFactor;
            labNoeAmaliat_2.Value = bindNoeFactor;
        }

        #endregion

        #region "پروسه تغییر کد"

        #region " کد گروه کالا"
        /// <summary>
        /// The code is rounded to int before the -1 test, so -1.4 and -0.6 also clear the name
        /// without a lookup. Every other value, 0 included, opens frmGroupKala with the typed code.
        /// </summary>
        private void txtCodeGorouhKala_Leave(object sender, EventArgs e)
        {
            // A value of -1 clears the name and skips the lookup dialog.
            if (Convert.ToInt32(txtCodeGorouhKala.ValueDecimal) == -1)
            {
                labNameGorouhKala.Value = "...";
                return;
            }
            frmGroupKala frm = new frmGroupKala(true, txtCodeGorouhKala.ValueDecimal, "", pESetrr, CurrentUsers);
            // When the dialog is cancelled, the name resets but the typed code stays. On OK, both
            // code and name are replaced by what was chosen in the dialog.
            if (!(frm.slct_DoIt() && frm.ShowDialog() == DialogResult.OK))
                labNameGorouhKala.Value = "...";
            else
            {
                txtCodeGorouhKala.ValueDecimal = frm.Code;
                labNameGorouhKala.Value = frm.Value;
            }
        }
        #endregion
        
        #region " کد انبار"
        /// <summary>
        /// Resolved from ListAnbar alone, with no dialog. The -1 test reads ValueInt, while the
        /// lookup compares against ValueDecimal.
        /// </summary>
        private void txtCodeAnbar_Leave(object sender, EventArgs e)
        {
            if (txtCodeAnbar.ValueInt == -1)
                labTitleAnbar.Value = "...";
            else
            {
                // An unknown code returns here, so the label keeps whatever name it showed before.
                var Find = ListAnbar.Find(a => a.code == txtCodeAnbar.ValueDecimal);
                if (Find == null) return;
                labTitleAnbar.Value = Find.a_name;
            }
        }
        /// <summary>
        /// Only an empty box resets straight away. A list with at least one known code shows the
        /// matched names and silently drops the entries that match nothing.
        /// </summary>
        private void txtListCodeAnbar_Leave(object sender, EventArgs e)
        {
            if (txtListCodeAnbar.Value == "")
            {
                labListTitleAnbar.Value = "...";
                return;
            }
            // The list is split on single spaces, so doubled spaces give empty entries that match
            // nothing. Codes are compared as text, so "05" does not match code 5.
            var lst = Convert.ToString(txtListCodeAnbar.Value).Split(' ');
            // FindAll keeps ListAnbar's order, not the typed order. If ListAnbar holds 1 then 3
            // and the user types "3 1", the names come out as 1 then 3, and the Aggregate below
            // then reverses them.
            var lstFind = ListAnbar.FindAll(a => lst.Contains(a.code.ToString()));
            if (lstFind != null && lstFind.Count > 0)
            {
                var lstwe = from wr1 in lstFind
                            select wr1.a_name;
                // The Aggregate puts each later name in front. For names X, Y, Z this gives "[ Z -
                // Y - X ]". It is reached only when at least one warehouse matched, so Aggregate
                // never sees an empty sequence.
                labListTitleAnbar.Value = "[ " + lstwe.Aggregate((a, c) => c = c + " - " + a) + " ]";
            }
            else
                labListTitleAnbar.Value = "...";
        }
        #endregion

        #region " کد حساب یا گروه حساب"
        private void txtCodeHesab_Leave(object sender, EventArgs e)
        {
            // Codes below 100000 are looked up as account groups, and larger ones as accounts. For
            // example, 4500 finds a group and 450012 finds an account.
            if (txtCodeHesab.ValueDecimal < 100000UL)
            {
                // The boundary is exact: 99999 is looked up as a group and 100000 as an account.
                // Either list is read as it stands at this moment, and a code with no match shows
                // "...".
                var find = HesabLists.GroupHesabs.Find(v => v.code == txtCodeHesab.ValueDecimal);
                laNameHesab.Value = find != null ? find.g_name : "...";
            }
            else
            {
                var find = HesabLists.Hesabs.Find(v => v.code == txtCodeHesab.ValueDecimal);
                laNameHesab.Value = find != null ? find.h_name : "...";
            }
        }
        #endregion
        #endregion
        #region "کلمات کلیدی میانبر"
        private void DefineKey()
        {
            // KeyPreview lets the form receive key presses before its focused child control does.
            this.KeyPreview = true;
            // F4 acts as previous and cancels the form, and F5 acts as next and confirms it. Both
            // go through DoExit, which unregisters the hotkeys before closing.
            HkeyEvent[] _keyEvent = new HkeyEvent[2];
            _keyEvent[0] = new HkeyEvent(KeyModifier.None, Keys.F4, DoPre);
            _keyEvent[1] = new HkeyEvent(KeyModifier.None, Keys.F5, DoNext);
            HotKeyManager.RegisterHotKey(this.Handle, _keyEvent);
        }

        #endregion

        #region "اعمال خروج واطلاعات صفحه نمایشی"

        #region "متد قبلی"
        private void DoPre()
        {
            this.DialogResult = DialogResult.Cancel;
            DoExit();
        }
        #endregion

        #region "متد بعدی"
        private void DoNext()
        {
            this.DialogResult = DialogResult.OK;
            DoExit();
        }
        #endregion

        #region "متد خروج"
        /// <summary>
        /// The hotkeys are unregistered only here. The OK and Cancel buttons close the form through
        /// DialogResult and never pass through this method.
        /// </summary>
        private void DoExit()
        {
            HotKeyManager.UnRegisterHotKey(this.Handle, 0);
            this.Close();
        }
        #endregion

        #region "متد تنظیمات پیشفرض فرم"
        /// <summary>
        /// This runs at the end of InitializeComponent, so the user's colour settings replace the
        /// button colours set by the designer.
        /// </summary>
        private void SetDefault()
        {
            btnOK.ExlBackColorEnabled = amin8FormUsers.pOkFctColor;
            btnOK.BackgroundColor = amin8FormUsers.pOkFctColor;
            btnOK.BackColor = amin8FormUsers.pOkFctColor;
            btnExit.ExlBackColorEnabled = amin8FormUsers.pExitFctColor;
            btnExit.BackgroundColor = amin8FormUsers.pExitFctColor;
            btnExit.BackColor = amin8FormUsers.pExitFctColor;
        }
        #endregion

        #region "متد اعمال تغییرات روی ظاهر فرم متناسب با انتخابهای قبلی و اطالاعات جدید دریافتی"

        private void SetLocSize()
        {
            AddControlToList(paAll);
            SetRightLeftControls(this);
        }

        #endregion

        #region "متد ارزیابی فرم"

        private void EvaluateForm()
        {
            if (pAmin8FormShowDialog)
            {
                // The button panel is hidden when every button in it is disabled, or when the form
                // is not shown as a dialog.
                bool b = this.paBtn.Controls.Cast<Control>().All(i => i.Enabled == false);
                ClsFunction.ControlVisible(this.paBtn, !b);
            }
            else
                this.paBtn.Visible = false;
        }
        #endregion

        #endregion

        #region "حیطه تعریف گزینه های تایید و انصراف"

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The dates are copied as raw strings, and only when the OK button is clicked.
            AzTarikh = txtAzTarikh.ValueString;
            TaTarikh = txtTaTarikh.ValueString;
            // When the form is shown modally, setting DialogResult closes it, which is why the
            // dates are copied first.
            DialogResult = DialogResult.OK;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // AzTarikh and TaTarikh keep whatever values they already had.
            DialogResult = DialogResult.Cancel;
        }

        #endregion

        #endregion
    }
}
