/*
 * Lists the cheques that share a bank code with a given cheque in a grid and opens the voucher
 * behind the selected one. The caller passes a cheque and a grid mode. On Load the columns are
 * built, the list is fetched by that cheque's CodeBank and bound, and the grid's action keys are
 * wired. Currentchek starts as the passed cheque, then follows whichever row holds the current
 * cell. Space, the serial label or the edit key open frmSanad for its san_no, and Enter sets the
 * dialog result to OK so the caller can read Currentchek.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using UserControls;

namespace Elsanex
{
    public partial class BrowseSearchChekF9 : Amin8Form
    {
        #region
        /// <summary>
        /// Starts as an empty list, so Bindings always has a list to bind even when fetch skips the
        /// query.
        /// </summary>
        List<TFViewAmaliatChekResult> ListViewChekF9 = new List<TFViewAmaliatChekResult>();
        /// <summary>
        /// Holds the constructor's cheque until the grid's current cell changes. fetch reads its
        /// CodeBank, so it must be non-null when the form loads with UserId above zero.
        /// </summary>
        internal TFViewAmaliatChekResult Currentchek = new TFViewAmaliatChekResult();
        #endregion
        #region Varable
        /// <summary>
        /// Column properties returned by CP_Static in SetGrid. The Number, Mablagh, Tarikh and
        /// Name_Bank columns are built there without being stored.
        /// </summary>
        ClsColumnProperties ColPro__san_noAmaliat;

        ClsColumnProperties ColPro__onvanTypeAfloat_l1, colpro__ConcatLevel1, ColPro__nameLevelAfloat_l1,
        ColPro__onvanTypeAfloat_l2, colpro__ConcatLevel2, ColPro__nameLevelAfloat_l2,
        ColPro__onvanTypeAfloat_l3, colpro__ConcatLevel3, ColPro__nameLevelAfloat_l3,
        ColPro__ElectronicCheck;
        #endregion
        #region Controls
        #endregion
        #region Constructor
        /// <summary>
        /// Pchek decides which bank's cheques are listed, and pESetrr must be EnSetrr.Browsing for
        /// DoEdit and DoDelete to act.
        /// </summary>
        public BrowseSearchChekF9(EnSetrr pESetrr, user pCurrentUsers
                                                  , TFViewAmaliatChekResult Pchek)
        {
            InitializeComponent();

            ESetrr = pESetrr;
            Currentchek = Pchek;
            CurrentUsers = pCurrentUsers;
        }
        #endregion

        #region Events
        /// <summary>
        /// The order matters. Columns exist before data is bound, and fetch fills ListViewChekF9
        /// before Bindings hands it to the grid; otherwise the grid would bind the initial empty
        /// list.
        /// </summary>
        private void BrowseSearchChekF9_Load(object sender, EventArgs e)
        {
            SetGrid();
            fetch();
            Bindings();
            DefineKey();
            SetMODparam();
        }

        private void BrowseSearchChekF9_Shown(object sender, EventArgs e)
        {
            // Runs the current-cell handler once by hand so that Currentchek and the status label
            // match the row the grid starts on. The null arguments are harmless because the
            // handler never reads them.
            dataGridView1_CurrentCellChanged(null, null);
            this.dataGridView1.Focus();
        }

        protected override void DoSetHotkeyParams()
        {
            // Calls the base grid handlers once with synthetic arguments: a fresh CancelEventArgs,
            // and Space and Enter key events.
            DoEditOnGrid(this.dataGridView1, new CancelEventArgs());
            DoSpaceOnGrid(this.dataGridView1, new KeyEventArgs(Keys.Space));
            DoEnterPress(this.dataGridView1, new KeyEventArgs(Keys.Enter));
            DoCloseForm();
        }
        private void DoShowSanad()
        {

            // Currentchek can be null when the current row's bound item is not a
            // TFViewAmaliatChekResult, because the cell handler assigns it with an as cast.
            if (Currentchek == null)
                return;

            // The voucher number is passed as an int and the row argument as 0. The window is
            // modal, so this method returns only after it closes.
            frmSanad frm = new frmSanad(CurrentUsers, Currentchek.san_no.ToInt32(), 0);
            {
                frm.ShowDialog();
            }

        }
        private void DoEnter()
        {
            // Marks the choice as accepted; opened as a dialog to pick a cheque, the form closes with it.
            DialogResult = _eDialogResult = DialogResult.OK;
        }
        private void DoSpace()
        {
            DoShowSanad();
        }
        private void DoExit()
        {
            this.Close();
        }
        /// <summary>
        /// Acts only while browsing with a row selected, and even then it only shows a warning; no
        /// cheque is removed.
        /// </summary>
        private void DoDelete()
        {
            if (ESetrr != EnSetrr.Browsing)
                return;
            if (dataGridView1.CurrentRow == null)
                return;
            KmessageBox.Warning("امکان حذف هیچ چکی نمی باشد");
            return;
        }
        private void DoEdit()
        {
            if (ESetrr != EnSetrr.Browsing)
                return;
            if (dataGridView1.CurrentRow != null)
            {

                frmSanad frmSanad;
                // Besides the constructor argument, san_no is also written into the voucher form's
                // number box before ShowDialog.
                frmSanad = new frmSanad(CurrentUsers, Currentchek.san_no.ToInt32(), 0);
                {

                    frmSanad.san_no = Currentchek.san_no.ToDecimal();

                    frmSanad.ShowDialog();
                }
                // Unlike DoEnter, only _eDialogResult is set and not the form's DialogResult, so
                // this form stays open after the voucher window closes.
                _eDialogResult = DialogResult.OK;

            }
        }
        private void dataGridView1_CurrentCellChanged(object sender, EventArgs e)
        {
            // Returns early when the grid has no rows or no current row, which is always the case
            // for an empty list.
            if (dataGridView1.SafeCurrentRow() < 0 ||
            dataGridView1.Rows.Count == 0 || dataGridView1.CurrentRow == null)
                return;

            // The cheque whose voucher Space and F2 open.
            Currentchek = dataGridView1.CurrentRow.DataBoundItem as TFViewAmaliatChekResult;
            {
                labActive.Text = "چک فعال";
                labActive.BackColor = Color.Green;

            }

        }

        private void chBoxDelEdit_CheckedChanged(object sender, EventArgs e)
        {
            // Only the checkbox's own text and colour change here. DefineKey reads Checked once,
            // at load, to decide whether the grid is editable.
            if (this.chBoxDelEdit.Checked)
            {
                this.chBoxDelEdit.Text = "ج- حذف واقعی آب شود";
                this.chBoxDelEdit.ForeColor = System.Drawing.Color.RoyalBlue;
            }
            else
            {
                this.chBoxDelEdit.Text = " ج- برعکس واقعی "; this.chBoxDelEdit.ForeColor = System.Drawing.Color.Crimson;
            }
        }
        #endregion

        #region Methods
        private void fetch()
        {
            // In the designer, or when UserId is zero or less, the query is skipped and the grid
            // gets an empty list.
            if (!DesignMode && UserId > 0)
            {
                ListViewChekF9 = TFViewAmaliatChekResult.GetAll_byCodeHesab(Currentchek.CodeBank.ToDecimal());
            }
            else
            {
                ListViewChekF9 = new List<TFViewAmaliatChekResult>();
            }
        }

        private void Bindings()
        {

            // The grid binds to a source built from the fetched list, while ShowLevelAfloat binds
            // to the shared current-item source.
            dataGridView1.DataSource = TFViewAmaliatChekResult.BSource_ListViewChekF9(ListViewChekF9);

            ShowLevelAfloat.DataBinder(TFViewAmaliatChekResult.BSource_ChangeCurrentItem);
        }

        private void SetGrid()
        {
            // datagrid is assigned before SetGridDynamically runs.
            datagrid = dataGridView1;
            SetGridDynamically();

            #region new clmns
            // Each CP_Static call takes a property selector on TFViewAmaliatChekResult plus the
            // grid, and returns that column's properties.
            Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.Number), dataGridView1);
            Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.Mablagh), dataGridView1);
            Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.Tarikh), dataGridView1);
            Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.Name_Bank), dataGridView1);
            ColPro__san_noAmaliat = Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.san_noAmaliat), dataGridView1);
            ColPro__onvanTypeAfloat_l1 = Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.onvanTypeAfloat_l1), dataGridView1);
            colpro__ConcatLevel1 = Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.ConcatLevel1), dataGridView1);
            ColPro__nameLevelAfloat_l1 = Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.nameLevelAfloat_l1), dataGridView1);
            ColPro__onvanTypeAfloat_l2 = Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.onvanTypeAfloat_l2), dataGridView1);
            colpro__ConcatLevel2 = Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.ConcatLevel2), dataGridView1);
            ColPro__nameLevelAfloat_l2 = Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.nameLevelAfloat_l2), dataGridView1);
            ColPro__onvanTypeAfloat_l3 = Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.onvanTypeAfloat_l3), dataGridView1);
            colpro__ConcatLevel3 = Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.ConcatLevel3), dataGridView1);
            ColPro__nameLevelAfloat_l3 = Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.nameLevelAfloat_l3), dataGridView1);
            ColPro__ElectronicCheck = Faci__colpr.CP_Static<TFViewAmaliatChekResult>((chek => chek.ElectronicCheck), dataGridView1);
            #endregion

        }

        private void DefineKey()
        {
            // Editability follows the checkbox state at the moment the form loads.
            dataGridView1.Editable(chBoxDelEdit.Checked);
            dataGridView1.ActionKeys.EditOnGrid += DoEditOnGrid;
            dataGridView1.ActionKeys.SpaceOnGrid += DoSpaceOnGrid;
            dataGridView1.ActionKeys.EnterPress += DoEnterPress;
            dataGridView1.ActionKeys.CloseForm += DoCloseForm;
            // InitiateKeyDown is called only after all four handlers are attached.
            dataGridView1.ActionKeys.InitiateKeyDown();
        }

        #endregion

        /// <summary>
        /// Does the same as Space: opens the voucher of the current cheque.
        /// </summary>
        private void labChekSerial_Click(object sender, EventArgs e)
        {
            DoShowSanad();
        }

        #region InnerUses
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #endregion
    }
}
