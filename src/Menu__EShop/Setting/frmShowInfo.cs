/*
 * Shows one record's code, record ID, name and date in a right-to-left dialog, laid out as a
 * three-column table with a copy button beside the code and the record ID. The constructor stores
 * the caller's values and then fills the labels. Each copy button puts its label's text on the
 * clipboard and highlights itself while resetting the other. DoPre and DoNext step a BindingSource
 * and refill the labels from the current row. OK, Exit and Escape all go through DoExit.
 */
using DataBaseControlers;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Utilities;
using System.Linq;
using UserControls;

namespace Elsanex.Menu__EShop.Setting
{
    public class frmShowInfo : Amin8Form
    {
        private System.ComponentModel.IContainer components = null;
        private UserControls.NewUCGroupPanel amin8GroupPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel paBtn;
        private UserControls.UCButton btnExit;
        private UserControls.UCButton btnOK;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private UserControls.UCLabel laAzCodeKala;
        private UserControls.UCLabel ucLabel1;
        private UserControls.UCLabel LabCode;
        private UserControls.UCLabel LabRecordID;
        private UserControls.UCButton BtnCopyCode;
        private UserControls.UCButton BtnCopyRecordID;
        public UserControls.UCLabel labName;
        private UserControls.UCLabel LblDate;
        public UserControls.UCLabel LabDate;
        private System.Windows.Forms.PictureBox pgrdUpdate = new System.Windows.Forms.PictureBox(), pgrdInsert = new System.Windows.Forms.PictureBox();

        bool CopyCode = false;//برای مشخص کردن آخرین ریت ترک قرار گرفته شده در قسمت کد
        /// <summary>
        /// Mirrors CopyCode: a copy click sets exactly one of the two flags, and both stay false
        /// until the first click.
        /// </summary>
        bool CopyRecordID = false;

        /// <summary>
        /// Keep the Action and RowVersion values read by DoPre or DoNext. They persist between
        /// calls, so a null column leaves the value from an earlier row in place.
        /// </summary>
        byte kma = 0;
        long kmb = 0;

        public decimal code { get; set; }
        public string RecordID { get; set; }
        public byte TypeShow { get; set; }
        public long RowVersion { get; set; }

        public frmShowInfo(EnSetrr pESetrr, user pCurrentUser, decimal code, byte TypeShow, string name, string RecordID, string DateSend, string TimeSend, long RowVersion)
            : base(pESetrr, pCurrentUser)
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //
            this.code = code;
            this.RecordID = RecordID;
            this.TypeShow = TypeShow;
            this.RowVersion = RowVersion;

            // The labels are created here, so the label assignments below must come after this
            // call.
            InitializeComponent();


            // LabDate is not filled here and starts empty; only DoPre or DoNext write it.
            LabCode.Text = this.code.ToString();
            LabRecordID.Text = this.RecordID;
            labName.Text = name;

            // Set after InitializeComponent, so it replaces the designer's 614x311 client size.
            this.Size = new Size(630, 350);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The table has four rows of 25% and columns of 25/50/25%. labName spans all three columns
        /// of row 0, and each following row holds a caption, a value and, for code and record ID, a
        /// copy button.
        /// </summary>
        private void InitializeComponent()
        {
            this.amin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labName = new UserControls.UCLabel();
            this.laAzCodeKala = new UserControls.UCLabel();
            this.LabCode = new UserControls.UCLabel();
            this.BtnCopyCode = new UserControls.UCButton();
            this.ucLabel1 = new UserControls.UCLabel();
            this.LabRecordID = new UserControls.UCLabel();
            this.BtnCopyRecordID = new UserControls.UCButton();
            this.LblDate = new UserControls.UCLabel();
            this.LabDate = new UserControls.UCLabel();
            this.paBtn = new System.Windows.Forms.Panel();
            this.btnOK = new UserControls.UCButton();
            this.btnExit = new UserControls.UCButton();
            this.amin8GroupPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.paBtn.SuspendLayout();
            this.SuspendLayout();
            // 
            // amin8GroupPanel1
            // 
            this.amin8GroupPanel1.Controls.Add(this.panel1);
            this.amin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amin8GroupPanel1.Name = "amin8GroupPanel1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Controls.Add(this.labName, 0, 0);
            this.tableLayoutPanel1.SetColumnSpan(this.labName, 3);
            this.tableLayoutPanel1.Controls.Add(this.laAzCodeKala, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.LabCode, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.BtnCopyCode, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.ucLabel1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.LabRecordID, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.BtnCopyRecordID, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.LblDate, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.LabDate, 1, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // labName
            // 
            this.labName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labName.Name = "labName";
            this.labName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // laAzCodeKala
            // 
            this.laAzCodeKala.Dock = System.Windows.Forms.DockStyle.Fill;
            this.laAzCodeKala.Name = "laAzCodeKala";
            this.laAzCodeKala.Text = "کد کالا :";
            this.laAzCodeKala.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LabCode
            // 
            this.LabCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LabCode.Name = "LabCode";
            this.LabCode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BtnCopyCode
            // 
            this.BtnCopyCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnCopyCode.Name = "BtnCopyCode";
            this.BtnCopyCode.Text = "کپی";
            this.BtnCopyCode.Click += new System.EventHandler(this.BtnCopyCode_Click);
            // 
            // ucLabel1
            // 
            this.ucLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucLabel1.Name = "ucLabel1";
            this.ucLabel1.Text = "شناسه رکورد :";
            this.ucLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LabRecordID
            // 
            this.LabRecordID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LabRecordID.Name = "LabRecordID";
            this.LabRecordID.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BtnCopyRecordID
            // 
            this.BtnCopyRecordID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BtnCopyRecordID.Name = "BtnCopyRecordID";
            this.BtnCopyRecordID.Text = "کپی";
            this.BtnCopyRecordID.Click += new System.EventHandler(this.BtnCopyRecordID_Click);
            // 
            // LblDate
            // 
            this.LblDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblDate.Name = "LblDate";
            this.LblDate.Text = "تاریخ :";
            this.LblDate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LabDate
            // 
            this.LabDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LabDate.Name = "LabDate";
            this.LabDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // paBtn
            // 
            this.paBtn.Controls.Add(this.btnOK);
            this.paBtn.Controls.Add(this.btnExit);
            this.paBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.paBtn.Height = 45;
            this.paBtn.Name = "paBtn";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(10, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(90, 30);
            this.btnOK.Text = "تایید";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(110, 8);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(90, 30);
            this.btnExit.Text = "خروج";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // frmShowInfo
            // 
            this.ClientSize = new System.Drawing.Size(614, 311);
            this.Controls.Add(this.amin8GroupPanel1);
            this.Controls.Add(this.paBtn);
            this.Name = "frmShowInfo";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.amin8GroupPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.paBtn.ResumeLayout(false);
            this.ResumeLayout(false);
        }


        #region Copy CodeKala And RecordID
        private void BtnCopyCode_Click(object sender, EventArgs e)
        {
            CopyCode = true;
            CopyRecordID = false;

            BtnCopyCode.BackColor = System.Drawing.Color.LightBlue; //میشه رنگش را عوض کرد
            BtnCopyRecordID.BackColor = System.Drawing.Color.White;//پس زمینه

            // Clipboard.SetText rejects null or empty text. The code label always has text, since
            // it comes from a decimal.
            Clipboard.SetText(LabCode.Text);
        }

        private void BtnCopyRecordID_Click(object sender, EventArgs e)
        {
            CopyCode = false;
            CopyRecordID = true;

            BtnCopyRecordID.BackColor = System.Drawing.Color.LightBlue; //میشه رنگش را عوض کرد
            BtnCopyCode.BackColor = System.Drawing.Color.White;//پس زمینه

            // Unlike the code label, this text comes from a string that can be empty, and
            // Clipboard.SetText would reject it.
            Clipboard.SetText(LabRecordID.Text);
        }
        #endregion

        #region OK Or Cancel
        /// <summary>
        /// OK and Exit behave the same; neither saves anything.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            DoExit();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            DoExit();
        }
        #endregion

        #region DefineKey
        //------------------------------
        void DefineKey()
        {
            // KeyPreview makes the form receive key presses before the focused control, so the
            // shortcuts below work from any field.
            base.KeyPreview = true;

            // Ctrl+K and F3 go to the previous row, Ctrl+B and F4 to the next. Escape exits, and a
            // Ctrl combination is never matched against the function keys.
            base.KeyDown += new KeyEventHandler((object s, KeyEventArgs e) =>
            {

                if (e.Control)
                {
                    if (e.KeyCode == Keys.K)//Ctrl + K
                    {
                        DoPre();
                    }
                    if (e.KeyCode == Keys.B)//Ctrl + B
                    {
                        DoNext();
                    };
                }
                else
                {
                    switch (e.KeyCode)
                    {
                        case Keys.F3://F3
                            DoPre();
                            break;
                        case Keys.F4://F4
                            DoNext();
                            break;
                        case Keys.Escape:
                            DoExit();
                            break;
                    }
                }
            });
        }

        void DoPre()
        {
            BindingSource BS = new BindingSource();

            int i;

            // Stops at the first row: from Position 0, i becomes -1 and nothing changes.
            i = BS.Position - 1;
            if (i < 0) return;

            BS.Position = i;
            this.code = 0;
            // Column 0 is read as the code; a null value leaves it at 0. decimal.Parse uses the
            // current culture.
            if (((DataRowView)BS.Current)[0] != DBNull.Value) this.code = decimal.Parse(((DataRowView)BS.Current)[0].ToString());//کد

            this.LabCode.Text = code.ToString();

            this.labName.Text = ((DataRowView)BS.Current)["Name"].ToString();//Name

            this.RecordID = ((DataRowView)BS.Current)["RecordID"].ToString();


            if (((DataRowView)BS.Current)["mDate"] != DBNull.Value)
                LabDate.Text = KindFunction.Str2Date(((DataRowView)BS.Current)["mDate"].ToString());
            else LabDate.Text = "";

                // Each field is only overwritten when the column is not null.
                if (((DataRowView)BS.Current)["Action"] != DBNull.Value) kma = byte.Parse(((DataRowView)BS.Current)["Action"].ToString());
                if (((DataRowView)BS.Current)["RowVersion"] != DBNull.Value) kmb = long.Parse(((DataRowView)BS.Current)["RowVersion"].ToString());

            // Only Action 3 with RowVersion 0 shows the update picture. For example, Action 3 with
            // RowVersion 7 shows the insert picture.
            if (kma == 3 && kmb == 0)//آپدیت
            {
                pgrdUpdate.Visible = true;
                pgrdInsert.Visible = false;
            }
            else
            {

                pgrdUpdate.Visible = false;
                pgrdInsert.Visible = true;
            }
        }

        void DoNext()
        {
            BindingSource BS = new BindingSource();

            int i;
            i = BS.Position + 1;
            // Stops at the last row: with Count 5 and Position 4, i becomes 5 and the method
            // returns.
            if (i >= BS.Count) return;

            BS.Position = i;
            this.code = 0;
            // Same row reading as in DoPre, but moving forward.
            if (((DataRowView)BS.Current)[0] != DBNull.Value) this.code = decimal.Parse(((DataRowView)BS.Current)[0].ToString());//کد

            this.LabCode.Text = code.ToString();

            this.labName.Text = ((DataRowView)BS.Current)["Name"].ToString();//Name

            this.RecordID = ((DataRowView)BS.Current)["RecordID"].ToString();

            if (((DataRowView)BS.Current)["mDate"] != DBNull.Value)
                LabDate.Text = KindFunction.Str2Date(((DataRowView)BS.Current)["mDate"].ToString());
            else LabDate.Text = "";

            if (((DataRowView)BS.Current)["Action"] != DBNull.Value) kma = byte.Parse(((DataRowView)BS.Current)["Action"].ToString());
            if (((DataRowView)BS.Current)["RowVersion"] != DBNull.Value) kmb = long.Parse(((DataRowView)BS.Current)["RowVersion"].ToString());

            if (kma == 3 && kmb == 0)//آپدیت
            {
                pgrdUpdate.Visible = true;
                pgrdInsert.Visible = false;
            }
            else
            {
                pgrdUpdate.Visible = false;
                pgrdInsert.Visible = true;
            }
        }


        void DoExit()
        {
            // Setting DialogResult on a modal form closes it, so every exit path reports OK.
            this.DialogResult = DialogResult.OK;
        }
        #endregion

    }
}
