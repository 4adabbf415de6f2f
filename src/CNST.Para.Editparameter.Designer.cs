namespace Elsanex
{
    partial class frmEditParameter
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.gbCodeAndName = new UserControls.UCGroupPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.laCode = new UserControls.UCLabel();
            this.labCode = new UserControls.UCLabel();
            this.laParaName = new UserControls.UCLabel();
            this.txtParaName = new Amin8TextBox();
            this.gbPublicType = new UserControls.UCGroupPanel();
            this.tblLytTypeContainer = new System.Windows.Forms.TableLayoutPanel();
            this.rbString = new UserControls.MyRadioButton();
            this.rbNumeric = new UserControls.MyRadioButton();
            this.rbMoney = new UserControls.MyRadioButton();
            this.rbDate = new UserControls.MyRadioButton();
            this.rbTimer = new UserControls.MyRadioButton();
            this.rbUserDefineType = new UserControls.MyRadioButton();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.laLen = new UserControls.UCLabel();
            this.txtLen = new Amin8TextBox();
            this.cb_UserDefineType = new UserControls.MyComboBox();
            this.tblLytTypeDetailesContainer = new System.Windows.Forms.TableLayoutPanel();
            this.rbWeekDays = new UserControls.MyRadioButton();
            this.rbDayStatus = new UserControls.MyRadioButton();
            this.tlpGroup = new System.Windows.Forms.TableLayoutPanel();
            this.laGroup = new UserControls.UCLabel();
            this.clbGroup = new System.Windows.Forms.CheckedListBox();
            this.gpTitle = new UserControls.UCGroupPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new UserControls.UCLabel();
            this.labUseIn = new UserControls.UCLabel();
            this.labMonth = new UserControls.UCLabel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.btnGhabol = new UserControls.UCButton();
            this.btnEslah = new UserControls.UCButton();
            this.btnRad = new UserControls.UCButton();

            // the parameter's code and name
            this.laCode.Text = "کد";
            this.labCode.Name = "labCode";
            this.laParaName.Text = "نام پارامتر";
            this.txtParaName.Name = "txtParaName";
            this.txtParaName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtParaName_KeyDown);
            this.txtParaName.Leave += new System.EventHandler(this.txtParaName_Leave);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.Controls.Add(this.laCode, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.labCode, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.laParaName, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.txtParaName, 1, 1);
            this.gbCodeAndName.Controls.Add(this.tableLayoutPanel5);
            this.gbCodeAndName.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbCodeAndName.Height = 70;

            // the kind of value: text, number, money, date, time or a type of the user's; numbers and money take a length
            this.rbString.Text = "متن";
            this.rbNumeric.Text = "عدد";
            this.rbMoney.Text = "مبلغ";
            this.rbDate.Text = "تاریخ";
            this.rbDate.Tag = "4";
            this.rbTimer.Text = "زمان";
            this.rbUserDefineType.Text = "نوع کاربر";
            this.rbString.Checked = true;
            this.tblLytTypeContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblLytTypeContainer.ColumnCount = 6;
            this.tblLytTypeContainer.Height = 30;
            this.rbString.Name = "rbString";
            this.rbNumeric.Name = "rbNumeric";
            this.rbMoney.Name = "rbMoney";
            this.rbDate.Name = "rbDate";
            this.rbTimer.Name = "rbTimer";
            this.rbUserDefineType.Name = "rbUserDefineType";
            foreach (var kind in new[] { this.rbString, this.rbNumeric, this.rbMoney, this.rbDate, this.rbTimer, this.rbUserDefineType })
            {
                kind.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rb_KeyDown);
                this.tblLytTypeContainer.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F / 6));
                this.tblLytTypeContainer.Controls.Add(kind);
            }
            this.laLen.Text = "حداکثر ارقام";
            this.txtLen.Name = "txtLen";
            this.txtLen.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLen_KeyDown);
            this.cb_UserDefineType.Name = "cb_UserDefineType";
            this.cb_UserDefineType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cb_UserDefineType_KeyDown);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel4.ColumnCount = 3;
            this.tableLayoutPanel4.Height = 30;
            this.tableLayoutPanel4.Controls.Add(this.laLen, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.txtLen, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.cb_UserDefineType, 2, 0);
            // the group of the kind: by week days or by day status
            this.rbWeekDays.Text = "روزهای هفته";
            this.rbWeekDays.Tag = "1";
            this.rbWeekDays.Checked = true;
            this.rbDayStatus.Text = "وضعیت روز";
            this.rbDayStatus.Tag = "2";
            this.rbWeekDays.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rb_KeyDown);
            this.rbDayStatus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.rb_KeyDown);
            this.tblLytTypeDetailesContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this.tblLytTypeDetailesContainer.ColumnCount = 2;
            this.tblLytTypeDetailesContainer.Height = 30;
            this.tblLytTypeDetailesContainer.Controls.Add(this.rbWeekDays, 0, 0);
            this.tblLytTypeDetailesContainer.Controls.Add(this.rbDayStatus, 1, 0);
            this.laGroup.Text = "گروه";
            this.clbGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpGroup.ColumnCount = 2;
            this.tlpGroup.Controls.Add(this.laGroup, 0, 0);
            this.tlpGroup.Controls.Add(this.clbGroup, 1, 0);
            this.gbPublicType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbPublicType.Controls.Add(this.tlpGroup);
            this.gbPublicType.Controls.Add(this.tblLytTypeDetailesContainer);
            this.gbPublicType.Controls.Add(this.tableLayoutPanel4);
            this.gbPublicType.Controls.Add(this.tblLytTypeContainer);
            foreach (System.Windows.Forms.Control input in new System.Windows.Forms.Control[] { this.txtParaName, this.txtLen, this.cb_UserDefineType })
            {
                input.Enter += new System.EventHandler(this.cEnter);
                input.Leave += new System.EventHandler(this.cLeave);
            }

            // where the parameter is used, and its month
            this.label1.Text = "محل استفاده";
            this.labUseIn.Name = "labUseIn";
            this.labMonth.Name = "labMonth";
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.labUseIn, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.labMonth, 2, 0);
            this.gpTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.gpTitle.Height = 30;
            this.gpTitle.Controls.Add(this.tableLayoutPanel2);

            // accept (F2), correct (F3), reject (F4)
            this.btnGhabol.Text = "قبول";
            this.btnEslah.Text = "اصلاح";
            this.btnRad.Text = "رد";
            this.btnGhabol.Click += new System.EventHandler(this.btnGhabol_Click);
            this.btnEslah.Click += new System.EventHandler(this.btnEslah_Click);
            this.btnRad.Click += new System.EventHandler(this.btnRad_Click);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel3.ColumnCount = 3;
            this.tableLayoutPanel3.Height = 34;
            this.tableLayoutPanel3.Controls.Add(this.btnGhabol, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnEslah, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.btnRad, 2, 0);

            this.Controls.Add(this.gbPublicType);
            this.Controls.Add(this.gbCodeAndName);
            this.Controls.Add(this.gpTitle);
            this.Controls.Add(this.tableLayoutPanel3);
            this.ClientSize = new System.Drawing.Size(520, 300);
            this.KeyPreview = true;
            this.Name = "frmEditParameter";
            this.Text = "تعریف پارامتر";
            this.Load += new System.EventHandler(this.frmEditParameter_Load);
            this.Shown += new System.EventHandler(this.frmEditParameter_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmEditParameter_KeyDown);
        }
    }
}
