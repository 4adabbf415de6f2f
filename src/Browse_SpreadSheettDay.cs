/*
 * A Windows Forms page for one employee's monthly spreadsheet. The user types an employee code,
 * which is looked up to show a name, and picks a month; the enter action then checks both before
 * passing the code on through Utility.SetIdPnTypy. Print settings chosen through
 * PsBtnPageSettingReport are kept in fields and later handed to Utility.SetPrintSetting before the
 * print procedure runs. Whenever the grid is resized or a column width changes, every row is
 * recoloured from the number in its eleventh cell.
 */
namespace Elsanex
{
    #region using

    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    using DataBaseControlers;

    using UserControls;

    using Utilities;
    #endregion

    public partial class Browse_SpreadSheettDay : Amin8Form
    {
        #region Fields

        /// <summary>
        /// Created once in the constructor and reused by every ShowCalendar call.
        /// </summary>
        private frmTaghvim fmTaghvim;
        private string nameReport;
        private string HExp1;
        private string HExp2;
        private string[] colName;
        private string[] colType;
        private int[] colSize;
        /// <summary>
        /// sizePage, sizeFont and nameReport start as 0, 7 and "", are refilled by SetPrintSetting,
        /// and are read by both print methods.
        /// </summary>
        private int sizePage;
        private int sizeFont;
        private int state;
        private UCLabel laFooter;
        private DataTable dtImage;
        private bool canEdit;
        private user editorUser;

        private System.ComponentModel.IContainer components = null;
        private NewUCGroupPanel myPanel1;
        private Amin8DataGridView dgv;
        private UCLabel laNameFamily;
        private UCMaskedTextBox txtCodeKar;
        private UCLabel laCodeKar;
        private UCLabel labMonth;
        private StatusStrip statusStrip2;
        private ToolStripStatusLabel to1;
        private ToolStripStatusLabel too1;
        private ToolStripStatusLabel to2;
        private ToolStripStatusLabel too2;
        private ToolStripStatusLabel to3;
        private ToolStripStatusLabel too3;
        private ToolStripStatusLabel toolStripStatusLabel4;
        private ToolStripStatusLabel too4;
        private PictureBox pictureBox1;
        private Panel panel1;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab2;
        private DevComponents.DotNetBar.BubbleButton MBTNPRESENCE;
        private DevComponents.DotNetBar.BubbleButton MBTNPRINTSETTING;
        private DevComponents.DotNetBar.BubbleButton MBTNENTERANDEDIT;
        private Panel panel2;
        private NewUCGroupPanel paFooter;
        private Panel paFooterContainer;
        private TableLayoutPanel tlPnlPFooterContainer;
        private NewUCGroupPanel paFooterFriday;
        private NewUCGroupPanel paFooterM2;
        private NewUCGroupPanel paFooterM1;
        private DevComponents.DotNetBar.BubbleButton MBTNCALENDAR;

        #endregion

        #region Constructors


        /// <param name="pESetrr">setter</param>
        public Browse_SpreadSheettDay(user pCurrentUser, EnSetrr pESetrr)
        {
            // Runs first because the following lines use designer-created controls such as
            // pnlTitle.
            InitializeComponent();
            
            PgCid = Utility.PG_BrowseSs;
            fmTaghvim = new frmTaghvim();
            nameReport = "";
            HExp1 = "0";
            HExp2 = "";
            sizePage = 0;
            sizeFont = 7;
            state = 0;
            EGrade = EnGrade.HighgradeUser;
            canEdit = false;
            editorUser = new user();
          
            pnlTitle.Image = GetBackgroundImageForPnlTitle();   
            
            // With KeyPreview on, the form sees key presses before the focused control, so
            // FormClosing_OnKeyDown receives them from anywhere on the form.
            this.KeyPreview = true;
            this.KeyDown += new KeyEventHandler(FormClosing_OnKeyDown);
          

        }

        #endregion

        #region methods

        private void Browse_SpreadSheettDay_Load(object sender, EventArgs e)
        {
            // Subscribing here, in Load, attaches the button handlers once per form instance.
            DefineKey();

            #region LangChanged

            // An empty language is treated like "fa" and gives a right-to-left layout; any other
            // language keeps the default direction and uses English titles.
            if (General.Language.Equals("fa") || General.Language.Equals(""))
            {
                this.RightToLeft = RightToLeft.Yes;
            }
            else
            {
                this.pnlTitle.Text = "Spread Sheet In Month No Holi-days";
                this.Text = "Spread Sheet Month";
            }

            #endregion

            // The mask is '9' repeated LengthIdPersonel times; a length of 5, for example, gives
            // "99999", one position per character of the code.
            txtCodeKar.Mask = "".PadLeft(sql.LengthIdPersonel, '9');

            #region Histories

            Txt_FromDate_1.UseHistory = true;
            LaFromDate_1.UseHistory = true;
            txtCodeKar.UseHistory = true;
            laNameFamily.UseHistory = true;
            labMonth.UseHistory = true;

            #endregion
        }

        private void txtCodeKar_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter or Tab starts a lookup, and a blank box is skipped.
            if (e.KeyCode != Keys.Enter && e.KeyCode != Keys.Tab) return;
            if (txtCodeKar.Text != "") GetPersonal();
        }

        private void GetPersonal()
        {
            try
            {
                // abname writes the name into laNameFamily and sets kind; only kind 0 goes on to
                // AccordingPersonnel, and an exception from either call is shown as a message
                // instead of propagating.
                PnNamePersonal.abname(txtCodeKar.Text, ref laNameFamily, out kind);
                if (kind == 0)
                {
                    AccordingPersonnel(txtCodeKar.Text);
                }
            }
            catch (Exception ex)
            {
                PublicFunctions.ShowErrorMessage(ex.Message);
            }
        }

        private void DoEnter()
        {
            #region EnsureCorrect
            // The checks run in order (blank code, unknown employee, blank month), and the first
            // failure stops the method, so SetIdPnTypy runs only when all three pass.
            if (txtCodeKar.Text.Trim() == "")
            {
                PublicFunctions.ShowToolTip(MessageControler.RetrieveMessage(MessageControler.TypesMessage.RequiredNotFilled.ToString()), txtCodeKar);
                return;
            }
            // The code is looked up again, so a code no employee has is refused with a word, as the payable's entry refuses it.
            if (Prs.GetPersonnel(txtCodeKar.Text.Trim(), showmsg: true) == null)
                return;
            if (labMonth.Text.Trim() == "")
            {
                PublicFunctions.ShowToolTip(MessageControler.RetrieveMessage(MessageControler.TypesMessage.RequiredNotFilled.ToString()), labMonth);
                return;
            }

            // The code is passed untrimmed here, although the checks above test the trimmed text.
            Utility.SetIdPnTypy("NPTY", txtCodeKar.Text);
            #endregion
        }

        private void DoSpace()
        {
        }

        private void DoDelete()
        {
        }

        private void DoPrintSetting()
        {
            // Only shows the toolbar; the values themselves are read by SetPrintSetting.
            pnlToolBar.Visible = true;
        }

        private void DoPrint()
        {
            // Printing stops if CheckCR returns false or SetPrintSetting returns -6; otherwise
            // spp_PrintStructure is run with the argument string "0,0", and any exception becomes
            // an error message.
            if(Utility.CheckCR(Page_Item.NameEng, Utility.CheckCoReportInCode) == false) return;

            if (Utility.SetPrintSetting(sizePage, nameReport, sizeFont) == -6)
                return;
            var spName = "spp_PrintStructure";
            {
                try
                {
                    General.DynamicDBC.DoInsProcCom(spName, "0,0");
                }
                catch (Exception ex)
                {
                    PublicFunctions.ShowErrorMessage(ex.Message);
                }
            }
        }

        private void DoPrint_Pre()
        {
            // Follows the same report check, setting and procedure steps as DoPrint.
            if(Utility.CheckCR(Page_Item.NameEng, Utility.CheckCoReportInCode) == false) return;

            if (Utility.SetPrintSetting(sizePage, nameReport, sizeFont) == -6)
                return;
            var spName = "spp_PrintStructure";
            {
                try
                {
                    General.DynamicDBC.DoInsProcCom(spName, "0,0");
                }
                catch (Exception ex)
                {
                    PublicFunctions.ShowErrorMessage(ex.Message);
                }
            }
        }

        private void GoLineStart()
        {
        }

        private void GoLineEnd()
        {
        }

        private void DoExit()
        {
            Close();
        }

        private void ShowCalendar()
        {
            // Opens the shared calendar form with Txt_FromDate_1 as its target box.
            ShowDateCalendar(fmTaghvim, Txt_FromDate_1);
        }


        /// <summary>
        /// Set Shortcuts To Moduled Functions.
        /// </summary>
        private void DefineKey()
        {
            // Three buttons share _Enter, which chooses its action by comparing the sender; print
            // setting goes straight to DoPrintSetting.
            MBTNPRESENCE.Click += _Enter;
            MBTNENTERANDEDIT.Click += _Enter;
            MBTNCALENDAR.Click += _Enter;
            MBTNPRINTSETTING.Click += (o, e) => DoPrintSetting();
        }

        private void fetch()
        {
            try
            {
                // Passes this page's English name and Utility.FieldNameCmNorRep to
                // DoDelFieldInTemp; a failure is shown as a message.
                General.DynamicDBC.DoDelFieldInTemp(Page_Item.NameEng, Utility.FieldNameCmNorRep);
            }
            catch (Exception ex)
            {
                PublicFunctions.ShowErrorMessage(ex.Message);
            }
        }

        private void SetPrintSetting()
        {
            // sizeFont goes in by ref with its current value, and sizePage and nameReport come
            // back as out values for the next print.
            PsBtnPageSettingReport(ref sizeFont, out sizePage, out nameReport);
        }

        #region _Enter & _Leave

        private void _Enter(object sender, EventArgs e)
        {
            // The presence button returns at once; the calendar and enter checks are separate
            // tests on the same sender.
            if (sender.Equals(MBTNPRESENCE))
            {
                SingletonGoPresence.ShowPresenceForm(this, MessageControler.RetrieveMessage(MessageControler.TypesMessage.GoPresence.ToString()));
                return;
            }

            if (sender.Equals(MBTNCALENDAR))
            {
                ShowCalendar();
            }
            if (sender.Equals(MBTNENTERANDEDIT))
            {
                DoEnter();
            }
        }

        private void _Leave(object sender, EventArgs e)
        {
        }

        #endregion

        #endregion

        #region Events

        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            if (sender.Equals(MBTNPRINTSETTING))
            {
                DoPrintSetting();
            }
        }

        private void panel3_Scroll(object sender, ScrollEventArgs e)
        {
        }

        #region DataGridView1 Events


        private void dgv_SizeChanged(object sender, EventArgs e)
        {
            // Any grid resize triggers a full recolouring through SetPaFooterSize.
            SetPaFooterSize();
        }

        private void dgv_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Changing a column's width recolours all rows as well.
            SetPaFooterSize();
        }

        #endregion


        #endregion

        private void SetPaFooterSize()
        {
            // Its only work is recolouring the rows.
            ColorHoliDays();
            return;
        }

        private void ColorHoliDays()
        {
            // Every row is read at the fixed cell index 10, so the rule depends on that column's
            // position in the grid.
            for(int i = 0; i < dgv.Rows.Count; i++)
            {
                // Null converts to "", so null, empty and zero values all skip the row, which
                // keeps whatever colours it already had; text that is not an integer makes
                // int.Parse throw.
                if(Convert.ToString(dgv.Rows[i].Cells[10].Value)  == "" || int.Parse(dgv.Rows[i].Cells[10].Value.ToString()) == 0) { continue; }

                // Values of 3 or more other than 5 give red, for example 3, 4 or 7; the values 1,
                // 2 and 5, and any negative number, give pink.
                if(int.Parse(dgv.Rows[i].Cells[10].Value.ToString()) >= 3 && int.Parse(dgv.Rows[i].Cells[10].Value.ToString()) != 5)
                {
                    dgv.Rows[i].DefaultCellStyle.ForeColor = Color.Black;
                    dgv.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                }
                else
                {
                    dgv.Rows[i].DefaultCellStyle.ForeColor = Color.Black;
                    dgv.Rows[i].DefaultCellStyle.BackColor = Color.Pink;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's components are disposed only on an explicit dispose, before the base
            // class cleans up.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
