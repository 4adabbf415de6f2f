/*
 * Collects the inputs for a report in a dialog: a date range, two warehouse codes, five account
 * codes and the settings of the embedded stock control. Each code box, when it loses focus, looks
 * up a title and shows it in the label beside it: warehouses through objSelects, accounts through
 * the hesabs table of the shared LinqDataBaseDataContext.CurrentContext. Most code and name
 * properties read and write the controls directly, so they always reflect what the boxes hold at
 * the moment they are read. The OK button captures the dates and the two expense account codes and
 * sets DialogResult to OK, while the cancel button and the exit key set it to Cancel.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Utilities;
using clsDataBase;
using DataBaseControlers;

namespace Elsanex.Menu__Cost.ReportCost
{
    public partial class frmGetReportSoodVaZiyan2 : Elsanex.Amin8Form
    {
        #region Field(s)

        private List<viewhesab> _ListViewHesabHazinEdari;
        /// <summary>
        /// A single instance for the form, used by both warehouse Leave handlers to turn a
        /// warehouse code into its title.
        /// </summary>
        clsDataBase.Selects objSelects = new clsDataBase.Selects();
        public List<DataBaseControlers.anbar> ListAnbar;
        private DataTable dtSelected;

        #endregion

        #region Properties

        public int CodeAnbarMavad
        {
            get { return txtCodeAnbarMavad.GetIntValue(); }
            set { txtCodeAnbarMavad.SetValue(value); }
        }

        public string NameAnbarMavad
        {
            get { return labNameAnbarMavad.Text; }
            set { labNameAnbarMavad.Text = value; }
        }

        public int CodeAnbarMhsol
        {
            get { return txtCodeAnbarMhsol.GetIntValue(); }
            set { txtCodeAnbarMhsol.SetValue(value); }
        }

        public string NameAnbarMhsol
        {
            get { return LblNameAnbarMhsol.Text; }
            set { LblNameAnbarMhsol.Text = value; }
        }

        public long CodeHesabDastmozTolid
        {
            get { return txtCodeHesabDastmozTolid.GetLongValue(); }
            set { txtCodeHesabDastmozTolid.SetValue(value); }
        }

        public string NameHesabDastmozTolid
        {
            get { return laNameHesabHesabDastmozTolid.Text; }
            set { laNameHesabHesabDastmozTolid.Text = value; }
        }

        public long CodeHesabSarbarTolid
        {
            get { return txtCodeHesabSarbarTolid.GetLongValue(); }
            set { txtCodeHesabSarbarTolid.SetValue(value); }
        }

        public string NameHesabSarbarTolid
        {
            get { return laNameHesabSarbarTolid.Text; }
            set { laNameHesabSarbarTolid.Text = value; }
        }

        public long CodeHesabKharidKala
        {
            get { return txtCodeHesabKharidKala.GetLongValue(); }
            set { txtCodeHesabKharidKala.SetValue(value); }
        }

        public string NameHesabKharidKala
        {
            get { return LblNameHesabKharidKala.Text; }
            set { LblNameHesabKharidKala.Text = value; }
        }

        private decimal CodeHazinEdari
        {
            get { return textCodeHazinEdari.GetDecimalValue(); }
            set { textCodeHazinEdari.SetValue(value); }
        }

        private string NameHazinEdari
        {
            get { return LblNameHazinEdari.Text; }
            set { LblNameHazinEdari.Text = value; }
        }

        /// <summary>
        /// Holds nothing until OK is pressed, when btnOK_Click fills it with two entries carrying
        /// only a code.
        /// </summary>
        public List<viewhesab> ListViewHesabHazinEdari
        {
            get { return _ListViewHesabHazinEdari; }
            set { _ListViewHesabHazinEdari = value; }
        }

        public long CodeHazinFor
        {
            get { return textCodeHazinFor.GetLongValue(); }
            set { textCodeHazinFor.SetValue(value); }
        }

        public string NameHazinFor
        {
            get { return LblNameHazinFor.Text; }
            set { LblNameHazinFor.Text = value; }
        }

        /// <summary>
        /// Both dates stay null until OK is clicked, because btnOK_Click is their only setter.
        /// </summary>
        public string AzTarikh { get; private set; }

        public string TaTarikh { get; private set; }

        public DataTable DtSelected
        {
            get { return dtSelected; }
            set { dtSelected = value; }
        }

        /// <summary>
        /// Builds a new list on each read, so a caller that changes the returned list leaves the
        /// next read unaffected; 14, 26 and 27 are the only numbers from 1 to 35 that are left out.
        /// </summary>
        public List<int> listTitleCode
        {
            get { return new List<int> { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 28, 29, 30, 31, 32, 33, 34, 35 }; }
        }

        #endregion

        #region Internal & Private Metods
        /// <summary>
        /// Hands the request to the embedded stock control, so the result reflects that control's
        /// state when this is called.
        /// </summary>
        public Utilities.clsMojodi GetobjMojodi()
        {
          return ucMojodi1.GetobjMojodi();
        }
        #region constructure

        public frmGetReportSoodVaZiyan2(Utilities.EnSetrr pESetrr, user pCurrentUsers)
        {
            InitializeComponent();

            TypescurrentForm = DevComponents.DotNetBar.eFormDesignType.NormalForm;
            // The screen takes its mode and user from the caller; SetLocSize scales by the form's
            // own AutoScaleFactor.
            base.ESetrr = pESetrr;
            base.CurrentUsers = pCurrentUsers;
        }

        #endregion

        #region Form Event(s)

        private void frmGetReportSoodVaZiyan2_Load(object sender, EventArgs e)
        {
            // Clears TopMost so that other windows can cover the dialog, and both date boxes are
            // filled through NowDate before the user edits them.
            this.TopMost = false;
            txtAzTarikh.NowDate();
            txtTaTarikh.NowDate();
        }

        private void frmGetReportSoodVaZiyan2_Shown(object sender, EventArgs e)
        {
        }

        #endregion

        #region Control Event(s)
        /// <summary>
        /// If GetTitleAnbar finds nothing for the code, the label shows whatever that call returns;
        /// there is no local fallback here, unlike the account handlers below.
        /// </summary>
        private void txtCodeAnbarMavad_Leave(object sender, EventArgs e)
        {
            NameAnbarMavad = objSelects.GetTitleAnbar(CodeAnbarMavad);
        }

        private void txtCodeAnbarMhsol_Leave(object sender, EventArgs e)
        {
            NameAnbarMhsol = objSelects.GetTitleAnbar(CodeAnbarMhsol);
        }

        private void txtCodeHesabDastmozTolid_Leave(object sender, EventArgs e)
        {
            // FirstOrDefault yields null when no hesab row has this code, and ?? turns that into
            // an empty label rather than leaving the previous title in place; for example,
            // entering a code that does not exist clears the name.
            NameHesabDastmozTolid = LinqDataBaseDataContext.CurrentContext.hesabs.Where(h => h.code == CodeHesabDastmozTolid).Select(h => h.title).FirstOrDefault() ?? "";
        }

        private void txtCodeHesabSarbarTolid_Leave(object sender, EventArgs e)
        {
            NameHesabSarbarTolid = LinqDataBaseDataContext.CurrentContext.hesabs.Where(h => h.code == CodeHesabSarbarTolid).Select(h => h.title).FirstOrDefault() ?? "";
        }

        private void txtCodeHesabKharidKala_Leave(object sender, EventArgs e)
        {
            NameHesabKharidKala = LinqDataBaseDataContext.CurrentContext.hesabs.Where(h => h.code == CodeHesabKharidKala).Select(h => h.title).FirstOrDefault() ?? "";
        }

        private void textCodeHazinEdari_Leave(object sender, EventArgs e)
        {
            // The same lookup as the other account boxes, but the code comes from the decimal
            // property CodeHazinEdari rather than a long.
            NameHazinEdari = LinqDataBaseDataContext.CurrentContext.hesabs.Where(h => h.code == CodeHazinEdari).Select(h => h.title).FirstOrDefault() ?? "";
        }

        private void textCodeHazinFor_Leave(object sender, EventArgs e)
        {
            NameHazinFor = LinqDataBaseDataContext.CurrentContext.hesabs.Where(h => h.code == CodeHazinFor).Select(h => h.title).FirstOrDefault() ?? "";
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The dates are read as raw text when OK is clicked, so later edits to the boxes do
            // not change AzTarikh or TaTarikh.
            AzTarikh = txtAzTarikh.Text;
            TaTarikh = txtTaTarikh.Text;
            // the administrative and selling expense accounts entered, the report's expenses
            ListViewHesabHazinEdari = new List<viewhesab> { new viewhesab { code = CodeHazinEdari }, new viewhesab { code = CodeHazinFor } };
            // When the form is shown with ShowDialog, setting DialogResult closes it and returns
            // OK to the caller.
            this.DialogResult = DialogResult.OK;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region Key Down
        private void DefineKey()
        {
            // KeyPreview lets the form see key events before the focused control does, so the
            // handlers below run for keys typed into any box.
            KeyPreview = true;
            this.KeyDown += new KeyEventHandler(frmGetReportSoodVaZiyan2_KeyDown);
            this.KeyUp += new KeyEventHandler(frmGetReportSoodVaZiyan2_KeyUp);
        }

        /// <summary>
        /// Ctrl plus the previous or next key moves focus, and the exit key alone cancels, with no
        /// modifier needed.
        /// </summary>
        void frmGetReportSoodVaZiyan2_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Elsanex.Amin8Keys.PreviousBtn)
                DoPre();
            if (e.Control && e.KeyCode == Elsanex.Amin8Keys.NextBtn)
                DoNext();
            if (e.KeyCode == Elsanex.Amin8Keys.ExitBtn)
                DoExit();
        }

        void frmGetReportSoodVaZiyan2_KeyUp(object sender, KeyEventArgs e)
        {
            // Moving focus to btnOK on every key release takes focus away from the current text
            // box, which raises its Leave event and so runs that box's title lookup; DoEvents then
            // processes pending messages before the handler returns.
            btnOK.Focus();
            Application.DoEvents();
        }

        private void DoPre()
        {
            // Both branches call Focus on btnOK, which moves focus to the button while it tests
            // the condition, before SendKeys sends a Tab.
            if (!this.btnOK.Focus() && btnOK.Enabled == true)
                this.btnOK.Focus();

            else if (this.btnOK.Focus() && btnOK.Enabled == true)
                SendKeys.Send("{TAB}");
        }

        private void DoNext()
        {
            // The same test as DoPre with the branches swapped, and it sends Shift+Tab instead of
            // Tab.
            if (this.btnOK.Focus() && btnOK.Enabled == true)
                this.btnOK.Focus();

            else if (!this.btnOK.Focus() && btnOK.Enabled == true)
                SendKeys.Send("+{TAB}");
        }

        private void DoExit()
        {
            // Has the same effect as the cancel button, so the exit key and btnExit both end the
            // dialog with Cancel.
            this.DialogResult = DialogResult.Cancel;
        }

        #endregion

        #region Methods

        private void SetDefault()
        {
        }

        #endregion

        #region Size & Locatipn

        private void SetLocSize()
        {
            // Every figure is scaled by AutoScaleFactor.Width, and the int casts truncate. With a factor of 1.5
            // the form lands at x = 1310 (873.9555 × 1.5 = 1310.93) and is 492 wide (328.1414 ×
            // 1.5 = 492.21).
            this.Location = new System.Drawing.Point((int)(873.9555F * AutoScaleFactor.Width), (int)(80.31678F * AutoScaleFactor.Width));
            // The height is also scaled by AutoScaleFactor.Width, not by Height, so the form keeps
            // its proportions only when both factors match.
            this.Size = new System.Drawing.Size((int)(328.1414F * AutoScaleFactor.Width), (int)(325.8204F * AutoScaleFactor.Width));
        }

        #endregion


        #region EvolutionLanguage
        private void EvaluateForm()
        {

        }

        #endregion



        #endregion

    }
}
