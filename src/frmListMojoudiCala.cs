/*
 * Collects the filters for a goods stock list: account, goods group, goods, warehouse and date
 * range, plus a floating level and two choices. Leaving a code box looks up the name for that code
 * and writes it in the label beside the box through SetName. The dates start from the current
 * user's start and end dates. The Show button packs the parsed codes and dates into a clsMojodi,
 * opens Browse_MojoudiKalaDarAnbarha through the main form with them, and closes the dialog with
 * OK. Cancel and Escape close it with Cancel.
 */
namespace Elsanex
{
    #region Using Directives

    using System;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;

    using AccessApplication;
    using DataBaseControlers;
    using UserControls;
    using Utilities;
    using Elsanex.Reports;

    using Elsanex.Classes;
    #endregion

    public class frmListMojoudiCala : Amin8Form
    {

        #region ----- Variables And Constants And Attribs Declaration -----

        /// <summary>
        /// Built by a field initializer, so it runs during construction;
        /// clsConstants.DatabaseType must already hold its value
        /// before this form is created.
        /// </summary>
        clsDataBase.Selects objSelects = new clsDataBase.Selects(DataBaseControlers.LinqDataBaseDataContext.ConnectionString,clsConstants.DatabaseType);
        private string AlarmDate = "8900/01/01";

        private System.ComponentModel.IContainer components = null;
        public UserControls.UCLabel label8;
        public UserControls.UCLabel label4;
        private UserControls.UCLabel label5;
        private UserControls.UCLabel label6;
        private UserControls.UCLabel label7;
        public UserControls.UCLabel lblCodeAnbar;
        private Amin8LevelAfloat ucLevel;
        private UserControls.UCButton btnCancel;
        private UserControls.UCButton btnShow;
        private UserControls.UCLabel labNameKala2;
        private Amin8TextBox txtCodeGrohKala;
        private UserControls.UCLabel labNameGrohKala;
        private Amin8TextBox Txt_code_cala2;
        private UserControls.UCLabel labNameHesab;
        private Amin8TextBox txtCodeHesab;
        private Amin8TextBox txtTaTarikh;
        private Amin8TextBox txtCodeAnbar;
        private UserControls.UCLabel labNameAnbar;
        private Amin8TextBox txtAzTarikh;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private System.Windows.Forms.Panel panel1;
        private UserControls.MyCheckBox ChBoxPriceKharid;
        private UserControls.MyCheckBox ChBoxMojudiZero;

        #endregion


        #region ----- Properties -----

        /// <summary>
        /// The level and goods-group name properties below return null on every call.
        /// </summary>
        public string TitleLevelAfloat
        {
            get { return null; }
        }

        public string codeLevelAfloat
        {
            get { return null; }
        }

        public string LevelCode1
        {
            get { return null; }
        }

        public string LevelCode2
        {
            get { return null; }
        }

        public string LevelCode3
        {
            get { return null; }
        }

        public ViewLevelAfloat vLevelAfloat1
        {
            get { return null; }
        }

        public ViewLevelAfloat vLevelAfloat2
        {
            get { return null; }
        }

        public ViewLevelAfloat vLevelAfloat3
        {
            get { return null; }
        }

        public bool WithLastPrice
        {
            get { return true; }
        }

        public bool WithMojudiZero
        {
            get { return true; }
        }

        public string AzTarikh
        {
            get { return txtAzTarikh.Text; }
        }

        public string TaTarikh
        {
            get { return txtTaTarikh.Text; }
        }

        /// <summary>
        /// An empty box gives 0, as do CodeAnbar and CodeHesab: every group, warehouse, account.
        /// </summary>
        public int CodeGrohKala
        {
            // TryParse leaves 0 for any text that is not a whole int, so "12a" also reads as 0,
            // the same as an empty box.
            get { int code; int.TryParse(txtCodeGrohKala.Text, out code); return code; }
        }

        public string nameGrohKala
        {
            get { return null; }
        }

        public string codekala2
        {
            // Trimmed here; btnShow_Click parses it again, and text that is not a number becomes 0
            // there.
            get { return Txt_code_cala2.Text.Trim(); }
        }

        public string namekala2
        {
            get { return labNameKala2.Text; }
        }

        public int CodeAnbar
        {
            get { int code; int.TryParse(txtCodeAnbar.Text, out code); return code; }
        }

        public string nameAnbar
        {
            get { return labNameAnbar.Text; }
        }

        public long CodeHesab
        {
            // Parsed as a long, unlike the int group and warehouse codes; non-numeric text again
            // gives 0.
            get { long code; long.TryParse(txtCodeHesab.Text, out code); return code; }
        }

        public string nameHesab
        {
            get { return null; }
        }

        #endregion


        #region ----- frmListMojoudiCala Class Finalizer (destructor) -----

        /// <summary>
        /// Disposes the container made in InitializeComponent before the base form does its own
        /// disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion


        #region ----- Constructors -----

        public frmListMojoudiCala(Utilities.EnSetrr pESetrr, user pCurrentUser)
            : base(pCurrentUser, pESetrr)
        {
            InitializeComponent();
            DefineKey();
            // DoPre writes into the date boxes, so it must run after InitializeComponent has
            // created them.
            DoPre();
        }

        /// <summary>
        /// One row for each filter (account, goods group, goods, warehouse, dates), then the floating
        /// level, the two choices and the buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label8 = new UserControls.UCLabel();
            this.label4 = new UserControls.UCLabel();
            this.label5 = new UserControls.UCLabel();
            this.label6 = new UserControls.UCLabel();
            this.label7 = new UserControls.UCLabel();
            this.lblCodeAnbar = new UserControls.UCLabel();
            this.txtCodeHesab = new Amin8TextBox();
            this.labNameHesab = new UserControls.UCLabel();
            this.txtCodeGrohKala = new Amin8TextBox();
            this.labNameGrohKala = new UserControls.UCLabel();
            this.Txt_code_cala2 = new Amin8TextBox();
            this.labNameKala2 = new UserControls.UCLabel();
            this.txtCodeAnbar = new Amin8TextBox();
            this.labNameAnbar = new UserControls.UCLabel();
            this.txtAzTarikh = new Amin8TextBox();
            this.txtTaTarikh = new Amin8TextBox();
            this.ucLevel = new Amin8LevelAfloat();
            this.ChBoxPriceKharid = new UserControls.MyCheckBox();
            this.ChBoxMojudiZero = new UserControls.MyCheckBox();
            this.btnShow = new UserControls.UCButton();
            this.btnCancel = new UserControls.UCButton();
            this.newAmin8GroupPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();

            this.label8.Text = "کد حساب";
            this.label4.Text = "کد گروه کالا";
            this.label5.Text = "کد کالا";
            this.lblCodeAnbar.Text = "کد انبار";
            this.label6.Text = "از تاریخ";
            this.label7.Text = "تا تاریخ";
            var rows = new[]
            {
                new Control[] { label8, txtCodeHesab, labNameHesab },
                new Control[] { label4, txtCodeGrohKala, labNameGrohKala },
                new Control[] { label5, Txt_code_cala2, labNameKala2 },
                new Control[] { lblCodeAnbar, txtCodeAnbar, labNameAnbar },
                new Control[] { label6, txtAzTarikh },
                new Control[] { label7, txtTaTarikh }
            };
            for (int i = 0; i < rows.Length; i++)
            {
                rows[i][0].Location = new System.Drawing.Point(300, 10 + 32 * i);
                rows[i][1].Location = new System.Drawing.Point(190, 10 + 32 * i);
                rows[i][1].TabIndex = i;
                if (rows[i].Length > 2)
                {
                    rows[i][2].Location = new System.Drawing.Point(10, 10 + 32 * i);
                    rows[i][2].Size = new System.Drawing.Size(175, 22);
                }
                this.panel1.Controls.AddRange(rows[i]);
            }
            this.txtCodeHesab.Name = "txtCodeHesab";
            this.txtCodeHesab.Leave += new System.EventHandler(this.txtCodeHesab_Leave);
            this.txtCodeGrohKala.Name = "txtCodeGrohKala";
            this.txtCodeGrohKala.Leave += new System.EventHandler(this.txtCodeGrohKala_Leave);
            this.Txt_code_cala2.Name = "Txt_code_cala2";
            this.Txt_code_cala2.Leave += new System.EventHandler(this.Txt_code_cala2_Leave);
            this.txtCodeAnbar.Name = "txtCodeAnbar";
            this.txtCodeAnbar.Leave += new System.EventHandler(this.txtCodeAnbar_Leave);
            this.txtAzTarikh.Name = "txtAzTarikh";
            this.txtTaTarikh.Name = "txtTaTarikh";
            this.labNameHesab.Name = "labNameHesab";
            this.labNameGrohKala.Name = "labNameGrohKala";
            this.labNameKala2.Name = "labNameKala2";
            this.labNameAnbar.Name = "labNameAnbar";

            this.ucLevel.Name = "ucLevel";
            this.ucLevel.Location = new System.Drawing.Point(10, 205);
            this.ChBoxPriceKharid.Name = "ChBoxPriceKharid";
            this.ChBoxPriceKharid.Text = "با آخرین قیمت خرید";
            this.ChBoxPriceKharid.Location = new System.Drawing.Point(190, 270);
            this.ChBoxPriceKharid.AutoSize = true;
            this.ChBoxMojudiZero.Name = "ChBoxMojudiZero";
            this.ChBoxMojudiZero.Text = "با موجودی صفر";
            this.ChBoxMojudiZero.Location = new System.Drawing.Point(10, 270);
            this.ChBoxMojudiZero.AutoSize = true;
            this.panel1.Controls.Add(this.ucLevel);
            this.panel1.Controls.Add(this.ChBoxPriceKharid);
            this.panel1.Controls.Add(this.ChBoxMojudiZero);
            this.panel1.Name = "panel1";
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;

            this.btnShow.Name = "btnShow";
            this.btnShow.Text = "نمایش";
            this.btnShow.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "انصراف";
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);

            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            this.newAmin8GroupPanel1.Text = "لیست موجودی کالا";
            this.newAmin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newAmin8GroupPanel1.Controls.Add(this.panel1);
            this.newAmin8GroupPanel1.Controls.Add(this.btnShow);
            this.newAmin8GroupPanel1.Controls.Add(this.btnCancel);

            this.ClientSize = new System.Drawing.Size(400, 370);
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Name = "frmListMojoudiCala";
            this.Text = "لیست موجودی کالا";
            this.Load += new System.EventHandler(this.frmListMojoudiCala_Load);
            this.panel1.ResumeLayout(false);
            this.newAmin8GroupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion


        #region ----- Methodes -----

        #region ----- Event Handlers -----
    
        private void frmListMojoudiCala_Load(object sender, System.EventArgs e)
        {
            DefinePublicControlledId(); 

        }

        private void Evaluate()
        {
        }

        #endregion


        #region ----- Tools -----

        /// <summary>The dates start as the user's fiscal year.</summary>
        private void DoPre()
        {
            txtAzTarikh.Text = CurrentUser.StartDate;
            txtTaTarikh.Text = CurrentUser.EndDate;
        }

        private void DoNext()
        {
        }

        private void DoExit()
        {
            // Setting Cancel before Close lets a caller that showed this dialog modally tell a
            // cancel apart from the OK set by btnShow_Click.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }



        #endregion

        #region ----- Validations Events -----



        private void txtCodeHesab_Leave(object sender, System.EventArgs e)
        {
        }

        private void txtCodeGrohKala_Leave(object sender, System.EventArgs e)
        {
            // The lookup writes the group name to its out parameter. That name, null or empty when
            // no group has the code, goes back to SetName, which uses it to choose between showing
            // the name and showing not found.
            SetName(txtCodeGrohKala, labNameGrohKala, "همه گروه ها", code => { string name; objSelects.ForLabel.GorouhKalaItem(code, true, out name); return name; });
        }

        /// <summary>
        /// The label beside a code box: the name of the code, "all" when the box is empty, not found
        /// (in the warning colour) when no row has the code; a code that is no number is refused.
        /// </summary>
        private void SetName(Amin8TextBox box, UserControls.UCLabel label, string all, Func<int, string> name)
        {
            int code;
            // Blank or whitespace-only text means no filter: "  " shows the all-groups, all-goods
            // or all-warehouses text in the normal colour.
            if (box.Text.Trim().Length == 0)
            {
                label.Text = all;
                label.ForeColor = ControlsHelper.sampleForeColor3;
            }
            else if (int.TryParse(box.Text, out code))
            {
                // The lookup runs only for a parsed code; int.TryParse accepts surrounding spaces,
                // so " 15 " looks up 15.
                string found = name(code);
                label.Text = string.IsNullOrEmpty(found) ? Messages.NotFind : found;
                // Not found is shown in sampleForeColor2; a found name is shown in
                // sampleForeColor3, the same colour as the all case.
                label.ForeColor = string.IsNullOrEmpty(found) ? ControlsHelper.sampleForeColor2 : ControlsHelper.sampleForeColor3;
            }
            else
            {
                // Non-numeric text such as "ab" leaves the label as it was, shows a warning and
                // puts the focus back in the box.
                MessageBox.Show(Messages.CodeNotSelected, Messages.Message2, MessageBoxButtons.OK, MessageBoxIcon.Information);
                box.Focus();
            }
        }

        private void Txt_code_cala2_Leave(object sender, System.EventArgs e)
        {
            // Looks up the goods by idKala in the shared data context; FirstOrDefault gives null
            // when no row matches, and SetName shows that as not found.
            SetName(Txt_code_cala2, labNameKala2, "همه کالاها", code => LinqDataBaseDataContext.CurrentContext.Kalas.Where(k => k.idKala == code).Select(k => k.NameKala).FirstOrDefault());
        }

        private void txtCodeAnbar_Leave(object sender, System.EventArgs e)
        {
            // Uses the same pattern as the group box, with the warehouse lookup.
            SetName(txtCodeAnbar, labNameAnbar, "همه انبارها", code => { string name; objSelects.ForLabel.AnbarItem(code, true, out name); return name; });
        }
        #endregion
    
        #region ----- Buttons Click Events -----

        /// <summary>
        /// Opens the stock of the goods (none given: of every goods) in the warehouses, with the
        /// selection of this dialog.
        /// </summary>
        private void btnShow_Click(object sender, System.EventArgs e)
        {
            int codeKala;
            // A goods code that is empty or not a number gives 0. With "" the code is 0, the name
            // passed is "" and the bool argument codeKala != 0 is false. With "42" the code is 42,
            // the name comes from the goods label and the argument is true.
            int.TryParse(codekala2, out codeKala);
            // The group, warehouse and account codes come through the properties above, so each
            // one also travels as 0 when its box is empty or not numeric.
            var mojodi = new clsMojodi { CodeAnbar = CodeAnbar, CodeGorouhKala = CodeGrohKala, CodeKala = codeKala, AzTarikh = AzTarikh, CodeHesab = CodeHesab, TaTarikh = TaTarikh };
            // The three level views come from properties that return null, while the ucLevel
            // control itself is also handed over.
            Global.gMainForm.OpenScreen(new Browse_MojoudiKalaDarAnbarha(this.Text, codeKala, codeKala == 0 ? "" : namekala2, TaTarikh, mojodi,
                vLevelAfloat1, vLevelAfloat2, vLevelAfloat3, codeKala != 0, false, false, false, ucLevel, CodeAnbar, nameAnbar, CurrentUser, EnSetrr.Show));
            // The stock screen is opened before this dialog closes with OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        #endregion
    
        #region ----- Help -----

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DoExit();
        }

        

        #endregion

        #region ----- Defines -----

        private void DefineKey()
        {
            this.KeyPreview = true;
            // Escape goes through DoExit, so it closes the dialog with Cancel, like the Cancel
            // button.
            DefineKeyDown(Keys.Escape, () => { DoExit(); });
        }

        #endregion

        #endregion
    }
}
