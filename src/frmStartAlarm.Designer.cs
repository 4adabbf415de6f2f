namespace Elsanex
{
    partial class frmStartAlarm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.BtnEdit = new UserControls.UCButton();
            this.btnSave = new UserControls.UCButton();
            this.btnExit = new UserControls.UCButton();
            this.gBoxVamDar = new UserControls.NewUCGroupPanel();
            this.chBox_AgsatDar = new UserControls.MyCheckBox();
            this.TxtAgsatDarDay = new Amin8TextBox();
            this.chBox_AgsatPar = new UserControls.MyCheckBox();
            this.TxtAgsatParDay = new Amin8TextBox();
            this.PnlChek = new UserControls.NewUCGroupPanel();
            this.ChBoxChekDar = new UserControls.MyCheckBox();
            this.TxtChekDarDay = new Amin8TextBox();
            this.chBoxChekPar = new UserControls.MyCheckBox();
            this.TxtChekParDay = new Amin8TextBox();
            this.newAmin8GroupPanel4 = new UserControls.NewUCGroupPanel();
            this.chBox_VamDar = new UserControls.MyCheckBox();
            this.TxtAgsat_DarVamDay = new Amin8TextBox();
            this.chBox_VamPar = new UserControls.MyCheckBox();
            this.TxtAgsat_ParVamDay = new Amin8TextBox();
            this.newAmin8GroupPanel5 = new UserControls.NewUCGroupPanel();
            this.chbShowSefaresh = new UserControls.MyCheckBox();
            this.chbFM = new UserControls.MyCheckBox();
            this.txtRuzSeeAlarmModatFactor = new Amin8TextBox();
            this.ChBoxAlarmBachNumber = new UserControls.MyCheckBox();
            this.UCGPnlClienteleClub = new UserControls.NewUCGroupPanel();
            this.ChBoxBirthDate = new UserControls.MyCheckBox();
            this.TxtBirthDate = new Amin8TextBox();
            this.ChBoxSpouseBirthDate = new UserControls.MyCheckBox();
            this.TxtSpouseBirthDate = new Amin8TextBox();
            this.SuspendLayout();
            // 
            // gBoxVamDar
            // 
            this.gBoxVamDar.Name = "gBoxVamDar";
            this.gBoxVamDar.Text = "اقساط";
            this.gBoxVamDar.Size = new System.Drawing.Size(440, 88);
            this.chBox_AgsatDar.Name = "chBox_AgsatDar";
            this.chBox_AgsatDar.Text = "اقساط دریافتنی";
            this.chBox_AgsatDar.SetBounds(200, 22, 230, 24);
            this.chBox_AgsatDar.CheckedChanged += new System.EventHandler(this.chBox_AgsatDar_CheckedChanged);
            this.gBoxVamDar.Controls.Add(this.chBox_AgsatDar);
            this.TxtAgsatDarDay.Name = "TxtAgsatDarDay";
            this.TxtAgsatDarDay.SetBounds(90, 22, 100, 24);
            this.gBoxVamDar.Controls.Add(this.TxtAgsatDarDay);
            this.chBox_AgsatPar.Name = "chBox_AgsatPar";
            this.chBox_AgsatPar.Text = "اقساط پرداختنی";
            this.chBox_AgsatPar.SetBounds(200, 52, 230, 24);
            this.chBox_AgsatPar.CheckedChanged += new System.EventHandler(this.chBox_AgsatPar_CheckedChanged);
            this.gBoxVamDar.Controls.Add(this.chBox_AgsatPar);
            this.TxtAgsatParDay.Name = "TxtAgsatParDay";
            this.TxtAgsatParDay.SetBounds(90, 52, 100, 24);
            this.gBoxVamDar.Controls.Add(this.TxtAgsatParDay);
            this.flowLayoutPanel1.Controls.Add(this.gBoxVamDar);
            // 
            // PnlChek
            // 
            this.PnlChek.Name = "PnlChek";
            this.PnlChek.Text = "چک ها";
            this.PnlChek.Size = new System.Drawing.Size(440, 88);
            this.ChBoxChekDar.Name = "ChBoxChekDar";
            this.ChBoxChekDar.Text = "چک های دریافتنی";
            this.ChBoxChekDar.SetBounds(200, 22, 230, 24);
            this.ChBoxChekDar.CheckedChanged += new System.EventHandler(this.ChBoxChekDar_CheckedChanged);
            this.PnlChek.Controls.Add(this.ChBoxChekDar);
            this.TxtChekDarDay.Name = "TxtChekDarDay";
            this.TxtChekDarDay.SetBounds(90, 22, 100, 24);
            this.PnlChek.Controls.Add(this.TxtChekDarDay);
            this.chBoxChekPar.Name = "chBoxChekPar";
            this.chBoxChekPar.Text = "چک های پرداختنی";
            this.chBoxChekPar.SetBounds(200, 52, 230, 24);
            this.chBoxChekPar.CheckedChanged += new System.EventHandler(this.chBoxChekPar_CheckedChanged);
            this.PnlChek.Controls.Add(this.chBoxChekPar);
            this.TxtChekParDay.Name = "TxtChekParDay";
            this.TxtChekParDay.SetBounds(90, 52, 100, 24);
            this.PnlChek.Controls.Add(this.TxtChekParDay);
            this.flowLayoutPanel1.Controls.Add(this.PnlChek);
            // 
            // newAmin8GroupPanel4
            // 
            this.newAmin8GroupPanel4.Name = "newAmin8GroupPanel4";
            this.newAmin8GroupPanel4.Text = "وام ها";
            this.newAmin8GroupPanel4.Size = new System.Drawing.Size(440, 88);
            this.chBox_VamDar.Name = "chBox_VamDar";
            this.chBox_VamDar.Text = "اقساط وام دریافتنی";
            this.chBox_VamDar.SetBounds(200, 22, 230, 24);
            this.chBox_VamDar.CheckedChanged += new System.EventHandler(this.chBox_VamDar_CheckedChanged);
            this.newAmin8GroupPanel4.Controls.Add(this.chBox_VamDar);
            this.TxtAgsat_DarVamDay.Name = "TxtAgsat_DarVamDay";
            this.TxtAgsat_DarVamDay.SetBounds(90, 22, 100, 24);
            this.newAmin8GroupPanel4.Controls.Add(this.TxtAgsat_DarVamDay);
            this.chBox_VamPar.Name = "chBox_VamPar";
            this.chBox_VamPar.Text = "اقساط وام پرداختنی";
            this.chBox_VamPar.SetBounds(200, 52, 230, 24);
            this.chBox_VamPar.CheckedChanged += new System.EventHandler(this.chBox_VamPar_CheckedChanged);
            this.newAmin8GroupPanel4.Controls.Add(this.chBox_VamPar);
            this.TxtAgsat_ParVamDay.Name = "TxtAgsat_ParVamDay";
            this.TxtAgsat_ParVamDay.SetBounds(90, 52, 100, 24);
            this.newAmin8GroupPanel4.Controls.Add(this.TxtAgsat_ParVamDay);
            this.flowLayoutPanel1.Controls.Add(this.newAmin8GroupPanel4);
            // 
            // newAmin8GroupPanel5
            // 
            this.newAmin8GroupPanel5.Name = "newAmin8GroupPanel5";
            this.newAmin8GroupPanel5.Text = "سایر";
            this.newAmin8GroupPanel5.Size = new System.Drawing.Size(440, 118);
            this.chbShowSefaresh.Name = "chbShowSefaresh";
            this.chbShowSefaresh.Text = "نمایش سفارشات موجودی کم";
            this.chbShowSefaresh.SetBounds(200, 22, 230, 24);
            this.newAmin8GroupPanel5.Controls.Add(this.chbShowSefaresh);
            this.chbFM.Name = "chbFM";
            this.chbFM.Text = "هشدار فاکتور تمدید شده";
            this.chbFM.SetBounds(200, 52, 230, 24);
            this.chbFM.CheckedChanged += new System.EventHandler(this.chbFM_CheckedChanged);
            this.newAmin8GroupPanel5.Controls.Add(this.chbFM);
            this.txtRuzSeeAlarmModatFactor.Name = "txtRuzSeeAlarmModatFactor";
            this.txtRuzSeeAlarmModatFactor.SetBounds(90, 52, 100, 24);
            this.newAmin8GroupPanel5.Controls.Add(this.txtRuzSeeAlarmModatFactor);
            this.ChBoxAlarmBachNumber.Name = "ChBoxAlarmBachNumber";
            this.ChBoxAlarmBachNumber.Text = "هشدار شماره سری ساخت";
            this.ChBoxAlarmBachNumber.SetBounds(200, 82, 230, 24);
            this.newAmin8GroupPanel5.Controls.Add(this.ChBoxAlarmBachNumber);
            this.flowLayoutPanel1.Controls.Add(this.newAmin8GroupPanel5);
            // 
            // UCGPnlClienteleClub
            // 
            this.UCGPnlClienteleClub.Name = "UCGPnlClienteleClub";
            this.UCGPnlClienteleClub.Text = "مناسبت های اعضای باشگاه مشتریان";
            this.UCGPnlClienteleClub.Size = new System.Drawing.Size(440, 88);
            this.ChBoxBirthDate.Name = "ChBoxBirthDate";
            this.ChBoxBirthDate.Text = "تاریخ تولد";
            this.ChBoxBirthDate.SetBounds(200, 22, 230, 24);
            this.ChBoxBirthDate.CheckedChanged += new System.EventHandler(this.ChBoxBirthDate_CheckedChanged);
            this.UCGPnlClienteleClub.Controls.Add(this.ChBoxBirthDate);
            this.TxtBirthDate.Name = "TxtBirthDate";
            this.TxtBirthDate.SetBounds(90, 22, 100, 24);
            this.UCGPnlClienteleClub.Controls.Add(this.TxtBirthDate);
            this.ChBoxSpouseBirthDate.Name = "ChBoxSpouseBirthDate";
            this.ChBoxSpouseBirthDate.Text = "تاریخ تولد همسر";
            this.ChBoxSpouseBirthDate.SetBounds(200, 52, 230, 24);
            this.ChBoxSpouseBirthDate.CheckedChanged += new System.EventHandler(this.ChBoxSpouseBirthDate_CheckedChanged);
            this.UCGPnlClienteleClub.Controls.Add(this.ChBoxSpouseBirthDate);
            this.TxtSpouseBirthDate.Name = "TxtSpouseBirthDate";
            this.TxtSpouseBirthDate.SetBounds(90, 52, 100, 24);
            this.UCGPnlClienteleClub.Controls.Add(this.TxtSpouseBirthDate);
            this.flowLayoutPanel1.Controls.Add(this.UCGPnlClienteleClub);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.WrapContents = false;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Height = 36;
            this.panel2.Name = "panel2";
            this.panel2.Controls.Add(this.btnSave);
            this.panel2.Controls.Add(this.BtnEdit);
            this.panel2.Controls.Add(this.btnExit);
            this.btnSave.Name = "btnSave";
            this.btnSave.Text = "تایید (F1)";
            this.btnSave.SetBounds(6, 4, 100, 28);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.BtnEdit.Name = "BtnEdit";
            this.BtnEdit.Text = "ویرایش";
            this.BtnEdit.SetBounds(112, 4, 100, 28);
            this.BtnEdit.Click += new System.EventHandler(this.BtnEdit_Click);
            this.btnExit.Name = "btnExit";
            this.btnExit.Text = "خروج";
            this.btnExit.SetBounds(218, 4, 100, 28);
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // newAmin8GroupPanel1
            // 
            this.newAmin8GroupPanel1.Controls.Add(this.flowLayoutPanel1);
            this.newAmin8GroupPanel1.Controls.Add(this.panel2);
            this.newAmin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            // 
            // frmStartAlarm
            // 
            this.ClientSize = new System.Drawing.Size(470, 560);
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Name = "frmStartAlarm";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "هشدارهای شروع برنامه";
            this.Load += new System.EventHandler(this.frmStartAlarm_Load);
            this.ResumeLayout(false);
        }
    }
}
