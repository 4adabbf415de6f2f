/*
 * Edits one cheque print template: a bank name, a width, a height and a cheque picture, stored as
 * one TblTemplate row through a LINQ to SQL data context. On Load, LoadData clears the fields and,
 * in Update state, fills them from the row whose Template_ID equals Template_ID. The register
 * button runs CheckData and then SaveData, which inserts a new row or overwrites the loaded one.
 * The caller should set FormState and Template_ID before the form loads, because LoadData reads
 * them in the Load handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Utilities;
using DataBaseControlers;
using UserControls;

namespace Elsanex
{
    public class frmCHAP_CH : Elsanex.Amin8Form
    {

        #region Fileds
        private System.ComponentModel.IContainer components = null;
        private UserControls.UCLabel label3;
        private DataBaseControlers.DstAmin dstAmin;
        private Amin8TextBox txtBankName;
        private UCButton btnSelectImage;
        private NewUCGroupPanel panel2;
        private Panel panel1;
        private PictureBox picBoxCheck;
        private UserControls.UCLabel label4;
        private UserControls.UCLabel label2;
        private OpenFileDialog openFileDialog1;
        private UserControls.UCLabel label6;
        private UserControls.UCLabel label5;
        private UserControls.UCLabel label7;
        private Amin8TextBox txtWidth;
        private Amin8TextBox txtHeight;
        private UCButton btnRegister;
        private UserControls.UCButton amin8Button1;
        private UCButton btnDeletImage;
        private string imageName;
        /// <summary>
        /// Key of the row to load and overwrite in Update state; after a successful SaveData it
        /// holds the id of the row just written.
        /// </summary>
        private int m_TemPlateID;
        /// <summary>
        /// Only FormState.Update makes LoadData read a row and SaveData look one up; every other
        /// value leaves the fields empty and inserts a new row.
        /// </summary>
        private FormState m_FormState;
        private DstAmin.tblChkTemplateRow m_CurrRow;
        #endregion

        #region Disposer
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCHAP_CH));
            this.panel2 = new UserControls.NewUCGroupPanel();
            this.btnSelectImage = new UserControls.UCButton();
            this.btnDeletImage = new UserControls.UCButton();
            this.label3 = new UserControls.UCLabel();
            this.txtBankName = new Elsanex.Amin8TextBox();
            this.label7 = new UserControls.UCLabel();
            this.label6 = new UserControls.UCLabel();
            this.label5 = new UserControls.UCLabel();
            this.label4 = new UserControls.UCLabel();
            this.label2 = new UserControls.UCLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.picBoxCheck = new System.Windows.Forms.PictureBox();
            this.btnRegister = new UserControls.UCButton();
            this.amin8Button1 = new UserControls.UCButton();
            this.dstAmin = new DataBaseControlers.DstAmin();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.txtWidth = new Elsanex.Amin8TextBox();
            this.txtHeight = new Elsanex.Amin8TextBox();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dstAmin)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackGroundColor = System.Drawing.Color.White;
            this.panel2.BackGroundPaintStyle = UserControls.PaintType.ModeColor;
            this.panel2.BorderColor = System.Drawing.Color.RoyalBlue;
            this.panel2.BorderRadIn = 6;
            this.panel2.BorderRadOut = 7;
            this.panel2.BorderThickness = 1;
            this.panel2.Controls.Add(this.btnSelectImage);
            this.panel2.Controls.Add(this.btnDeletImage);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.txtBankName);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label2);
            this.panel2.CustomColor = System.Drawing.Color.RoyalBlue;
            this.panel2.DrawBorder = true;
            this.panel2.HideOptions = ((System.Windows.Forms.PictureBox)(resources.GetObject("panel2.HideOptions")));
            this.panel2.Image = null;
            this.panel2.Location = new System.Drawing.Point(3, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(10, 24, 10, 10);
            this.panel2.Placment = new System.Drawing.Point(2, -1);
            this.panel2.ShadowColor = System.Drawing.Color.Black;
            this.panel2.ShowOptions = ((System.Windows.Forms.PictureBox)(resources.GetObject("panel2.ShowOptions")));
            this.panel2.Size = new System.Drawing.Size(812, 280);
            this.panel2.SuccessfulOptions = System.Windows.Forms.DialogResult.OK;
            this.panel2.TabIndex = 53;
            this.panel2.Text = "";
            this.panel2.TextLabel.BackColor = System.Drawing.Color.White;
            this.panel2.TextLabel.Font = new System.Drawing.Font("B Titr", 9.75F, System.Drawing.FontStyle.Bold);
            this.panel2.TextLabel.ForeColor = System.Drawing.Color.RoyalBlue;
            this.panel2.TextLabel.Location = new System.Drawing.Point(2, -1);
            this.panel2.TextLabel.Name = "label1";
            this.panel2.TextLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.panel2.TextLabel.Size = new System.Drawing.Size(807, 24);
            this.panel2.TextLabel.TabIndex = 31;
            this.panel2.TextLabel.Text = "مشخصات چک بانکی";
            this.panel2.TextLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.panel2.TextLabel.TextDirection = System.Windows.Forms.RightToLeft.No;
            this.panel2.TitleBackground = System.Drawing.Color.RoyalBlue;
            this.panel2.TitlePaintStyle = UserControls.PaintType.ModeColor;
            this.panel2.TitleRadIn = 6;
            this.panel2.TitleRadOut = 7;
            // 
            // btnSelectImage
            // 
            this.btnSelectImage.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSelectImage.BorderRadian = 6;
            this.btnSelectImage.ButtonEvent = UserControls.MouseEvents.FadeIn;
            this.btnSelectImage.ButtonImage = null;
            this.btnSelectImage.ButtonKey = null;
            this.btnSelectImage.ButtonStyle = UserControls.ButtonStyles.Rectangle;
            this.btnSelectImage.ButtonText = "";
            this.btnSelectImage.EndColor = System.Drawing.Color.Blue;
            this.btnSelectImage.FadeOut = false;
            this.btnSelectImage.FlashColor = System.Drawing.Color.Silver;
            this.btnSelectImage.ForeColor = System.Drawing.Color.Yellow;
            this.btnSelectImage.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSelectImage.ImageSize = 16;
            this.btnSelectImage.Location = new System.Drawing.Point(240, 110);
            this.btnSelectImage.Name = "btnSelectImage";
            this.btnSelectImage.PopUpState = false;
            this.btnSelectImage.ShadowColor = System.Drawing.Color.Blue;
            this.btnSelectImage.ShortcutKeyDisplayString = null;
            this.btnSelectImage.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.btnSelectImage.ShowShortcutKeys = false;
            this.btnSelectImage.Size = new System.Drawing.Size(79, 26);
            this.btnSelectImage.Style = UserControls.ButtonStyle.okwhite;
            this.btnSelectImage.TabIndex = 30;
            this.btnSelectImage.Text = "افزودن تصویر";
            this.btnSelectImage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSelectImage.UseVisualStyleBackColor = false;
            this.btnSelectImage.Click += new System.EventHandler(this.btnSelectImage_Click);
            // 
            // btnDeletImage
            // 
            this.btnDeletImage.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnDeletImage.BorderRadian = 6;
            this.btnDeletImage.ButtonEvent = UserControls.MouseEvents.FadeIn;
            this.btnDeletImage.ButtonImage = null;
            this.btnDeletImage.ButtonKey = null;
            this.btnDeletImage.ButtonStyle = UserControls.ButtonStyles.Rectangle;
            this.btnDeletImage.ButtonText = "";
            this.btnDeletImage.EndColor = System.Drawing.Color.Blue;
            this.btnDeletImage.FadeOut = false;
            this.btnDeletImage.FlashColor = System.Drawing.Color.Silver;
            this.btnDeletImage.ForeColor = System.Drawing.Color.Yellow;
            this.btnDeletImage.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnDeletImage.ImageSize = 16;
            this.btnDeletImage.Location = new System.Drawing.Point(240, 140);
            this.btnDeletImage.Name = "btnDeletImage";
            this.btnDeletImage.PopUpState = false;
            this.btnDeletImage.ShadowColor = System.Drawing.Color.Blue;
            this.btnDeletImage.ShortcutKeyDisplayString = null;
            this.btnDeletImage.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.btnDeletImage.ShowShortcutKeys = false;
            this.btnDeletImage.Size = new System.Drawing.Size(79, 26);
            this.btnDeletImage.Style = UserControls.ButtonStyle.okwhite;
            this.btnDeletImage.TabIndex = 29;
            this.btnDeletImage.Text = "حذف تصویر";
            this.btnDeletImage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDeletImage.UseVisualStyleBackColor = false;
            this.btnDeletImage.Click += new System.EventHandler(this.amin8Button2_Click);
            // 
            // label3
            // 
            this.label3.Appearance = UserControls.DrawingStyle.Appearance3D;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.DrawingStyle = UserControls.DrawingStyle.Style1;
            this.label3.Font = new System.Drawing.Font("B Koodak", 10.5F);
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(707, 50);
            this.label3.Name = "label3";
            this.label3.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label3.Size = new System.Drawing.Size(92, 21);
            this.label3.TabIndex = 7;
            this.label3.Text = "نام بانک";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label3.TextDirection = System.Windows.Forms.RightToLeft.No;
            // 
            // txtBankName
            // 
            this.txtBankName.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtBankName.ButtonData = null;
            this.txtBankName.FormatString = "";
            this.txtBankName.HaveUpDown = false;
            this.txtBankName.InputAccepted = UserControls.AmIn.All;
            this.txtBankName.IPAddress = new byte[] {
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0))};
            this.txtBankName.Location = new System.Drawing.Point(90, 50);
            this.txtBankName.Multiline = false;
            this.txtBankName.Name = "txtBankName";
            this.txtBankName.RichIP = false;
            this.txtBankName.Size = new System.Drawing.Size(614, 22);
            this.txtBankName.TabIndex = 2;
            this.txtBankName.Text = "";
            this.txtBankName.TextDirection = System.Windows.Forms.RightToLeft.No;
            this.txtBankName.TextType = Elsanex.Amin8TextBox.txType.None;
            // 
            // label7
            // 
            this.label7.Appearance = UserControls.DrawingStyle.Appearance3D;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.DrawingStyle = UserControls.DrawingStyle.Style1;
            this.label7.Font = new System.Drawing.Font("B Koodak", 10.5F);
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(649, 78);
            this.label7.Name = "label7";
            this.label7.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label7.Size = new System.Drawing.Size(150, 22);
            this.label7.TabIndex = 10;
            this.label7.Text = "پهنای چک (میلی متر)";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label7.TextDirection = System.Windows.Forms.RightToLeft.No;
            // 
            // label6
            // 
            this.label6.Appearance = UserControls.DrawingStyle.Appearance3D;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.DrawingStyle = UserControls.DrawingStyle.Style1;
            this.label6.Font = new System.Drawing.Font("B Koodak", 10.5F);
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(300, 78);
            this.label6.Name = "label6";
            this.label6.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label6.Size = new System.Drawing.Size(151, 22);
            this.label6.TabIndex = 9;
            this.label6.Text = "ارتفاع چک (میلی متر)";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label6.TextDirection = System.Windows.Forms.RightToLeft.No;
            // 
            // label5
            // 
            this.label5.Appearance = UserControls.DrawingStyle.Appearance3D;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.DrawingStyle = UserControls.DrawingStyle.Style1;
            this.label5.Font = new System.Drawing.Font("B Koodak", 10.5F);
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(548, 50);
            this.label5.Name = "label5";
            this.label5.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label5.Size = new System.Drawing.Size(40, 21);
            this.label5.TabIndex = 8;
            this.label5.Text = "عرض";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label5.TextDirection = System.Windows.Forms.RightToLeft.No;
            this.label5.Visible = false; // a second width caption, where the bank name box lies
            // 
            // label4
            // 
            this.label4.Appearance = UserControls.DrawingStyle.Appearance3D;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.DrawingStyle = UserControls.DrawingStyle.Style1;
            this.label4.Font = new System.Drawing.Font("B Koodak", 10.5F);
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(766, 110);
            this.label4.Name = "label4";
            this.label4.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label4.Size = new System.Drawing.Size(33, 22);
            this.label4.TabIndex = 6;
            this.label4.Text = "نقش";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label4.TextDirection = System.Windows.Forms.RightToLeft.No;
            // 
            // label2
            // 
            this.label2.Appearance = UserControls.DrawingStyle.Appearance3D;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.DrawingStyle = UserControls.DrawingStyle.Style1;
            this.label2.Font = new System.Drawing.Font("B Koodak", 10.5F);
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(799, 50);
            this.label2.Name = "label2";
            this.label2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.label2.Size = new System.Drawing.Size(0, 21);
            this.label2.TabIndex = 4;
            this.label2.Text = "*";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.picBoxCheck);
            this.panel1.Location = new System.Drawing.Point(333, 110);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(424, 160);
            this.panel1.TabIndex = 54;
            // 
            // picBoxCheck
            // 
            this.picBoxCheck.BackColor = System.Drawing.Color.White;
            this.picBoxCheck.Location = new System.Drawing.Point(27, 10);
            this.picBoxCheck.Name = "picBoxCheck";
            this.picBoxCheck.Size = new System.Drawing.Size(374, 137);
            this.picBoxCheck.TabIndex = 0;
            this.picBoxCheck.TabStop = false;
            // 
            // btnRegister
            // 
            this.btnRegister.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnRegister.BorderRadian = 6;
            this.btnRegister.ButtonEvent = UserControls.MouseEvents.FadeIn;
            this.btnRegister.ButtonImage = global::Elsanex.Properties.Resources.Apply_23_16;
            this.btnRegister.ButtonKey = null;
            this.btnRegister.ButtonStyle = UserControls.ButtonStyles.Rectangle;
            this.btnRegister.ButtonText = "";
            this.btnRegister.EndColor = System.Drawing.Color.Blue;
            this.btnRegister.FadeOut = false;
            this.btnRegister.FlashColor = System.Drawing.Color.Silver;
            this.btnRegister.ForeColor = System.Drawing.Color.Yellow;
            this.btnRegister.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRegister.ImageSize = 16;
            this.btnRegister.Location = new System.Drawing.Point(9, 285);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.PopUpState = false;
            this.btnRegister.ShadowColor = System.Drawing.Color.Blue;
            this.btnRegister.ShortcutKeyDisplayString = null;
            this.btnRegister.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.btnRegister.ShowShortcutKeys = true;
            this.btnRegister.Size = new System.Drawing.Size(116, 34);
            this.btnRegister.Style = UserControls.ButtonStyle.okwhite;
            this.btnRegister.TabIndex = 54;
            this.btnRegister.Text = "موافقت";
            this.btnRegister.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnRegister.UseVisualStyleBackColor = false;
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // amin8Button1
            // 
            this.amin8Button1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.amin8Button1.BorderRadian = 6;
            this.amin8Button1.ButtonEvent = UserControls.MouseEvents.FadeIn;
            this.amin8Button1.ButtonImage = global::Elsanex.Properties.Resources.close;
            this.amin8Button1.ButtonKey = null;
            this.amin8Button1.ButtonStyle = UserControls.ButtonStyles.Rectangle;
            this.amin8Button1.ButtonText = "";
            this.amin8Button1.EndColor = System.Drawing.Color.Blue;
            this.amin8Button1.FadeOut = false;
            this.amin8Button1.FlashColor = System.Drawing.Color.Silver;
            this.amin8Button1.ForeColor = System.Drawing.Color.Yellow;
            this.amin8Button1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.amin8Button1.ImageSize = 16;
            this.amin8Button1.Location = new System.Drawing.Point(131, 285);
            this.amin8Button1.Name = "amin8Button1";
            this.amin8Button1.PopUpState = false;
            this.amin8Button1.ShadowColor = System.Drawing.Color.Blue;
            this.amin8Button1.ShortcutKeyDisplayString = null;
            this.amin8Button1.ShortcutKeys = System.Windows.Forms.Keys.None;
            this.amin8Button1.ShowShortcutKeys = true;
            this.amin8Button1.Size = new System.Drawing.Size(116, 34);
            this.amin8Button1.Style = UserControls.ButtonStyle.okwhite;
            this.amin8Button1.TabIndex = 55;
            this.amin8Button1.Text = "انصراف";
            this.amin8Button1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.amin8Button1.UseVisualStyleBackColor = false;
            this.amin8Button1.Click += new System.EventHandler(this.amin8Button1_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "Image Files|*.jpg|Bitmap Files|*.bmp|GIF Files|*.gif|All Files|*.*";
            // 
            // txtWidth
            // 
            this.txtWidth.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtWidth.ButtonData = null;
            this.txtWidth.FormatString = "";
            this.txtWidth.HaveUpDown = false;
            this.txtWidth.InputAccepted = UserControls.AmIn.All;
            this.txtWidth.IPAddress = new byte[] {
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0))};
            this.txtWidth.Location = new System.Drawing.Point(545, 78);
            this.txtWidth.Multiline = false;
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.RichIP = false;
            this.txtWidth.Size = new System.Drawing.Size(97, 22);
            this.txtWidth.TabIndex = 55;
            this.txtWidth.Text = "0";
            this.txtWidth.TextDirection = System.Windows.Forms.RightToLeft.No;
            this.txtWidth.TextType = Elsanex.Amin8TextBox.txType.Justint;
            // 
            // txtHeight
            // 
            this.txtHeight.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtHeight.ButtonData = null;
            this.txtHeight.FormatString = "";
            this.txtHeight.HaveUpDown = false;
            this.txtHeight.InputAccepted = UserControls.AmIn.All;
            this.txtHeight.IPAddress = new byte[] {
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0))};
            this.txtHeight.Location = new System.Drawing.Point(187, 78);
            this.txtHeight.Multiline = false;
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.RichIP = false;
            this.txtHeight.Size = new System.Drawing.Size(97, 22);
            this.txtHeight.TabIndex = 54;
            this.txtHeight.Text = "0";
            this.txtHeight.TextDirection = System.Windows.Forms.RightToLeft.No;
            this.txtHeight.TextType = Elsanex.Amin8TextBox.txType.Justint;
            // 
            // frmCHAP_CH
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(819, 325);
            this.ControlBox = false;
            this.Controls.Add(this.txtWidth);
            this.Controls.Add(this.txtHeight);
            this.Controls.Add(this.amin8Button1);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "frmCHAP_CH";
            this.Text = "قالب چاپ چک";
            this.Load += new System.EventHandler(this.frmCHAP_CH_Load);
            this.Shown += new System.EventHandler(this.frmCHAP_CH_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmCHAP_CH_KeyDown);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBoxCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dstAmin)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Must be set before Load fires, since LoadData reads it only there.
        /// </summary>
        public Utilities.FormState FormState
        {
            get { return m_FormState; }
            set { m_FormState = value; }
        }

        public int Template_ID
        {
            get { return m_TemPlateID; }
            set { m_TemPlateID = value; }
        }
        #region Constructor

        public frmCHAP_CH(user pCurrentUser, Utilities.EnSetrr pESetrr)
            : base(pESetrr, pCurrentUser)
        {
            InitializeComponent();
            this.ControlBoxPannel = pnlAminControl;
        }

        #endregion

        #region Methods

        /// <summary>In Update state the template (dbo.TblTemplate) of Template_ID, else empty fields.</summary>
        private void LoadData()
        {
            SetDefault();
            if (m_FormState != FormState.Update)
                return;
            TblTemplate template;
            // The context lives only for this read; the image bytes are copied out before it is
            // disposed.
            using (var db = new LinqDataBaseDataContext())
                template = System.Linq.Queryable.FirstOrDefault(db.GetTable<TblTemplate>(), t => t.Template_ID == m_TemPlateID);
            if (template == null)
                return;
            txtBankName.Text = template.BankName;
            txtWidth.Text = template.Width.ToString();
            txtHeight.Text = template.Height.ToString();
            // A null or zero-length ImageFile leaves the picture empty, as SetDefault set it.
            if (template.ImageFile != null && template.ImageFile.Length > 0)
                using (var ms = new System.IO.MemoryStream(template.ImageFile.ToArray()))
                    picBoxCheck.Image = new Bitmap(Image.FromStream(ms));
        }

        /// <summary>
        /// Resets every input, so a template loaded earlier leaves nothing behind when the form is
        /// reused or when no row matches.
        /// </summary>
        private void SetDefault()
        {
            txtBankName.Text = "";
            txtWidth.Text = "0";
            txtHeight.Text = "0";
            picBoxCheck.Image = null;
            imageName = null;
        }

        /// <summary>A bank name, a width and a height above zero, and a picture.</summary>
        private bool CheckData()
        {
            // The same variable holds the width and then the height, and each is tested as soon as
            // it is parsed. Text "0" or "abc" in either box fails, and the evaluation stops at
            // that value.
            int size;
            if (string.IsNullOrEmpty(txtBankName.Text.Trim()))
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("لطفا نام بانک را وارد کنید.", Text, MessageBoxButtons.OK);
                txtBankName.Focus();
                return false;
            }
            if (!int.TryParse(txtWidth.Text, out size) || size <= 0 || !int.TryParse(txtHeight.Text, out size) || size <= 0)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("عرض و ارتفاع چک را صحیح وارد کنید.", Text, MessageBoxButtons.OK);
                return false;
            }
            if (picBoxCheck.Image == null)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("لطفا تصویر چک را مشخص کنید.", Text, MessageBoxButtons.OK);
                return false;
            }
            return true;
        }

        /// <summary>Inserts the template, or in Update state writes over the one of Template_ID.</summary>
        private bool SaveData()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var table = db.GetTable<TblTemplate>();
                // With no matching row in Update state, the code falls through to an insert, so a
                // missing Template_ID creates a new template rather than failing.
                TblTemplate template = m_FormState == FormState.Update ? System.Linq.Queryable.FirstOrDefault(table, t => t.Template_ID == m_TemPlateID) : null;
                if (template == null)
                    table.InsertOnSubmit(template = new TblTemplate());
                template.BankName = txtBankName.Text.Trim();
                template.Width = int.Parse(txtWidth.Text);
                template.Height = int.Parse(txtHeight.Text);
                using (var ms = new System.IO.MemoryStream())
                {
                    // The picture is copied into a new Bitmap and always saved as JPEG, whatever
                    // the format of the chosen file.
                    new Bitmap(picBoxCheck.Image).Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                    template.ImageFile = new System.Data.Linq.Binary(ms.ToArray());
                }
                db.SubmitChanges();
                // Reads the key only after SubmitChanges, so a key the database generates on
                // insert is available here.
                m_TemPlateID = template.Template_ID;
            }
            // Returns true whenever SubmitChanges completes; an exception from the database passes
            // to btnRegister_Click.
            return true;
        }

        #endregion

        #region Events

        private void frmCHAP_CH_Shown(object sender, EventArgs e)
        {

        }

        private void frmCHAP_CH_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            if (!CheckData() || !SaveData())
                return;
            // For a modal dialog, setting DialogResult closes it; otherwise DoExit removes the
            // form.
            DialogResult = DialogResult.OK;
            if (!Modal)
                DoExit();
        }

        private void btnSelectImage_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() != DialogResult.OK)
                return;
            try
            {
                // The file image is disposed right after it is scaled into a new Bitmap of the
                // picture box size, so the file is not held open. Any load failure shows a message
                // and leaves the previous picture in place.
                using (Image image = Image.FromFile(openFileDialog1.FileName))
                    picBoxCheck.Image = new Bitmap(image, picBoxCheck.Size);
                imageName = openFileDialog1.FileName;
            }
            catch
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("متاسفانه فایل عکس انتخاب شده صحیح نمی باشد", Text, MessageBoxButtons.OK);
            }
        }

        private void frmCHAP_CH_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DoExit();
                return;
            }
        }

        #endregion

        /// <summary>
        /// Disposes the form directly rather than closing it; Escape, cancel and a non-modal
        /// register all use this path.
        /// </summary>
        private void DoExit()
        {
            this.Dispose();
        }

        private void amin8Button1_Click(object sender, EventArgs e)
        {
            DoExit();
        }

        /// <summary>
        /// Clears the picture, so CheckData refuses to save until another image is chosen.
        /// </summary>
        private void amin8Button2_Click(object sender, EventArgs e)
        {
            picBoxCheck.Image = null;
            imageName = null;
        }

    }
}
