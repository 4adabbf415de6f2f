using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DataBaseControlers;
using Microsoft.VisualBasic;
using UserControls;
using Utilities;
using System.Drawing.Drawing2D;
using DevComponents.DotNetBar;

namespace Elsanex
{
    /// <summary>
    /// Cheque template designer form. Its toolbar and leave handlers read m_FormState, so what they
    /// do depends on whether the form is in List, Add or Edit state.
    /// </summary>
    public class FrmVosolTextBox : Amin8Form
    {
        #region VarAndCons

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlLeft;
        private DataBaseControlers.DstAmin dstAmin;
        private System.Windows.Forms.BindingSource tbltxtBoxTypeBindingSource;
        private UserControls.MyListBox lsttxtType;
        private System.Windows.Forms.Panel pnlSurface;
        private UserControls.UCLabel label1;
        private UCButton BtnRegister;
        private System.Windows.Forms.FontDialog fontDialog1;
        private UCButton btnSelectFont;
        private UCButton btnSelectColor;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private MyComboBox cmbTextAlign;
        private surface surface1;
        private UCButton btnPrintPreview;
        private UCLabel label3;
        private UCLabel label2;
        private UCButton btnPrintCheck;
        private System.Windows.Forms.Panel pnlButtons;
        private Amin8TextBox txtText;
        private UserControls.UCLabel lbltextSize;
        private Lyquidity.UtilityLibrary.Controls.RulerControl hrulerControl;
        private Lyquidity.UtilityLibrary.Controls.RulerControl vrulerControl;
        private System.Windows.Forms.Panel pnlAll;
        private MyCheckBox chbCheck;
        private UCButton btnSelectCheck;
        private UCButton amin8Button1;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;

        private int indexOfItemUnderMouseToDrag;
        private int indexOfItemUnderMouseToDrop;

        // Size of the rectangle centered around the initial click point (within this
        // rectangle a drag event is not started).
        private Rectangle dragBoxFromMouseDown;
        // This is the location of the screen used to capture the area of the form
        // that generates the background of the drag effects.
        private Point screenOffset;
        private Cursor MyNoDropCursor;
        private Cursor MyNormalCursor;
        private bool UseCustomCursorsCheck;
        private bool m_HasPicture;
        private FormState m_FormState;
        private int m_TemPlateID;

        #endregion

        #region InitializeComopnnent
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlAll = new System.Windows.Forms.Panel();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlSurface = new System.Windows.Forms.Panel();
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.lsttxtType = new UserControls.MyListBox();
            this.label1 = new UserControls.UCLabel();
            this.lbltextSize = new UserControls.UCLabel();
            this.txtText = new Amin8TextBox();
            this.BtnRegister = new UCButton();
            this.btnPrintPreview = new UCButton();
            this.btnPrintCheck = new UCButton();
            this.amin8Button1 = new UCButton();
            this.hrulerControl = new Lyquidity.UtilityLibrary.Controls.RulerControl();
            this.vrulerControl = new Lyquidity.UtilityLibrary.Controls.RulerControl();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);

            this.label1.Text = "فیلدهای چک";
            this.label1.Dock = DockStyle.Top;
            this.lsttxtType.Name = "lsttxtType";
            this.lsttxtType.Dock = DockStyle.Fill;
            this.lsttxtType.MouseDoubleClick += new MouseEventHandler(this.lsttxtType_MouseDoubleClick);
            this.lsttxtType.KeyDown += new KeyEventHandler(this.lsttxtType_KeyDown);
            this.txtText.Name = "txtText";
            this.txtText.Dock = DockStyle.Bottom;
            this.txtText.KeyDown += new KeyEventHandler(this.txtText_KeyDown);
            this.lbltextSize.Name = "lbltextSize";
            this.lbltextSize.Dock = DockStyle.Bottom;
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Dock = DockStyle.Left;
            this.pnlLeft.Width = 180;
            this.pnlLeft.Controls.Add(this.lsttxtType);
            this.pnlLeft.Controls.Add(this.label1);
            this.pnlLeft.Controls.Add(this.txtText);
            this.pnlLeft.Controls.Add(this.lbltextSize);

            this.hrulerControl.Dock = DockStyle.Top;
            this.hrulerControl.Height = 20;
            this.vrulerControl.Dock = DockStyle.Left;
            this.vrulerControl.Width = 20;
            this.pnlSurface.Name = "pnlSurface";
            this.pnlSurface.BackColor = Color.White;
            this.pnlSurface.BackgroundImageLayout = ImageLayout.Stretch;
            this.pnlSurface.Location = new Point(30, 30);
            this.pnlAll.Name = "pnlAll";
            this.pnlAll.Dock = DockStyle.Fill;
            this.pnlAll.AutoScroll = true;
            this.pnlAll.Controls.Add(this.pnlSurface);
            this.pnlAll.Controls.Add(this.vrulerControl);
            this.pnlAll.Controls.Add(this.hrulerControl);

            this.BtnRegister.Text = "ثبت";
            this.BtnRegister.Click += new EventHandler(this.BtnRegister_Click);
            this.btnPrintPreview.Text = "پیش نمایش";
            this.btnPrintPreview.Click += new EventHandler(this.btnPrint_Click);
            this.btnPrintCheck.Text = "چاپ چک";
            this.btnPrintCheck.Click += new EventHandler(this.btnPrintCheck_Click);
            this.amin8Button1.Text = "خروج";
            this.amin8Button1.Click += new EventHandler(this.amin8Button1_Click);
            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Height = 40;
            foreach (UCButton button in new[] { this.amin8Button1, this.btnPrintCheck, this.btnPrintPreview, this.BtnRegister })
            {
                button.Dock = DockStyle.Left;
                button.Width = 100;
                this.pnlButtons.Controls.Add(button);
            }

            this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = "_New", Text = "جدید" });
            this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = "_Exit", Text = "پایان" });
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.Dock = DockStyle.Top;
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);

            this.ClientSize = new Size(900, 550);
            this.Controls.Add(this.pnlAll);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.pnlButtons);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "FrmVosolTextBox";
            this.Text = "طراحی چاپ چک";
            this.RightToLeft = RightToLeft.Yes;
            this.KeyPreview = true;
            this.Load += new EventHandler(this.FrmVosolTextBox_Load);
            this.KeyDown += new KeyEventHandler(this.FrmVosolTextBox_KeyDown);
        }
        #endregion InitializeComopnnent

        #region Constractor
        public FrmVosolTextBox(DataBaseControlers.user pCurrentUser)
        {
            InitializeComponent();
            CurrentUser = pCurrentUser;
            m_FormState = FormState.List;
        }
        #endregion Constractor

        #region Properties

        /// <summary>
        /// The handlers in this form read the backing field m_FormState directly, not this
        /// property.
        /// </summary>
        public FormState FormState
        {
            get
            {
                return m_FormState;
            }
            set
            {
                m_FormState = value;
            }
        }

        /// <summary>
        /// The getter returns the value held in m_TemPlateID as it stands.
        /// </summary>
        public int Template_ID
        {
            get
            {
                return m_TemPlateID;
            }
            set
            {
                m_TemPlateID = value;
            }
        }

        #endregion Properties

        #region Methods

        public void SetText(int ChBoxTypeType, string text)
        {
        }

        public void SetFontButton(bool Status)
        {
        }

        public void SetColorButton(bool Status)
        {
        }

        public void SetAlignCombo(bool Status, int TextAlign)
        {
        }

        public void DeleteTextBox(int ChktxtBox_ID)
        {
        }

        public void SetFocus()
        {
        }

        private void SetVisible()
        {
        }

        private void SetTabIndex()
        {
        }

        private void SetSize()
        {
        }

        private void SetDefault()
        {
        }

        private void ShowBoxes(ControlType ControlType)
        {
        }

        private void AddComponent(Point Loc)
        {
        }

        private void DoPrint(bool Preview)
        {
        }

        private void DoExit()
        {
            Close();
        }

        private void DoSelectDown()
        {
        }

        private void DoSelectUp()
        {
        }

        private void DoSelectLeft()
        {
        }

        private void DoSelectRight()
        {
        }

        private void DoDelete()
        {
        }

        private void DoEnter()
        {
        }

        private Size GetFieldSize(int txtBoxType_ID)
        {
            return default(Size);
        }

        private string GetFieldStr(int txtBoxType_ID)
        {
            return null;
        }

        private string GenerateRDL(bool CreateImage, bool CreateBorder)
        {
            return null;
        }

        private int FindMaxChktxtBox_ID()
        {
            return 0;
        }
        #endregion Methods

        #region Events

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                DoExit();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>The template's cheque (dbo.TblTemplate): its picture on the surface, at its size in millimetres.</summary>
        private void FrmVosolTextBox_Load(object sender, System.EventArgs e)
        {
            TblTemplate template;
            using (var db = new LinqDataBaseDataContext())
                template = System.Linq.Queryable.FirstOrDefault(db.GetTable<TblTemplate>(), t => t.Template_ID == m_TemPlateID);
            if (template == null)
                return;
            Text = "طراحی چاپ چک " + template.BankName;
            pnlSurface.Size = new Size(template.Width * 96 * 10 / 254, template.Height * 96 * 10 / 254);
            m_HasPicture = template.ImageFile != null && template.ImageFile.Length > 0;
            if (m_HasPicture)
                using (var ms = new System.IO.MemoryStream(template.ImageFile.ToArray()))
                    pnlSurface.BackgroundImage = new Bitmap(Image.FromStream(ms));
        }

        private void FrmVosolTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                DoExit();
        }

        private void txtText_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void lsttxtType_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void lsttxtType_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void lsttxtType_QueryContinueDrag(object sender, System.Windows.Forms.QueryContinueDragEventArgs e)
        {
        }

        private void lsttxtType_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void lsttxtType_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }

        private void lsttxtType_GiveFeedback(object sender, System.Windows.Forms.GiveFeedbackEventArgs e)
        {
        }

        private void lsttxtType_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void BtnRegister_Click(object sender, System.EventArgs e)
        {
        }

        private void btnSelectFont_Click(object sender, System.EventArgs e)
        {
        }

        private void btnSelectColor_Click(object sender, System.EventArgs e)
        {
        }

        private void btnPrint_Click(object sender, System.EventArgs e)
        {
        }

        private void btnPrintCheck_Click(object sender, System.EventArgs e)
        {
        }

        private void btnPrintPreview_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        private void btnSelectCheck_Click(object sender, System.EventArgs e)
        {
        }

        private void amin8Button1_Click(object sender, EventArgs e)
        {
            DoExit();
        }

        private void cmbTextAlign_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        private void surface1_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
        }

        private void surface1_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
        }

        private void chbCheck_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        /// <summary>
        /// Toolbar actions are dispatched by the button's Name string. A button whose Name matches
        /// no case does nothing, so renaming a button in the designer quietly disconnects it from
        /// its action.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            switch (e.Button.Name)
            {
                // New goes through BtnRegister.PerformClick, so it runs the same Click handling as
                // pressing the register button directly.
                case "_New":
                    // New is allowed only in List state. In any other state, such as Add or Edit,
                    // an information message is shown with the company name as its caption, and no
                    // new entry is started.
                    if (m_FormState == FormState.List)
                        BtnRegister.PerformClick();
                    else
                        MessageBox.Show(" ابتدا ثبت فعلي  ویرایش را ثبت و یا با خروج از فرم از عملیات ویرایش منصرف شوید !", DataBaseControlers.ParamAccess.CompanyName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    break;
                case "_Exit":
                    DoExit();
                    break;
            }
        }

        /// <summary>
        /// Shared Leave handler. Only UCTextBox senders are acted on; any other control leaving
        /// focus is ignored.
        /// </summary>
        private void _Leave(object sender, EventArgs e)
        {
            if (sender is UCTextBox)
            {
                UCTextBox txt = (UCTextBox)sender;
                // The count check guards the [0] index when the bar has no actions. The first
                // action's enabled flag is updated only in Add or Edit state; in List state it is
                // left as it was. Each time a text box loses focus it sets the flag from its own
                // Validated() result, so the box left most recently decides the state, whatever
                // the other boxes hold.
                if (amin8BubbleBar1.BarActions.Count > 0 && (m_FormState == FormState.Add || m_FormState == FormState.Edit))
                    amin8BubbleBar1.BarActions[0].Enabled = txt.Validated();
            }
        }
        #endregion Events
    }
}
