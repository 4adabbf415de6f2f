#region

using clsControler;
using DataBaseControlers;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Utilities;
using UserControls;

#endregion

namespace Elsanex
{
    public partial class frmListBedBes
    {
        private IContainer components;
        private NewUCGroupPanel groupBox1;
        private UCLabel labTaTarikh;
        private UCLabel labEndDateBedBes;
        private UCLabel label3;
        private UCLabel labNameHesab;
        private Amin8LevelAfloat ucLevel;
        private Panel panel1;
        private UCButton btnSabt;
        private UCButton btnExit;
        private Panel PanAll;
        private MyCheckBox chBoxTafzel;
        private MyCheckBox chBoxMoein;
        private Amin8TextBox txtCodeHesab;
        private Amin8TextBox txtTaTarikh;
        private Amin8TextBox txtEndDateBedBes;
        private Amin8TextBox TxtDateModate;
        private UCLabel LabDateModate;
        private Panel pnlDateModate;
        private Panel pnlTaTarikh;
        private Panel pnlDateBedBes;
        private Panel pnlCodeHesab;
        private Panel pnlChBoxMoinTafzil;
        private Panel pnlLastDateSaleBuy;
        private MyCheckBox ChBoxLastDateSaleBuy;
        private MyCheckBox ChBoxWithoutEndDoc;
        private Panel pnlShowWithoutEndDoc;

        #region Methods

        /// <summary>
        /// در هنگام بارگذاری فرم گزارش گیری تنظیمات به صورت قرار گیری در جای خود می باشند
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmListBedBes_Load(object sender, EventArgs e)
        {
            AltKeyAcceptorAndProcess = false;
            EvaluateForm();
            KeyPreview = true;
            DefineKey();
            ucLevel.Title1 = "سرحسابها : " + clsStringFormating.AddSpaceLeft(MyFunctions.GetLevel1()) +
                             "                              ";
            ucLevel.Title2 = "حسابهای کل : " + clsStringFormating.AddSpaceLeft(MyFunctions.GetLevel2());
            ucLevel.Title3 = "حسابهای معین : " + clsStringFormating.AddSpaceLeft(MyFunctions.GetLevel3());
            chBoxTafzel.Visible = objSelects.TableInfo.IsExistLevel3;
            chBoxMoein.Visible = objSelects.GroupInfo.LevelToGroup > 2;
            if (ShowWithoutEndDoc)
            {
                DateTime pAzTarikh = clsControler.MyFunctions.GetAzTarikh(CurrentUsers);
                DateTime pTaTarikh = clsControler.MyFunctions.GetTaTarikh(CurrentUsers);
                pAzTarikh = pAzTarikh.AddDays(-36500);
                pTaTarikh = pTaTarikh.AddDays(-36500);
                txtTaTarikh.Text = clsConvertor.ChangeMiladiToShamsi(pTaTarikh);
                TxtDateModate.Text = clsConvertor.ChangeMiladiToShamsi(pAzTarikh);
            }
            else
                GiveCreditToTaTarikh();
        }

        /// <summary>
        /// اجرای کلیدهای میانبر
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmListBedBes_KeyDown(object sender, KeyEventArgs e)
        {
            KeyAct(sender, e);
        }

        /// <summary>
        /// تکمیل کد حساب در صورت دستی زدن متن
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtCodeHesab_Leave(object sender, EventArgs e)
        {
            DoLeaveCodeHesab();
        }

        /// <summary>
        /// برای انتخاب معین
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chBoxMoein_CheckedChanged(object sender, EventArgs e)
        {
            DoCheckChangeMoein();
        }

        /// <summary>
        /// برای انتخاب تفصیل
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chBoxTafzel_CheckedChanged(object sender, EventArgs e)
        {
            DoCheckChangeTafzel();
        }

        /// <summary>
        /// برای ثبت اطلاعات در فرم
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSabt_Click(object sender, EventArgs e)
        {
            DoBtnSabt();
        }

        /// <summary>
        /// برای خروج از فرم
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExit_Click(object sender, EventArgs e)
        {
            DoExit();
        }

        /// <summary>
        /// تعریف کلیدهای میانبر
        /// </summary>
        private void DefineKey()
        {
            btnSabt.Text = "ENTER-ثبت";
            btnExit.Text = "ESC-بازگشت";
        }

        /// <summary>
        /// خروج از فرم
        /// </summary>
        private void DoExit()
        {
            Close();
        }

        /// <summary>
        /// برای برگشت به عقب در هنگام جدا شدن
        /// </summary>
        private void SelectPreviousControl()
        {
            DoUnHighlightItem();
            Control A;
            Control B = this;
            Control C = GetNextControl(B, false);

            if (C is UserControl)
                C = GetNextControl(C, false);
            while (C != null && (C.TabStop == false || C.Enabled == false || C.Visible == false))
            {
                C = GetNextControl(C, false);
                if (C is UserControl)
                    C = GetNextControl(C, false);
            }
            A = C;
            if (C != null)
            {
                C.Select();
                B = A;
            }
            DoHighLightItem();
        }

        /// <summary>
        /// برای برگشت به جلو در هنگام جدا شدن
        /// </summary>
        private void SelectNextControl()
        {
            DoUnHighlightItem();
            Control A;
            Control B = this;
            Control C = GetNextControl(B, true);

            while (C != null && (C.TabStop == false || C.Enabled == false || C.Visible == false))
            {
                C = GetNextControl(C, true);
            }
            A = C;
            if (C != null)
            {
                C.Select();
                B = A;
            }
            DoHighLightItem();
        }

        /// <summary>
        /// آزادسازی منابع فرم
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmListBedBes));
            this.groupBox1 = new NewUCGroupPanel();
            this.label3 = new UCLabel();
            this.labEndDateBedBes = new UCLabel();
            this.LabDateModate = new UCLabel();
            this.labTaTarikh = new UCLabel();
            this.txtEndDateBedBes = new Amin8TextBox();
            this.txtCodeHesab = new Amin8TextBox();
            this.TxtDateModate = new Amin8TextBox();
            this.chBoxMoein = new MyCheckBox();
            this.labNameHesab = new UCLabel();
            this.chBoxTafzel = new MyCheckBox();
            this.panel1 = new Panel();
            this.btnSabt = new UCButton();
            this.btnExit = new UCButton();
            this.ucLevel = new Amin8LevelAfloat();
            this.PanAll = new Panel();
            this.txtTaTarikh = new Amin8TextBox();
            this.pnlDateModate = new Panel();
            this.pnlChBoxMoinTafzil = new Panel();
            this.pnlTaTarikh = new Panel();
            this.pnlDateBedBes = new Panel();
            this.pnlCodeHesab = new Panel();
            this.pnlLastDateSaleBuy = new Panel();
            this.ChBoxLastDateSaleBuy = new MyCheckBox();
            this.ChBoxWithoutEndDoc = new MyCheckBox();
            this.pnlShowWithoutEndDoc = new Panel();
            this.groupBox1.SuspendLayout();
            this.pnlDateModate.SuspendLayout();
            this.pnlChBoxMoinTafzil.SuspendLayout();
            this.pnlTaTarikh.SuspendLayout();
            this.pnlDateBedBes.SuspendLayout();
            this.pnlCodeHesab.SuspendLayout();
            this.pnlLastDateSaleBuy.SuspendLayout();
            this.pnlShowWithoutEndDoc.SuspendLayout();
            this.panel1.SuspendLayout();
            this.PanAll.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.LightSkyBlue;
            this.groupBox1.BorderColor = System.Drawing.Color.CornflowerBlue;
            this.groupBox1.BorderRadius = 6;
            this.groupBox1.BorderWidth = 1F;
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.labEndDateBedBes);
            this.groupBox1.Controls.Add(this.LabDateModate);
            this.groupBox1.Controls.Add(this.labTaTarikh);
            this.groupBox1.Controls.Add(this.txtEndDateBedBes);
            this.groupBox1.Controls.Add(this.txtCodeHesab);
            this.groupBox1.Controls.Add(this.TxtDateModate);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 200);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(322, 128);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TitleBackColor = System.Drawing.Color.PowderBlue;
            this.groupBox1.TitleBorderColor = System.Drawing.Color.SkyBlue;
            this.groupBox1.TitleHeight = 24;
            this.groupBox1.TitleText = "مشخصات حساب";

            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(229, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(81, 16);
            this.label3.TabIndex = 2;
            this.label3.Text = "کد حساب";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label3.UseGradient = true;
            // 
            // labEndDateBedBes
            // 
            this.labEndDateBedBes.BackColor = System.Drawing.Color.Transparent;
            this.labEndDateBedBes.ForeColor = System.Drawing.Color.Black;
            this.labEndDateBedBes.Location = new System.Drawing.Point(200, 9);
            this.labEndDateBedBes.Name = "labEndDateBedBes";
            this.labEndDateBedBes.Size = new System.Drawing.Size(110, 16);
            this.labEndDateBedBes.TabIndex = 5;
            this.labEndDateBedBes.Text = "تاریخ برگه بدهکاران";
            this.labEndDateBedBes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labEndDateBedBes.UseGradient = true;
            // 
            // LabDateModate
            // 
            this.LabDateModate.BackColor = System.Drawing.Color.Transparent;
            this.LabDateModate.ForeColor = System.Drawing.Color.Black;
            this.LabDateModate.Location = new System.Drawing.Point(213, 75);
            this.LabDateModate.Name = "LabDateModate";
            this.LabDateModate.Size = new System.Drawing.Size(97, 16);
            this.LabDateModate.TabIndex = 7;
            this.LabDateModate.Text = "دتا ریخ تنزیل";
            this.LabDateModate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LabDateModate.UseGradient = true;
            // 
            // labTaTarikh
            // 
            this.labTaTarikh.BackColor = System.Drawing.Color.Transparent;
            this.labTaTarikh.ForeColor = System.Drawing.Color.Black;
            this.labTaTarikh.Location = new System.Drawing.Point(238, 110);
            this.labTaTarikh.Name = "labTaTarikh";
            this.labTaTarikh.Size = new System.Drawing.Size(72, 16);
            this.labTaTarikh.TabIndex = 9;
            this.labTaTarikh.Text = "تا تاریخ";
            this.labTaTarikh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labTaTarikh.UseGradient = true;
            // 
            // txtEndDateBedBes
            // 
            this.txtEndDateBedBes.Location = new System.Drawing.Point(1, 6);
            this.txtEndDateBedBes.MaxLength = 10;
            this.txtEndDateBedBes.Name = "txtEndDateBedBes";
            this.txtEndDateBedBes.Size = new System.Drawing.Size(173, 23);
            this.txtEndDateBedBes.TabIndex = 6;
            // 
            // txtCodeHesab
            // 
            this.txtCodeHesab.Location = new System.Drawing.Point(1, 39);
            this.txtCodeHesab.MaxLength = 50;
            this.txtCodeHesab.Name = "txtCodeHesab";
            this.txtCodeHesab.Size = new System.Drawing.Size(173, 23);
            this.txtCodeHesab.TabIndex = 3;
            this.txtCodeHesab.Leave += new System.EventHandler(this.txtCodeHesab_Leave);
            // 
            // TxtDateModate
            // 
            this.TxtDateModate.Location = new System.Drawing.Point(1, 72);
            this.TxtDateModate.Name = "TxtDateModate";
            this.TxtDateModate.Size = new System.Drawing.Size(173, 23);
            this.TxtDateModate.TabIndex = 8;
            this.TxtDateModate.Text = "1390/02/04";
            // 
            // chBoxMoein
            // 
            this.chBoxMoein.Checked = true;
            this.chBoxMoein.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chBoxMoein.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chBoxMoein.Location = new System.Drawing.Point(174, 5);
            this.chBoxMoein.Name = "chBoxMoein";
            this.chBoxMoein.Size = new System.Drawing.Size(148, 20);
            this.chBoxMoein.TabIndex = 0;
            this.chBoxMoein.Text = "گزارش بر اساس حساب معین";
            this.chBoxMoein.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chBoxMoein.CheckedChanged += new System.EventHandler(this.chBoxMoein_CheckedChanged);
            // 
            // labNameHesab
            // 
            this.labNameHesab.BackColor = System.Drawing.Color.Transparent;
            this.labNameHesab.ForeColor = System.Drawing.Color.Black;
            this.labNameHesab.Location = new System.Drawing.Point(222, 12);
            this.labNameHesab.Name = "labNameHesab";
            this.labNameHesab.Size = new System.Drawing.Size(94, 16);
            this.labNameHesab.TabIndex = 1;
            this.labNameHesab.Text = "نام حساب";
            this.labNameHesab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labNameHesab.UseGradient = true;
            // 
            // chBoxTafzel
            // 
            this.chBoxTafzel.Checked = true;
            this.chBoxTafzel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chBoxTafzel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chBoxTafzel.Location = new System.Drawing.Point(174, 6);
            this.chBoxTafzel.Name = "chBoxTafzel";
            this.chBoxTafzel.Size = new System.Drawing.Size(148, 20);
            this.chBoxTafzel.TabIndex = 2;
            this.chBoxTafzel.Text = "گزارش بر اساس حساب تفصیل";
            this.chBoxTafzel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chBoxTafzel.CheckedChanged += new System.EventHandler(this.chBoxTafzel_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
            this.panel1.Controls.Add(this.btnSabt);
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 328);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(322, 40);
            this.panel1.TabIndex = 7;
            // 
            // btnSabt
            // 
            this.btnSabt.BackColor = System.Drawing.Color.Transparent;
            this.btnSabt.ImgIndex = 12;
            this.btnSabt.ImgLocation = new System.Drawing.Point(87, 2);
            this.btnSabt.Location = new System.Drawing.Point(8, 0);
            this.btnSabt.Name = "btnSabt";
            this.btnSabt.Size = new System.Drawing.Size(153, 40);
            this.btnSabt.TabIndex = 0;
            this.btnSabt.Click += new System.EventHandler(this.btnSabt_Click);
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.Transparent;
            this.btnExit.ImgIndex = 18;
            this.btnExit.ImgLocation = new System.Drawing.Point(86, 3);
            this.btnExit.Location = new System.Drawing.Point(180, 0);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(133, 40);
            this.btnExit.TabIndex = 1;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // ucLevel
            // 
            this.ucLevel.BackColor = System.Drawing.Color.Transparent;
            this.ucLevel.CodeLevel1 = "";
            this.ucLevel.CodeLevel2 = "";
            this.ucLevel.CodeLevel3 = "";
            this.ucLevel.CustCtrlGroup = null;
            this.ucLevel.ExistLevel3 = false;
            this.ucLevel.LevelCount = 3;
            this.ucLevel.ListIDLevel1 = ((System.Collections.Generic.List<long>)(resources.GetObject("ucLevel.ListIDLevel1")));
            this.ucLevel.ListIDLevel2 = ((System.Collections.Generic.List<long>)(resources.GetObject("ucLevel.ListIDLevel2")));
            this.ucLevel.ListIDLevel3 = ((System.Collections.Generic.List<long>)(resources.GetObject("ucLevel.ListIDLevel3")));
            this.ucLevel.Location = new System.Drawing.Point(0, 137);
            this.ucLevel.Name = "ucLevel";
            this.ucLevel.Size = new System.Drawing.Size(348, 176);
            this.ucLevel.TabIndex = 10;
            // 
            // PanAll
            // 
            this.PanAll.BackColor = System.Drawing.Color.Transparent;
            this.PanAll.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PanAll.Controls.Add(this.ucLevel);
            this.PanAll.Controls.Add(this.groupBox1);
            this.PanAll.Controls.Add(this.panel1);
            this.PanAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanAll.Location = new System.Drawing.Point(0, 0);
            this.PanAll.Name = "PanAll";
            this.PanAll.Size = new System.Drawing.Size(322, 368);
            this.PanAll.TabIndex = 0;
            // 
            // txtTaTarikh
            // 
            this.txtTaTarikh.Location = new System.Drawing.Point(1, 105);
            this.txtTaTarikh.MaxLength = 10;
            this.txtTaTarikh.Name = "txtTaTarikh";
            this.txtTaTarikh.Size = new System.Drawing.Size(173, 23);
            this.txtTaTarikh.TabIndex = 0;
            this.txtTaTarikh.Text = "1390/05/03";
            // 
            // pnlDateModate
            // 
            this.pnlDateModate.Location = new System.Drawing.Point(13, 44);
            this.pnlDateModate.Name = "pnlDateModate";
            this.pnlDateModate.Size = new System.Drawing.Size(183, 34);
            this.pnlDateModate.TabIndex = 1;
            // 
            // pnlChBoxMoinTafzil
            // 
            this.pnlChBoxMoinTafzil.Controls.Add(this.chBoxMoein);
            this.pnlChBoxMoinTafzil.Controls.Add(this.chBoxTafzel);
            this.pnlChBoxMoinTafzil.Location = new System.Drawing.Point(47, 33);
            this.pnlChBoxMoinTafzil.Name = "pnlChBoxMoinTafzil";
            this.pnlChBoxMoinTafzil.Size = new System.Drawing.Size(327, 30);
            this.pnlChBoxMoinTafzil.TabIndex = 1;
            // 
            // pnlTaTarikh
            // 
            this.groupBox1.Controls.Add(this.txtTaTarikh);
            this.pnlTaTarikh.Location = new System.Drawing.Point(13, 110);
            this.pnlTaTarikh.Name = "pnlTaTarikh";
            this.pnlTaTarikh.Size = new System.Drawing.Size(183, 34);
            this.pnlTaTarikh.TabIndex = 3;
            // 
            // pnlDateBedBes
            // 
            this.pnlDateBedBes.Controls.Add(this.labNameHesab);
            this.pnlDateBedBes.Controls.Add(this.pnlTaTarikh);
            this.pnlDateBedBes.Controls.Add(this.pnlDateModate);
            this.pnlDateBedBes.Controls.Add(this.pnlChBoxMoinTafzil);
            this.pnlDateBedBes.Controls.Add(this.pnlCodeHesab);
            this.pnlDateBedBes.Controls.Add(this.pnlShowWithoutEndDoc);
            this.pnlDateBedBes.Controls.Add(this.pnlLastDateSaleBuy);
            this.pnlDateBedBes.Location = new System.Drawing.Point(0, 0);
            this.pnlDateBedBes.Name = "pnlDateBedBes";
            this.pnlDateBedBes.Size = new System.Drawing.Size(322, 193);
            this.pnlDateBedBes.TabIndex = 0;
            // 
            // pnlCodeHesab
            // 
            this.pnlCodeHesab.Location = new System.Drawing.Point(13, 77);
            this.pnlCodeHesab.Name = "pnlCodeHesab";
            this.pnlCodeHesab.Size = new System.Drawing.Size(183, 34);
            this.pnlCodeHesab.TabIndex = 2;
            // 
            // pnlLastDateSaleBuy
            // 
            this.pnlLastDateSaleBuy.Controls.Add(this.ChBoxLastDateSaleBuy);
            this.pnlLastDateSaleBuy.Location = new System.Drawing.Point(47, 163);
            this.pnlLastDateSaleBuy.Name = "pnlLastDateSaleBuy";
            this.pnlLastDateSaleBuy.Size = new System.Drawing.Size(327, 30);
            this.pnlLastDateSaleBuy.TabIndex = 4;
            this.pnlLastDateSaleBuy.Visible = false;
            // 
            // ChBoxLastDateSaleBuy
            // 
            this.ChBoxLastDateSaleBuy.Checked = true;
            this.ChBoxLastDateSaleBuy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChBoxLastDateSaleBuy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ChBoxLastDateSaleBuy.Location = new System.Drawing.Point(-15, 5);
            this.ChBoxLastDateSaleBuy.Name = "ChBoxLastDateSaleBuy";
            this.ChBoxLastDateSaleBuy.Size = new System.Drawing.Size(327, 20);
            this.ChBoxLastDateSaleBuy.TabIndex = 3;
            this.ChBoxLastDateSaleBuy.Text = "نمایش معامله اشخاص که بر روی آنها تاریخ مانده گذاشته شده است";
            this.ChBoxLastDateSaleBuy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ChBoxWithoutEndDoc
            // 
            this.ChBoxWithoutEndDoc.Checked = true;
            this.ChBoxWithoutEndDoc.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChBoxWithoutEndDoc.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ChBoxWithoutEndDoc.Location = new System.Drawing.Point(-14, 4);
            this.ChBoxWithoutEndDoc.Name = "ChBoxWithoutEndDoc";
            this.ChBoxWithoutEndDoc.Size = new System.Drawing.Size(327, 20);
            this.ChBoxWithoutEndDoc.TabIndex = 11;
            this.ChBoxWithoutEndDoc.Text = "نمایش معامله اشخاص که بر روی آنها بروز بار مالی گذاشته شده است";
            this.ChBoxWithoutEndDoc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlShowWithoutEndDoc
            // 
            this.pnlShowWithoutEndDoc.Controls.Add(this.ChBoxWithoutEndDoc);
            this.pnlShowWithoutEndDoc.Location = new System.Drawing.Point(47, 143);
            this.pnlShowWithoutEndDoc.Name = "pnlShowWithoutEndDoc";
            this.pnlShowWithoutEndDoc.Size = new System.Drawing.Size(327, 30);
            this.pnlShowWithoutEndDoc.TabIndex = 12;
            this.pnlShowWithoutEndDoc.Visible = false;
            // 
            // frmListBedBes
            // 
            this.AcceptButton = this.btnSabt;
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(322, 368);
            this.Controls.Add(this.PanAll);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.ImeMode = System.Windows.Forms.ImeMode.On;
            this.Name = "frmListBedBes";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TahomaFont = false;
            this.Text = "برگه بدهکاران";
            this.Load += new System.EventHandler(this.frmListBedBes_Load);
            this.groupBox1.ResumeLayout(false);
            this.pnlDateModate.ResumeLayout(false);
            this.pnlDateModate.PerformLayout();
            this.pnlChBoxMoinTafzil.ResumeLayout(false);
            this.pnlTaTarikh.ResumeLayout(false);
            this.pnlTaTarikh.PerformLayout();
            this.pnlDateBedBes.ResumeLayout(false);
            this.pnlDateBedBes.PerformLayout();
            this.pnlCodeHesab.ResumeLayout(false);
            this.pnlCodeHesab.PerformLayout();
            this.pnlLastDateSaleBuy.ResumeLayout(false);
            this.pnlShowWithoutEndDoc.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.PanAll.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion Methods
    }
}
