/*
 * Shows a dialog for adding or editing one row of TblTemplate in the DstFennotro dataset: a bank
 * name, a multi flag, width, height, a day count and an image stored as JPEG bytes. The caller
 * sets FormState and Template_ID before showing the form. The Load event then fills the controls
 * from the database in update mode. btnRegister_Click validates the input, builds a new DataRow,
 * replaces the cached row when editing, and passes that row to taTblTemplate.Update. The image
 * comes from a file that frmCropImg crops to the width and height typed on the form.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.IO;
using DevComponents.DotNetBar;
using Utilities;
using DataBaseControlers;

namespace Elsanex
{
    public class frmAEVosol : Fennotro8Form
    {
        /// <summary>
        /// Primary key of the row to edit; LoadData and the save paths only read it in update mode.
        /// </summary>
        private int m_TemPlateID;
        /// <summary>
        /// Selects insert or update behaviour in LoadData, SaveData, btnRegister_Click and the
        /// Shown handler.
        /// </summary>
        private FormState m_FormState;

        private System.ComponentModel.IContainer components;
        private UserControls.UCLabel label3;
        private DataBaseControlers.DstFennotro dstFennotro;
        private Fennotro8TextBox txtBankName;
        private UserControls.UCButton btnSelectImage;
        private UserControls.NewUCGroupPanel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox picBoxCheck;
        private UserControls.UCButton btnRegister;
        private UserControls.UCLabel label4;
        private UserControls.UCLabel label2;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private UserControls.UCLabel label6;
        private UserControls.UCLabel label5;
        private Fennotro8TextBox txtCount;
        private UserControls.UCLabel label7;
        private UserControls.MyCheckBox chbMulti;
        private UserControls.UCLabel label8;
        private Fennotro8TextBox txtHeight;
        private Fennotro8TextBox txtWidth;
        private UserControls.UCButton btnCancel;
        private System.Windows.Forms.Panel panel3;
        private UserControls.UCButton btnDeletImage;

        public FormState FormState
        {
            get { return m_FormState; }
            set { m_FormState = value; }
        }

        public int Template_ID
        {
            get { return m_TemPlateID; }
            set { m_TemPlateID = value; }
        }

        /// <summary>
        /// KeyPreview lets the form receive key presses before the focused control does, so Escape
        /// reaches frmAEVosol_KeyDown from any field.
        /// </summary>
        public frmAEVosol(user pCurrentUser, EnSetrr pESetrr)
        {
            InitializeComponent();

            currentUser = pCurrentUser;
            ESetrr = pESetrr;
            this.KeyPreview = true;
            this.KeyDown += new KeyEventHandler(frmAEVosol_KeyDown);
        }

        /// <summary>
        /// Resets only the bank name; the other fields keep the values set by InitializeComponent.
        /// </summary>
        private void SetDefault()
        {
            txtBankName.Text = "";
            txtBankName.Enabled = true;
        }

        private bool CheckData()
        {
            return true;
        }

        private void frmAEVosol_Load(object sender, EventArgs e)
        {
            LoadData();
        }

        /// <summary>
        /// Runs from the Load event, so FormState and Template_ID must already be set by then. In
        /// update mode it fills dstFennotro.TblTemplate from the database and reads the row back
        /// through Rows.Find, which relies on the table's primary key.
        /// </summary>
        private void LoadData()
        {
            if(FormState == FormState.Insert)
            {
                SetDefault();
            }
            else if(FormState == FormState.Update)
            {
                new DstTableAdapter("TblTemplate", "Template_ID").SelectWhere_TemPlateID(dstFennotro.TblTemplate, m_TemPlateID);
                DataRow drCurrSelected = dstFennotro.TblTemplate.Rows.Find(m_TemPlateID);

                if(drCurrSelected != null)
                {
                    txtBankName.Text = drCurrSelected["BankName"].ToString();
                    // The stored Multi value is turned into a checkbox state through TrueConvert
                    // on its string form.
                    chbMulti.Checked = mLib.mLib.TrueConvert(drCurrSelected["Multi"].ToString());
                    txtHeight.Text = drCurrSelected["Height"].ToString();
                    // DataTable column lookup by name ignores case when only one column matches,
                    // so "width" and "Width" reach the same column.
                    txtWidth.Text = drCurrSelected["width"].ToString();
                    txtCount.Text = drCurrSelected["count"].ToString();

                    byte[] imageData = (byte[])drCurrSelected["ImageFile"];

                    // GDI+ needs the source stream to stay open for as long as an image made by
                    // Image.FromStream is used. Copying it into a new Bitmap lets the MemoryStream
                    // be disposed here.
                    using (MemoryStream ms = new MemoryStream(imageData))
                    {
                        btnSelectImage.Image = new System.Drawing.Bitmap(System.Drawing.Image.FromStream(ms));
                    }
                }
            }
        }

        /// <summary>
        /// Writes BankName, Multi, Width, height and the image. In insert mode the count column is
        /// left at its default. In update mode count keeps the value copied from the existing row.
        /// </summary>
        private bool SaveData()
        {
            if(FormState == FormState.Insert)
            {
                using(taTblTemplate m_taTblTemplate = new taTblTemplate())
                {
                    DataRow drNew = dstFennotro.TblTemplate.NewRow();

                    drNew["BankName"] = txtBankName.Text;
                    drNew["Multi"] = chbMulti.Checked;
                    drNew["Width"] = txtWidth.Text;
                    drNew["height"] = txtHeight.Text;

                    byte[] imageInByte = null;

                    using(MemoryStream ms = new MemoryStream())
                    {
                        (btnSelectImage.Image as System.Drawing.Bitmap).Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                        imageInByte = ms.ToArray();
                    }

                    drNew["ImageFile"] = imageInByte;

                    dstFennotro.TblTemplate.Rows.Add(drNew);

                    m_taTblTemplate.Update(drNew);
                }
            }
            else if(FormState == FormState.Update)
            {
                using(taTblTemplate m_taTblTemplate = new taTblTemplate())
                {
                    DataRow drCurrSelected = dstFennotro.TblTemplate.Rows.Find(m_TemPlateID);
                    DataRow drNew = dstFennotro.TblTemplate.NewRow();

                    // Copying ItemArray also copies the primary key, so the new row has the same
                    // Template_ID as the row it replaces.
                    drNew.ItemArray = drCurrSelected.ItemArray;

                    drNew["BankName"] = txtBankName.Text;
                    drNew["Multi"] = chbMulti.Checked;
                    drNew["Width"] = txtWidth.Text;
                    drNew["height"] = txtHeight.Text;

                    byte[] imageInByte = null;

                    using (MemoryStream ms = new MemoryStream())
                    {
                        (btnSelectImage.Image as System.Drawing.Bitmap).Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                        imageInByte = ms.ToArray();
                    }

                    drNew["ImageFile"] = imageInByte;

                    // The old row must leave the collection first. Adding a second row with the
                    // same primary key would throw a ConstraintException.
                    dstFennotro.TblTemplate.Rows.Remove(drCurrSelected);
                    dstFennotro.TblTemplate.Rows.Add(drNew);

                    m_taTblTemplate.Update(drNew);
                }

                this.DialogResult = DialogResult.OK;
            }

            return true;
        }

        /// <summary>
        /// Checks run in this order: day count, image, then bank name. The count must parse as an
        /// integer above zero, so "7" passes and "0", "-3" or "abc" show a message and stop.
        /// </summary>
        private void btnRegister_Click(object sender, EventArgs e)
        {
            int count;
            if(!int.TryParse(txtCount.Text, out count) || count <= 0)
            {
                new clsShowMessage(this, "تعداد روزهایی که غیر فعال می شود را صحیح وارد کنید.").show();
                return;
            }

            // Disabled while saving so a second click cannot register twice. Each failed check
            // turns it back on. After a successful save it stays off and the form closes.
            btnRegister.Enabled = false;
            if(btnSelectImage.Image == null)
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("لطفا تصویر وسیله فروش را مشخص کنید.", "ثبت وسیلۀ فروش", MessageBoxButtons.OK);
                btnRegister.Enabled = true;
                return;
            }

            if(string.IsNullOrEmpty(txtBankName.Text.Trim()))
            {
                DevComponents.DotNetBar.MessageBoxEx.Show("لطفا نام بانک یا توضیحات مازاد بر تصویر را وارد کنید.", "ثبت وسیلۀ فروش", MessageBoxButtons.OK); txtBankName.Focus();
                btnRegister.Enabled = true;
                return;
            }

            // Update mode copies the existing row and replaces it, as SaveData does, but also
            // stores count. Insert mode builds a fresh row instead.
            if(this.FormState == Utilities.FormState.Update)
            {
                using(taTblTemplate m_taTblTemplate = new taTblTemplate())
                {
                    DataRow drCurrSelected = dstFennotro.TblTemplate.Rows.Find(m_TemPlateID);
                    DataRow drNew = dstFennotro.TblTemplate.NewRow();
                    drNew.ItemArray = drCurrSelected.ItemArray;

                    drNew["BankName"] = txtBankName.Text;
                    drNew["Multi"] = chbMulti.Checked;
                    drNew["Width"] = txtWidth.Text;
                    drNew["height"] = txtHeight.Text;
                    drNew["count"] = txtCount.Text;

                    byte[] imageInByte = null;

                    using(MemoryStream ms = new MemoryStream())
                    {
                        (btnSelectImage.Image as System.Drawing.Bitmap).Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                        imageInByte = ms.ToArray();
                    }

                    drNew["ImageFile"] = imageInByte;

                    dstFennotro.TblTemplate.Rows.Remove(drCurrSelected);
                    dstFennotro.TblTemplate.Rows.Add(drNew);

                    m_taTblTemplate.Update(drNew);
                }
            }
            else
            {
                using(taTblTemplate m_taTblTemplate = new taTblTemplate())
                {
                    DataRow drNew = dstFennotro.TblTemplate.NewRow();

                    drNew["BankName"] = txtBankName.Text;
                    drNew["Multi"] = chbMulti.Checked;
                    drNew["Width"] = txtWidth.Text;
                    drNew["height"] = txtHeight.Text;
                    drNew["count"] = txtCount.Text;

                    byte[] imageInByte = null;

                    using(MemoryStream ms = new MemoryStream())
                    {
                        (btnSelectImage.Image as System.Drawing.Bitmap).Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                        imageInByte = ms.ToArray();
                    }

                    drNew["ImageFile"] = imageInByte;

                    dstFennotro.TblTemplate.Rows.Add(drNew);

                    m_taTblTemplate.Update(drNew);
                }
            }

            // On a form opened with ShowDialog, setting DialogResult closes it and returns OK to
            // the caller.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The crop dialog gets its target size from txtWidth and txtHeight. Non-numeric text makes
        /// int.Parse throw, and the catch then shows the same message as an unreadable image file.
        /// </summary>
        private void btnSelectImage_Click(object sender, EventArgs e)
        {
            if(openFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Lets the form repaint after the file dialog closes, before the possibly slow
                // image load.
                System.Windows.Forms.Application.DoEvents();

                try
                {
                    using(System.Drawing.Image myImage = System.Drawing.Image.FromFile(openFileDialog1.FileName))
                    {
                        frmCropImg frmCropImg1 = new frmCropImg(myImage, int.Parse(txtWidth.Text), int.Parse(txtHeight.Text));
                        frmCropImg1.ShowDialog();

                        // The cropped image becomes both the preview and the value that
                        // btnRegister_Click reads and saves.
                        System.Drawing.Image croppedImg = frmCropImg1.imgCropper.Image;

                        picBoxCheck.Image = croppedImg;

                        btnSelectImage.Image = croppedImg;
                    }
                }
                catch
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show("متاسفانه فایل عکس انتخاب شده صحیح نمی باشد", "ثبت وسیلۀ فروش", MessageBoxButtons.OK);
                }
            }
        }

        /// <summary>
        /// Key value 27 is Escape, which closes the dialog with Cancel, like btnCancel.
        /// </summary>
        private void frmAEVosol_KeyDown(object sender, KeyEventArgs e)
        {
            switch(e.KeyValue)
            {
                case 27:
                    DoExit();
                    break;
                default:
                    break;
            }
        }

        private void DoExit()
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Runs after the form is first displayed, when focus can be set. In update mode nothing is
        /// focused here.
        /// </summary>
        private void frmAEVosol_Shown(object sender, EventArgs e)
        {
            if(FormState == Utilities.FormState.Insert)
            {
                txtBankName.Focus();
                txtBankName.CT = EnCustomTextBox.Enable;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Clearing the button image makes btnRegister_Click refuse to save until a new image is
        /// chosen. The preview in picBoxCheck is not cleared.
        /// </summary>
        private void btnDeletImage_Click(object sender, EventArgs e)
        {
            btnSelectImage.Image = null;
        }

        /// <summary>
        /// Disposes the designer container along with the form; the controls themselves are
        /// released through the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every control and places them in panel2, which fills the form. It also attaches
        /// the button, Load and Shown handlers, so LoadData only runs because of the Load wiring at
        /// the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label3 = new UserControls.UCLabel();
            this.dstFennotro = new DataBaseControlers.DstFennotro();
            this.txtBankName = new Fennotro8TextBox();
            this.btnSelectImage = new UserControls.UCButton();
            this.panel2 = new UserControls.NewUCGroupPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.picBoxCheck = new System.Windows.Forms.PictureBox();
            this.btnRegister = new UserControls.UCButton();
            this.label4 = new UserControls.UCLabel();
            this.label2 = new UserControls.UCLabel();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.label6 = new UserControls.UCLabel();
            this.label5 = new UserControls.UCLabel();
            this.txtCount = new Fennotro8TextBox();
            this.label7 = new UserControls.UCLabel();
            this.chbMulti = new UserControls.MyCheckBox();
            this.label8 = new UserControls.UCLabel();
            this.txtHeight = new Fennotro8TextBox();
            this.txtWidth = new Fennotro8TextBox();
            this.btnCancel = new UserControls.UCButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnDeletImage = new UserControls.UCButton();
            this.SuspendLayout();

            this.panel1.Controls.Add(this.picBoxCheck);
            this.panel3.Controls.Add(this.btnRegister);
            this.panel3.Controls.Add(this.btnCancel);

            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.txtBankName);
            this.panel2.Controls.Add(this.txtCount);
            this.panel2.Controls.Add(this.txtHeight);
            this.panel2.Controls.Add(this.txtWidth);
            this.panel2.Controls.Add(this.chbMulti);
            this.panel2.Controls.Add(this.btnSelectImage);
            this.panel2.Controls.Add(this.btnDeletImage);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.panel3);

            this.btnSelectImage.Click += new System.EventHandler(this.btnSelectImage_Click);
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnDeletImage.Click += new System.EventHandler(this.btnDeletImage_Click);

            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Text = "مشخصات چک بانکی";
            this.label3.Bounds = new System.Drawing.Rectangle(440, 32, 100, 22);
            this.label3.Text = "نام بانک";
            this.label2.Bounds = new System.Drawing.Rectangle(540, 32, 14, 22);
            this.label2.Text = "*";
            this.txtBankName.Bounds = new System.Drawing.Rectangle(130, 32, 300, 22);
            this.label7.Bounds = new System.Drawing.Rectangle(410, 62, 130, 22);
            this.label7.Text = "پهنای چک (میلی متر)";
            this.txtWidth.Bounds = new System.Drawing.Rectangle(330, 62, 75, 22);
            this.label6.Bounds = new System.Drawing.Rectangle(190, 62, 130, 22);
            this.label6.Text = "ارتفاع چک (میلی متر)";
            this.txtHeight.Bounds = new System.Drawing.Rectangle(110, 62, 75, 22);
            this.label8.Bounds = new System.Drawing.Rectangle(410, 92, 130, 22);
            this.label8.Text = "تعداد روز";
            this.txtCount.Bounds = new System.Drawing.Rectangle(330, 92, 75, 22);
            this.label5.Bounds = new System.Drawing.Rectangle(190, 92, 130, 22);
            this.label5.Text = "چند چک";
            this.chbMulti.Bounds = new System.Drawing.Rectangle(160, 92, 24, 22);
            this.label4.Bounds = new System.Drawing.Rectangle(440, 122, 100, 22);
            this.label4.Text = "نقش";
            this.btnSelectImage.Bounds = new System.Drawing.Rectangle(440, 150, 100, 28);
            this.btnSelectImage.Text = "افزودن تصویر";
            this.btnDeletImage.Bounds = new System.Drawing.Rectangle(440, 184, 100, 28);
            this.btnDeletImage.Text = "حذف تصویر";
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Bounds = new System.Drawing.Rectangle(10, 122, 420, 160);
            this.picBoxCheck.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picBoxCheck.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Height = 40;
            this.btnRegister.Bounds = new System.Drawing.Rectangle(10, 6, 100, 28);
            this.btnRegister.Text = "موافقت";
            this.btnCancel.Bounds = new System.Drawing.Rectangle(116, 6, 100, 28);
            this.btnCancel.Text = "انصراف";
            this.ClientSize = new System.Drawing.Size(560, 330);
            this.Controls.Add(this.panel2);
            this.Name = "frmAEVosol";
            this.Load += new System.EventHandler(this.frmAEVosol_Load);
            this.Shown += new System.EventHandler(this.frmAEVosol_Shown);
            this.ResumeLayout(false);
        }
    }
}
