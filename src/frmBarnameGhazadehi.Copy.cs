/*
 * Declares a form built around two grids: amin8DataGridView1, fed through bsFeedingStructureList,
 * and grdDateRanges, fed through bsFeedingStructureDateRangeList. Around them sit from and to date
 * boxes, a combo of saved structures, save, delete and cancel buttons, and a water-heat panel with
 * its own text box and button. Handlers are named for the grid cells and sorting, the date boxes,
 * the combo, the buttons, and the form's load, key and closing events. The private helpers are
 * named for filling the binding source, grid and column-width setup, period deletion, change
 * checking and closing.
 */
using System;
using System.ComponentModel;
using DataBaseControlers;
using System.Windows.Forms;
using clsDataBase;
using Utilities;

namespace Elsanex
{
    public class frmBarnameGhazadehi : Amin8Form
    {
        #region member_variables
        private System.ComponentModel.IContainer components = null;
        private Amin8DataGridView amin8DataGridView1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private UserControls.UCLabel laFromDate;
        private Amin8TextBox txtFromDate;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private UserControls.UCButton btnSave;
        private UserControls.UCButton btnCancel;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private System.Windows.Forms.BindingSource bsFeedingStructureList;
        private UserControls.UCLabel laToDate;
        private Amin8TextBox txtToDate;
        private UserControls.UCLabel laSavedStructured;
        private UserControls.MyComboBox cmbSavedStructured;
        private UserControls.UCButton btnDelete;
        private Amin8DataGridView grdDateRanges;
        private System.Windows.Forms.BindingSource bsFeedingStructureDateRangeList;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlWaterHeat;
        private UserControls.UCLabel laWaterTemp;
        /// <summary>
        /// The only public control, so code outside the form can read or set the water-heat text
        /// directly.
        /// </summary>
        public Amin8TextBox txtWaterHeat;
        private UserControls.UCButton btnWaterHeat;
        /// <summary>
        /// Typed as FeedingStructuresDateRangePropertiesList, a type nested in
        /// clsDBFeedingStructure.
        /// </summary>
        clsDBFeedingStructure.FeedingStructuresDateRangePropertiesList
          lstFeedingStructuresDateRangeProperties;
        private clsDataBase.Selects objSelects;
        private stTitle sTitleGhazadehi;
        private stTitle sTitleTalafat;
        private stTitle sTitleSeid;
        private stTitle sTitleDaroodehi;
        private stTitle sTitleMahiRizi;

        protected override void Dispose(bool disposing)
        {
        }

        private void InitializeComponent()
        {
        }
        #endregion member_variables

        #region Properties
        /// <summary>
        /// Exposed as a double, separate from the text held in txtWaterHeat.
        /// </summary>
        public double WaterHeat
        {
            get
            {
                return 0;
            }
            set
            {
            }
        }
        #endregion Properties

        #region Constructor
        /// <summary>
        /// Takes the user first and the setting second, the reverse of the browse forms'
        /// constructors, so callers must not reuse that argument order.
        /// </summary>
        public frmBarnameGhazadehi
        (
          DataBaseControlers.user pCurrentUser
          , Utilities.EnSetrr pESetrr
        )
        {
        }
        #endregion Constructor

        #region Events

        private void frmBarnameGhazadehi_Load(object sender, EventArgs e)
        {
        }

        private void frmBarnameGhazadehi_KeyDown(object sender, KeyEventArgs e)
        {
        }
        #region ddgBarnameGhazadehi

        private void bsFeedingStructureList_ListChanged(object sender, ListChangedEventArgs e)
        {
        }

        private void amin8DataGridView1_Enter(object sender, EventArgs e)
        {
        }
        private void amin8DataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        private void amin8DataGridView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
        }

        private void amin8DataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
        }
        #endregion ddgBarnameGhazadehi

        #region dgrBarnameGhazadehiDateRanges
        private void grdDateRanges_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void grdDateRanges_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
        #endregion dgrBarnameGhazadehiDateRanges

        private void amin8DataGridView1_CellClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        #region Text Boxes
        private void txtFromDate_Leave(object sender, EventArgs e)
        {
        }
        private void txtToDate_Leave(object sender, EventArgs e)
        {
        }
        #endregion Text Boxes

        #region Combo Boxes
        private void cmbSavedStructured_EnabledChanged(object sender, EventArgs e)
        {
        }
        #endregion Combo Boxes

        #region Buttons
        private void btnSave_Click(object sender, EventArgs e)
        {
        }
        private void btnDelete_Click(object sender, EventArgs e)
        {
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
        }
        private void frmBarnameGhazadehi_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        #endregion Buttons
        #endregion Events

        #region Private Functions
        #region FillBindingSource
        private void FillBindingSource()
        {
        }
        #endregion FillBindingSource

        private void SetGrid()
        {
        }

        private void SetGridColumnsWidth()
        {
        }

        private void DeletePeriod()
        {
        }

        private bool CheckChanges()
        {
            return true;
        }

        private void DoExit()
        {
        }

        private void CloseForm()
        {
        }

        #endregion Private Functions

        private void amin8DataGridView1_Sorted(object sender, EventArgs e)
        {
        }

        private void btnWaterHeat_Click(object sender, EventArgs e)
        {
        }
    }
}
