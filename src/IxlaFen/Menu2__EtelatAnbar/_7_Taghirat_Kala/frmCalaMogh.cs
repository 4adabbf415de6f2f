/*
 * Collects the filters for a grouped stock report: an item code range, a property group, a
 * warehouse, an end date, an operation and a price type. The constructor sets default values and
 * fills the price-type list. Load fills the operation list and applies language and permission
 * settings. Leaving the group or warehouse code box looks the code up and writes the name, or a
 * not-found text, into the label beside it; the colour shows which case applied. On OK, DoNext
 * turns the date into a Gregorian string and the chosen price type into an enum value, then
 * closes; the public properties expose what was entered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Utilities;
using Elsanex.Classes;
using clsDataBase;
using DataBaseControlers;
using UserControls;

/////////////////////////////////////////////////////////////////////////////////
//مشخصات موجودی کالا گروهی//

namespace Elsanex.IxlaFen.Menu2__EtelatAnbar._7_Taghirat_Kala
{
    public class frmCalaMogh : Amin8Form
    {
        private System.ComponentModel.IContainer components;
        private Panel paBtn;
        private UCButton btnExit;
        private UCButton btnOK;
        private NewUCGroupPanel gpMain;
        private Panel paAll;
        private Panel pnlTypePrice;
        private MyComboBox CmBoxTypePrice;
        private UCLabel ucLabel7;
        private Panel paAnbar;
        public UCLabel laCodeAnbar;
        internal Amin8TextBox txtCodeAnbar;
        public UCLabel labTitleAnbar;
        private Panel paCodeGorouhKala;
        internal UCLabel labNameGorouhKala;
        internal Amin8TextBox txtCodeGorouhKala;
        internal UCLabel laCodeGorouhKala;
        private Panel paKalaTaKala;
        public Amin8TextBox txtAzCodeKala;
        public Amin8TextBox txtTaCodeKala;
        private UCLabel laTaCodeKala;
        private UCLabel laAzCodeKala;
        private Panel paDate;
        internal Amin8TextBox txtTaTarikh;
        public UCLabel laTaTarikh;
        private UCTableLayoutPanel ucTableLayoutPanel1;
        private UCLabel ucLabel1;
        private UCLabel ucLabel2;
        private MyComboBox cmbOperation;
        /// <summary>
        /// InitializeComponent later replaces this instance with one built by the parameterless
        /// Selects constructor, so the Leave handlers' label lookups go through that one.
        /// </summary>
        private Selects objSelects = new Selects(LinqDataBaseDataContext.ConnectionString, clsConstants.DatabaseType);

        //متغییر
        internal EnSetPriceInListKala ESetPriceInListKala { get; set; }
        /// <summary>
        /// Read by FillOperation while the form loads to decide which operation list cmbOperation
        /// shows, and compared with EnOperation.mojodiganbar there.
        /// </summary>
        internal EnOperation EOperation { get; set; }
        /// <summary>
        /// Set only in DoNext, so it stays null when the form is closed with the exit button.
        /// </summary>
        public string TaTarikh { get; private set; } //تا تاریخ مشخصات

        public int AzCodeKala //از کد کالا
        {
            // Convert.ToInt32 throws on empty or non-numeric text; the DoPre defaults 1 and
            // 999999999 both fit in an int, whose maximum is 2147483647.
            get { return Convert.ToInt32(txtAzCodeKala.Text); }
        }

        public int TaCodeKala //تا کد کالا
        {
            get { return Convert.ToInt32(txtTaCodeKala.Text); }
        }

        public int CodeGorouhKala //کد گروه مشخصات
        {
            // Empty or whitespace-only text gives 0, meaning no group; any other non-numeric text
            // throws.
            get { return txtCodeGorouhKala.Text.Trim() != "" ? Convert.ToInt32(txtCodeGorouhKala.Text) : 0; }
        }

        public string NameGorouhKala //نام گروه مشخصات
        {
            get
            {
                if (txtCodeGorouhKala.Text.Trim() == "")
                {
                    // With no code entered, the label's text is returned, as last written by DoPre
                    // or txtCodeGorouhKala_Leave.
                    return labNameGorouhKala.TextNotFindNaught();
                }

                // Reads the name from the database, not from labNameGorouhKala. When no group row
                // has this code, the label text is returned instead.
                var query = from p in db.GorouheKalas
                            where p.idGorouheKala == Convert.ToInt64(txtCodeGorouhKala.Text)
                            select p;

                var item = query.FirstOrDefault();
                return item != null ? item.NameGorouheKala : labNameGorouhKala.TextNotFindNaught();
            }
        }

        public int CodeAnbar //کد انبار مشخصات
        {
            // Same rule as CodeGorouhKala: blank gives 0 and non-numeric text throws.
            get { return txtCodeAnbar.Text.Trim() != "" ? Convert.ToInt32(txtCodeAnbar.Text) : 0; }
        }

        public string NameAnbar //نام انبار مشخصات
        {
            // Comes only from the label, so it holds whatever txtCodeAnbar_Leave or DoPre last
            // wrote, for example the user's namedastress when the code box was left empty.
            get { return labTitleAnbar.TextNotFindNaught(); }
        }

        //سازنده//
        public frmCalaMogh(DataBaseControlers.user CurrentUsers, EnSetrr ESetrr)
        {
            // Base setup runs first and the controls are created next; DefineKey, SetDefault and
            // FillTypePrice all touch controls, so they must follow InitializeComponent.
            base.Setr(CurrentUsers, ESetrr);
            InitializeComponent();
            DefineKey();
            SetDefault();
            FillTypePrice();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and docks the controls and wires the Leave handlers of the group and warehouse
        /// code boxes, the two button clicks and the form's Load event.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.paBtn = new Panel();
            this.btnExit = new UCButton();
            this.btnOK = new UCButton();
            this.gpMain = new NewUCGroupPanel();
            this.paAll = new Panel();
            this.ucTableLayoutPanel1 = new UCTableLayoutPanel();
            this.ucLabel1 = new UCLabel();
            this.cmbOperation = new MyComboBox();
            this.ucLabel2 = new UCLabel();
            this.pnlTypePrice = new Panel();
            this.CmBoxTypePrice = new MyComboBox();
            this.ucLabel7 = new UCLabel();
            this.paAnbar = new Panel();
            this.laCodeAnbar = new UCLabel();
            this.txtCodeAnbar = new Amin8TextBox();
            this.labTitleAnbar = new UCLabel();
            this.paCodeGorouhKala = new Panel();
            this.laCodeGorouhKala = new UCLabel();
            this.txtCodeGorouhKala = new Amin8TextBox();
            this.labNameGorouhKala = new UCLabel();
            this.paKalaTaKala = new Panel();
            this.laAzCodeKala = new UCLabel();
            this.txtAzCodeKala = new Amin8TextBox();
            this.laTaCodeKala = new UCLabel();
            this.txtTaCodeKala = new Amin8TextBox();
            this.paDate = new Panel();
            this.laTaTarikh = new UCLabel();
            this.txtTaTarikh = new Amin8TextBox();
            this.objSelects = new Selects();
            this.paBtn.SuspendLayout();
            this.gpMain.SuspendLayout();
            this.paAll.SuspendLayout();
            this.ucTableLayoutPanel1.SuspendLayout();
            this.pnlTypePrice.SuspendLayout();
            this.paAnbar.SuspendLayout();
            this.paCodeGorouhKala.SuspendLayout();
            this.paKalaTaKala.SuspendLayout();
            this.paDate.SuspendLayout();
            this.SuspendLayout();
            //
            // paBtn
            //
            this.paBtn.Controls.Add(this.btnExit);
            this.paBtn.Controls.Add(this.btnOK);
            this.paBtn.Dock = DockStyle.Bottom;
            this.paBtn.Height = 40;
            this.paBtn.Name = "paBtn";
            //
            // btnExit
            //
            this.btnExit.Dock = DockStyle.Left;
            this.btnExit.Name = "btnExit";
            this.btnExit.Text = "خروج";
            this.btnExit.Width = 90;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            //
            // btnOK
            //
            this.btnOK.Dock = DockStyle.Right;
            this.btnOK.Name = "btnOK";
            this.btnOK.Text = "تایید";
            this.btnOK.Width = 90;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            //
            // gpMain
            //
            this.gpMain.Controls.Add(this.paAll);
            this.gpMain.Dock = DockStyle.Fill;
            this.gpMain.Name = "gpMain";
            //
            // paAll
            //
            this.paAll.Controls.Add(this.ucTableLayoutPanel1);
            this.paAll.Controls.Add(this.pnlTypePrice);
            this.paAll.Controls.Add(this.paAnbar);
            this.paAll.Controls.Add(this.paCodeGorouhKala);
            this.paAll.Controls.Add(this.paKalaTaKala);
            this.paAll.Controls.Add(this.paDate);
            this.paAll.Dock = DockStyle.Fill;
            this.paAll.Name = "paAll";
            //
            // ucTableLayoutPanel1
            //
            this.ucTableLayoutPanel1.ColumnCount = 3;
            this.ucTableLayoutPanel1.RowCount = 1;
            this.ucTableLayoutPanel1.Controls.Add(this.ucLabel1, 0, 0);
            this.ucTableLayoutPanel1.Controls.Add(this.cmbOperation, 1, 0);
            this.ucTableLayoutPanel1.Controls.Add(this.ucLabel2, 2, 0);
            this.ucTableLayoutPanel1.Dock = DockStyle.Top;
            this.ucTableLayoutPanel1.Height = 32;
            this.ucTableLayoutPanel1.Name = "ucTableLayoutPanel1";
            //
            // ucLabel1
            //
            this.ucLabel1.Dock = DockStyle.Fill;
            this.ucLabel1.Name = "ucLabel1";
            this.ucLabel1.Text = "عملیات";
            //
            // cmbOperation
            //
            this.cmbOperation.Dock = DockStyle.Fill;
            this.cmbOperation.Name = "cmbOperation";
            //
            // ucLabel2
            //
            this.ucLabel2.Dock = DockStyle.Fill;
            this.ucLabel2.Name = "ucLabel2";
            //
            // pnlTypePrice
            //
            this.pnlTypePrice.Controls.Add(this.CmBoxTypePrice);
            this.pnlTypePrice.Controls.Add(this.ucLabel7);
            this.pnlTypePrice.Dock = DockStyle.Top;
            this.pnlTypePrice.Height = 32;
            this.pnlTypePrice.Name = "pnlTypePrice";
            //
            // CmBoxTypePrice
            //
            this.CmBoxTypePrice.Dock = DockStyle.Fill;
            this.CmBoxTypePrice.Name = "CmBoxTypePrice";
            //
            // ucLabel7
            //
            this.ucLabel7.Dock = DockStyle.Right;
            this.ucLabel7.Name = "ucLabel7";
            this.ucLabel7.Text = "نوع قیمت";
            this.ucLabel7.Width = 100;
            //
            // paAnbar
            //
            this.paAnbar.Controls.Add(this.labTitleAnbar);
            this.paAnbar.Controls.Add(this.txtCodeAnbar);
            this.paAnbar.Controls.Add(this.laCodeAnbar);
            this.paAnbar.Dock = DockStyle.Top;
            this.paAnbar.Height = 32;
            this.paAnbar.Name = "paAnbar";
            //
            // laCodeAnbar
            //
            this.laCodeAnbar.Dock = DockStyle.Right;
            this.laCodeAnbar.Name = "laCodeAnbar";
            this.laCodeAnbar.Text = "کد انبار";
            this.laCodeAnbar.Width = 100;
            //
            // txtCodeAnbar
            //
            this.txtCodeAnbar.Dock = DockStyle.Right;
            this.txtCodeAnbar.Name = "txtCodeAnbar";
            this.txtCodeAnbar.Width = 100;
            this.txtCodeAnbar.Leave += new EventHandler(this.txtCodeAnbar_Leave);
            //
            // labTitleAnbar
            //
            this.labTitleAnbar.Dock = DockStyle.Fill;
            this.labTitleAnbar.Name = "labTitleAnbar";
            //
            // paCodeGorouhKala
            //
            this.paCodeGorouhKala.Controls.Add(this.labNameGorouhKala);
            this.paCodeGorouhKala.Controls.Add(this.txtCodeGorouhKala);
            this.paCodeGorouhKala.Controls.Add(this.laCodeGorouhKala);
            this.paCodeGorouhKala.Dock = DockStyle.Top;
            this.paCodeGorouhKala.Height = 32;
            this.paCodeGorouhKala.Name = "paCodeGorouhKala";
            //
            // laCodeGorouhKala
            //
            this.laCodeGorouhKala.Dock = DockStyle.Right;
            this.laCodeGorouhKala.Name = "laCodeGorouhKala";
            this.laCodeGorouhKala.Text = "کد گروه کالا";
            this.laCodeGorouhKala.Width = 100;
            //
            // txtCodeGorouhKala
            //
            this.txtCodeGorouhKala.Dock = DockStyle.Right;
            this.txtCodeGorouhKala.Name = "txtCodeGorouhKala";
            this.txtCodeGorouhKala.Width = 100;
            this.txtCodeGorouhKala.Leave += new EventHandler(this.txtCodeGorouhKala_Leave);
            //
            // labNameGorouhKala
            //
            this.labNameGorouhKala.Dock = DockStyle.Fill;
            this.labNameGorouhKala.Name = "labNameGorouhKala";
            //
            // paKalaTaKala
            //
            this.paKalaTaKala.Controls.Add(this.txtTaCodeKala);
            this.paKalaTaKala.Controls.Add(this.laTaCodeKala);
            this.paKalaTaKala.Controls.Add(this.txtAzCodeKala);
            this.paKalaTaKala.Controls.Add(this.laAzCodeKala);
            this.paKalaTaKala.Dock = DockStyle.Top;
            this.paKalaTaKala.Height = 32;
            this.paKalaTaKala.Name = "paKalaTaKala";
            //
            // laAzCodeKala
            //
            this.laAzCodeKala.Dock = DockStyle.Right;
            this.laAzCodeKala.Name = "laAzCodeKala";
            this.laAzCodeKala.Text = "از کد کالا";
            this.laAzCodeKala.Width = 100;
            //
            // txtAzCodeKala
            //
            this.txtAzCodeKala.Dock = DockStyle.Right;
            this.txtAzCodeKala.Name = "txtAzCodeKala";
            this.txtAzCodeKala.Width = 100;
            //
            // laTaCodeKala
            //
            this.laTaCodeKala.Dock = DockStyle.Right;
            this.laTaCodeKala.Name = "laTaCodeKala";
            this.laTaCodeKala.Text = "تا کد کالا";
            this.laTaCodeKala.Width = 100;
            //
            // txtTaCodeKala
            //
            this.txtTaCodeKala.Dock = DockStyle.Right;
            this.txtTaCodeKala.Name = "txtTaCodeKala";
            this.txtTaCodeKala.Width = 100;
            //
            // paDate
            //
            this.paDate.Controls.Add(this.txtTaTarikh);
            this.paDate.Controls.Add(this.laTaTarikh);
            this.paDate.Dock = DockStyle.Top;
            this.paDate.Height = 32;
            this.paDate.Name = "paDate";
            //
            // laTaTarikh
            //
            this.laTaTarikh.Dock = DockStyle.Right;
            this.laTaTarikh.Name = "laTaTarikh";
            this.laTaTarikh.Text = "تا تاریخ";
            this.laTaTarikh.Width = 100;
            //
            // txtTaTarikh
            //
            this.txtTaTarikh.Dock = DockStyle.Right;
            this.txtTaTarikh.Name = "txtTaTarikh";
            this.txtTaTarikh.Width = 100;
            //
            // frmCalaMogh
            //
            this.ClientSize = new System.Drawing.Size(520, 260);
            this.Controls.Add(this.gpMain);
            this.Controls.Add(this.paBtn);
            this.Name = "frmCalaMogh";
            this.RightToLeft = RightToLeft.Yes;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "مشخصات موجودی کالا گروهی";
            this.Load += new EventHandler(this.frmCalaMogh_Load);
            this.paBtn.ResumeLayout(false);
            this.gpMain.ResumeLayout(false);
            this.paAll.ResumeLayout(false);
            this.ucTableLayoutPanel1.ResumeLayout(false);
            this.pnlTypePrice.ResumeLayout(false);
            this.paAnbar.ResumeLayout(false);
            this.paCodeGorouhKala.ResumeLayout(false);
            this.paKalaTaKala.ResumeLayout(false);
            this.paDate.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void frmCalaMogh_Load(object sender, EventArgs e)
        {
            // Filled here so that an EOperation set by the caller after construction is used.
            FillOperation();
            Helper.LoadLanguage(DBMenu.BasicString2083, dbControler, this);
            // Each of the three permission levels gets its own set number, 11, 12 or 13; any other
            // level gets no SetPermission call.
            if (CurrentUser.idPermission == (int)DataBaseControlers.idPermission.Employee)
            {
                PermissionHelper.SetPermission(this, 11);
            }
            if (CurrentUser.idPermission == (int)DataBaseControlers.idPermission.Manager)
            {
                PermissionHelper.SetPermission(this, 12);
            }
            if (CurrentUser.idPermission == (int)DataBaseControlers.idPermission.Programmer)
            {
                PermissionHelper.SetPermission(this, 13);
            }
            txtCodeGorouhKala.Amin8TextPersianAdad();
            txtCodeAnbar.Amin8TextPersianAdad();
        }

        private void txtCodeGorouhKala_Leave(object sender, EventArgs e)
        {
            // An empty code means all groups; the label text is picked by the current language,
            // and a language other than the three listed leaves the label as it was.
            if (txtCodeGorouhKala.Text.Length == 0)
            {
                if (Messages.CurrentLanguage == "فارسی")
                {
                    labNameGorouhKala.Text = "همه کالاهای باقیمانده برحسب گروه مشخصات";
                    labNameGorouhKala.ForeColor = ControlsHelper.sampleForeColor3;
                }
                if (Messages.CurrentLanguage == "عربی")
                {
                    labNameGorouhKala.Text = "جميع المنتجات المتبقية حسب مجموعة الخصائص";
                    labNameGorouhKala.ForeColor = ControlsHelper.sampleForeColor3;
                }
                if (Messages.CurrentLanguage == "انگلیسی")
                {
                    labNameGorouhKala.Text = "All remaining goods by property set";
                    labNameGorouhKala.ForeColor = ControlsHelper.sampleForeColor3;
                }
            }
            else
            {
                int pCode = 0;
                if (int.TryParse(txtCodeGorouhKala.Text, out pCode))
                {
                    string pName = null;
                    bool pFind = objSelects.ForLabel.GorouhKalaItem(pCode, true, out pName);
                    // A found name is shown in sampleForeColor3 and a missing one as
                    // Messages.NotFind in sampleForeColor2, matching txtCodeAnbar_Leave.
                    if (pFind)
                    {
                        labNameGorouhKala.Text = pName;
                        labNameGorouhKala.ForeColor = ControlsHelper.sampleForeColor3;
                    }
                    else
                    {
                        labNameGorouhKala.Text = Messages.NotFind;
                        labNameGorouhKala.ForeColor = ControlsHelper.sampleForeColor2;
                    }
                }
                else
                {
                    // Non-numeric text keeps the old label text, shows a message and puts focus
                    // back in the box.
                    MessageBox.Show(Messages.CodeNotSelected, Messages.Message2, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtCodeGorouhKala.Focus();
                    return;
                }
            }
        }

        private void txtCodeAnbar_Leave(object sender, EventArgs e)
        {
            // An empty warehouse code falls back to the user's namedastress, the same default
            // DoPre sets.
            if (txtCodeAnbar.Text.Length == 0)
            {
                labTitleAnbar.Text = CurrentUser.namedastress;
                labTitleAnbar.ForeColor = ControlsHelper.sampleForeColor3;
            }
            else
            {
                int pCodeAnbar = 0;
                if (int.TryParse(txtCodeAnbar.Text, out pCodeAnbar))
                {
                    string AnbarName = null;
                    bool findAnbar = objSelects.ForLabel.AnbarItem(pCodeAnbar, true, out AnbarName);
                    if (findAnbar)
                    {
                        labTitleAnbar.Text = AnbarName;
                        labTitleAnbar.ForeColor = ControlsHelper.sampleForeColor3;
                    }
                    else
                    {
                        labTitleAnbar.Text = Messages.NotFind;
                        labTitleAnbar.ForeColor = ControlsHelper.sampleForeColor2;
                    }
                }
                else
                {
                    MessageBox.Show(Messages.CodeNotSelected, Messages.Message2, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    txtCodeAnbar.Focus();
                    return;
                }
            }
        }

        //*****************************توابع*****************************//

        private void DefineKey()
        {
            // Esc triggers btnExit and Enter triggers btnOK.
            CancelButton = btnExit;
            AcceptButton = btnOK;
        }

        private void SetDefault()
        {
            DoPre();
        }

        private void FillTypePrice()
        {
            // When cla._TypePrice is "0" or "1" the list comes from QreTypePrice3; otherwise it is
            // limited to type codes 0, 1 and 5, and DoNext maps 5 to none.
            if (cla._TypePrice == "0" || cla._TypePrice == "1")
            {
                CmBoxTypePrice.Fill(dbControler.QreTypePrice3(CurrentUser), DataBaseControlers.ListComboCode.TypePrice, true);
            }
            else
            {
                int[] priceType = new int[3];
                priceType[0] = 0;
                priceType[1] = 1;
                priceType[2] = 5;
                IEnumerable<ListCombo> query3 = dbControler.QreTypePrice(CurrentUser, priceType);
                CmBoxTypePrice.Fill(query3, DataBaseControlers.ListComboCode.TypePrice, true);
            }
        }

        private void FillOperation()
        {
            // With no cla._Operation value, the list is filled through FillYek from the text that
            // SetOperationInCalaMogh returns for EOperation.
            if (cla._Operation == null)
            {
                cmbOperation.FillYek(ResourceHelper.SetOperationInCalaMogh(EOperation));
            }
            else
            {
                // For mojodiganbar, all operations except codes 0, 4, 18 and 19 are sorted by
                // title, and then one entry with code 0, titled with the mojodiganbar text, is
                // added after them, so it always comes last.
                if (EOperation == EnOperation.mojodiganbar)
                {
                    var lst = new List<ListCombo>();

                    var lstSub1 = from p in ResourceHelper.GetSetOperationInCalaMogh
                                  where p.Code != "0" && p.Code != "4" && p.Code != "18" && p.Code != "19"
                                  select p;

                    var lstSub2 = from p in lstSub1
                                  orderby p.Title
                                  select p;

                    lstSub2.ToList().ForEach(p => lst.Add(p));
                    var lstSub3 = new List<ListCombo>();
                    lstSub3.Add(new ListCombo() { Code = "0", Title = ResourceHelper.SetOperationInCalaMogh(EnOperation.mojodiganbar) });

                    var lstSub4 = from p in lstSub3
                                  orderby p.Title
                                  select p;

                    lstSub4.ToList().ForEach(p => lst.Add(p));
                    cmbOperation.Fill(lst, DataBaseControlers.ListComboCode.OperationMojodi, true);
                }
                else
                {
                    cmbOperation.Fill(ResourceHelper.SetOperationInCalaMogh2, DataBaseControlers.ListComboCode.OperationMojodi, true);
                }
            }
        }

        private void DoPre()
        {
            // The default range 1 to 999999999 covers every code of up to nine digits, and the end
            // date defaults to today in Shamsi form.
            txtAzCodeKala.Text = "1";
            txtTaCodeKala.Text = "999999999";
            txtTaTarikh.Text = DateTime.Now.ToShamsi1();

            labNameGorouhKala.Text = "همه کالاهای باقیمانده برحسب گروه مشخصات";
            labNameGorouhKala.ForeColor = ControlsHelper.sampleForeColor3;

            labTitleAnbar.Text = CurrentUser.namedastress;
            labTitleAnbar.ForeColor = ControlsHelper.sampleForeColor3;
        }

        private void DoNext()
        {
            // Parses the Shamsi text to a Gregorian date and formats it with the invariant
            // culture, so the result is always a four-digit year, two-digit month and two-digit
            // day separated by slashes, whatever the current culture.
            TaTarikh = txtTaTarikh.Text.Amin8ToMiladi().ToString("yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);

            // Operation code 0, the entry FillOperation adds last for mojodiganbar, sets the price
            // to none and skips the price-type lookup.
            if (Convert.ToString(cmbOperation.SelectedValue) == "0")
            {
                ESetPriceInListKala = EnSetPriceInListKala.none;
                DoExit();
            }
            else
            {
                // Codes 0 to 4 map to the five enum values and 5 (no price) to none. int.Parse
                // throws on non-numeric text.
                switch (int.Parse(Convert.ToString(CmBoxTypePrice.SelectedValue)))
                {
                    // A value outside 0 to 5 matches no case and leaves ESetPriceInListKala
                    // unchanged.
                    case 0:
                        {
                            ESetPriceInListKala = EnSetPriceInListKala.OstadKharid;
                            break;
                        }
                    case 1:
                        {
                            ESetPriceInListKala = EnSetPriceInListKala.OstadForush;
                            break;
                        }
                    case 2:
                        {
                            ESetPriceInListKala = EnSetPriceInListKala.OstadMasrafKonandeh;
                            break;
                        }
                    case 3:
                        {
                            ESetPriceInListKala = EnSetPriceInListKala.OstadBaziabKonandeh;
                            break;
                        }
                    case 4:
                        {
                            ESetPriceInListKala = EnSetPriceInListKala.OstadKharidAAK;
                            break;
                        }
                    case 5:
                        {
                            ESetPriceInListKala = EnSetPriceInListKala.none;
                            break;
                        }
                }
            }

            DoExit();
        }

        private void DoExit()
        {
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DoNext();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            DoExit();
        }
    }
}
