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
        }
        private void InitializeComponent()
        {
        }
        #endregion InitializeComopnnent

        #region Constractor
        public FrmVosolTextBox(DataBaseControlers.user pCurrentUser)
        {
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
            return true;
        }

        private void FrmVosolTextBox_Load(object sender, System.EventArgs e)
        {
        }

        private void FrmVosolTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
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
