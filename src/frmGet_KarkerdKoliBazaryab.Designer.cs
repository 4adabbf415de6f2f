namespace Elsanex
{
    // The layout of the dialog (its Designer part is missing from the first commit): the level picked, the dates,
    // the account and goods group codes, the invoice numbers and kind, and the buttons.
    public partial class frmGet_KarkerdKoliBazaryab
    {
        internal Amin8LevelAfloat ucLevel;
        internal UserControls.UCDateInput txtAzTarikh, txtTaTarikh;
        internal UserControls.UCCodeTextBox txtCodeHesab, txtCodeGorouhKala;
        internal System.Windows.Forms.TextBox txtAzFactor, txtTaFactor;
        internal System.Windows.Forms.Label labNameHesab, labNameGorouhKala, labNoeAmaliat;
        internal System.Windows.Forms.Panel paFactorType;
        internal System.Windows.Forms.RadioButton rb1, rb2, rb3;
        internal System.Windows.Forms.Button btnRegister, btnCancel, btnChoose;
        private System.Windows.Forms.TableLayoutPanel tlpMain;

        private void InitializeComponent()
        {
            this.ucLevel = new Amin8LevelAfloat { Name = "ucLevel", Dock = System.Windows.Forms.DockStyle.Top };
            this.txtAzTarikh = new UserControls.UCDateInput { Name = "txtAzTarikh" };
            this.txtTaTarikh = new UserControls.UCDateInput { Name = "txtTaTarikh" };
            this.txtCodeHesab = new UserControls.UCCodeTextBox { Name = "txtCodeHesab", Lookup = HesabRows };
            this.txtCodeGorouhKala = new UserControls.UCCodeTextBox { Name = "txtCodeGorouhKala", Lookup = GorouhKalaRows };
            this.txtAzFactor = new System.Windows.Forms.TextBox { Name = "txtAzFactor", Text = "0" };
            this.txtTaFactor = new System.Windows.Forms.TextBox { Name = "txtTaFactor", Text = "9999999999" };
            this.labNameHesab = new System.Windows.Forms.Label { Name = "labNameHesab", AutoSize = true };
            this.labNameGorouhKala = new System.Windows.Forms.Label { Name = "labNameGorouhKala", AutoSize = true };
            this.labNoeAmaliat = new System.Windows.Forms.Label { Name = "labNoeAmaliat", AutoSize = true };
            this.paFactorType = new System.Windows.Forms.Panel { Name = "paFactorType", Height = 26 };
            this.rb1 = new System.Windows.Forms.RadioButton { Name = "rb1", Text = "فروش", AutoSize = true, Dock = System.Windows.Forms.DockStyle.Right };
            this.rb2 = new System.Windows.Forms.RadioButton { Name = "rb2", Text = "برگشت از فروش", AutoSize = true, Dock = System.Windows.Forms.DockStyle.Right };
            this.rb3 = new System.Windows.Forms.RadioButton { Name = "rb3", Text = "همه", AutoSize = true, Dock = System.Windows.Forms.DockStyle.Right };
            this.btnRegister = new System.Windows.Forms.Button { Name = "btnRegister", Text = "تایید" };
            this.btnCancel = new System.Windows.Forms.Button { Name = "btnCancel", Text = "انصراف" };
            this.btnChoose = new System.Windows.Forms.Button { Name = "btnChoose", Text = "انتخاب کالا" };
            this.tlpMain = new System.Windows.Forms.TableLayoutPanel { Name = "tlpMain", Dock = System.Windows.Forms.DockStyle.Fill, ColumnCount = 3 };
            this.SuspendLayout();
            this.paFactorType.Controls.Add(this.rb3);
            this.paFactorType.Controls.Add(this.rb2);
            this.paFactorType.Controls.Add(this.rb1);
            foreach (var row in new[] {
                new { Caption = "از تاریخ", Input = (System.Windows.Forms.Control)this.txtAzTarikh, Name = (System.Windows.Forms.Control)new System.Windows.Forms.Label() },
                new { Caption = "تا تاریخ", Input = (System.Windows.Forms.Control)this.txtTaTarikh, Name = (System.Windows.Forms.Control)new System.Windows.Forms.Label() },
                new { Caption = "کد حساب", Input = (System.Windows.Forms.Control)this.txtCodeHesab, Name = (System.Windows.Forms.Control)this.labNameHesab },
                new { Caption = "کد گروه کالا", Input = (System.Windows.Forms.Control)this.txtCodeGorouhKala, Name = (System.Windows.Forms.Control)this.labNameGorouhKala },
                new { Caption = "از فاکتور", Input = (System.Windows.Forms.Control)this.txtAzFactor, Name = (System.Windows.Forms.Control)new System.Windows.Forms.Label() },
                new { Caption = "تا فاکتور", Input = (System.Windows.Forms.Control)this.txtTaFactor, Name = (System.Windows.Forms.Control)new System.Windows.Forms.Label() },
                new { Caption = "نوع فاکتور", Input = (System.Windows.Forms.Control)this.paFactorType, Name = (System.Windows.Forms.Control)new System.Windows.Forms.Label() },
                new { Caption = "کالاها", Input = (System.Windows.Forms.Control)this.btnChoose, Name = (System.Windows.Forms.Control)this.labNoeAmaliat } })
            {
                this.tlpMain.Controls.Add(new System.Windows.Forms.Label { Text = row.Caption, AutoSize = true });
                this.tlpMain.Controls.Add(row.Input);
                this.tlpMain.Controls.Add(row.Name);
            }
            this.tlpMain.Controls.Add(this.btnRegister);
            this.tlpMain.Controls.Add(this.btnCancel);
            this.txtCodeHesab.Leave += new System.EventHandler(this.txtCodeHesab_Leave);
            this.txtCodeGorouhKala.Leave += new System.EventHandler(this.txtCodeGorouhKala_Leave);
            this.txtTaFactor.Leave += new System.EventHandler(this.txtTaFactor_Leave);
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnChoose.Click += new System.EventHandler(this.btnChoose_Click);
            //
            // frmGet_KarkerdKoliBazaryab
            //
            this.ClientSize = new System.Drawing.Size(520, 420);
            this.Controls.Add(this.tlpMain);
            this.Controls.Add(this.ucLevel);
            this.Name = "frmGet_KarkerdKoliBazaryab";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.frmGet_KarkerdBazaryabBRiz_Load);
            this.Shown += new System.EventHandler(this.frmGet_KarkerdBazaryabBRiz_Shown);
            this.ResumeLayout(false);
        }
    }
}
