/*
 * Shows a feeding plan built from feed conversion ratio rows, filtered to the water temperature
 * typed in, next to the saved date periods, and lets the user add or delete such periods. The
 * constructor sets the Delete button's visibility from the user's access level. Load then builds
 * both grids' columns before FillBindingSource binds any data. Save, delete and the show button
 * each end with FillBindingSource, which re-reads both lists from the database. Escape and Cancel
 * both reach Close through DoExit and CloseForm.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DataBaseControlers;
using UserControls;
using Utilities;

namespace Elsanex
{
    public partial class frmBarnameGhazadehi : Amin8Form
    {
        public frmBarnameGhazadehi(user pCurrentUser, Utilities.EnSetrr pESetrr) : base(pCurrentUser, pESetrr)
        {
            InitializeComponent();

            this.Text = "جدول برنامه غذادهی";

            objSelects = clsDataBase.Selects.GetSelects();

            // Gives the field a list object before Load replaces it with the saved periods.
            lstFeedingStructuresDateRangeProperties = new DataBaseControlers.clsDBFeedingStructure.FeedingStructuresDateRangePropertiesList();

            // Levels 0 and 1 see the Delete button and level 2 does not; any other level leaves
            // the button as the designer set it.
            switch (CurrentUser.AccessLevel)
            {
                case 0:
                case 1:
                    btnDelete.Visible = true;
                    break;
                case 2:
                    btnDelete.Visible = false;
                    break;
            }
        }

        private void frmBarnameGhazadehi_Load(object sender, System.EventArgs e)
        {
            SetGrid();
            FillBindingSource();
        }

        private void frmBarnameGhazadehi_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so this fires even while a child control has the
            // focus.
            if (e.KeyCode == Keys.Escape)
                DoExit();
        }

        private void bsFeedingStructureList_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
        }

        private void amin8DataGridView1_Enter(object sender, System.EventArgs e)
        {
        }

        private void amin8DataGridView1_DataError(object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
        {
        }

        private void amin8DataGridView1_CellValidating(object sender, System.Windows.Forms.DataGridViewCellValidatingEventArgs e)
        {
        }

        private void amin8DataGridView1_CellValueChanged(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
        }

        private void grdDateRanges_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Delete in the periods grid takes the same path as the Delete button, confirmation
            // included.
            if (e.KeyCode == Keys.Delete)
                DeletePeriod();
        }

        private void grdDateRanges_DataError(object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
        {
        }

        private void amin8DataGridView1_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
        }

        private void txtFromDate_Leave(object sender, System.EventArgs e)
        {
        }

        private void txtToDate_Leave(object sender, System.EventArgs e)
        {
        }

        private void cmbSavedStructured_EnabledChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>Saves the period entered (both dates, the first not after the second) with the water temperature of the plan shown.</summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            // The start box is checked first, so when both dates are invalid the focus lands on
            // the start date.
            foreach (var box in new[] { txtFromDate, txtToDate })
                if (!PersianDate.IsValid(box.Text))
                {
                    clsPublic.ShowMessage("تاریخ را درست وارد کنید", Text, tipoMessage: TipoMessage.ErrorHand);
                    box.Focus();
                    return;
                }
            // Both dates pass through PersianDate before use, so the text compared and stored is
            // the parsed form rather than what was typed.
            string fromDate = PersianDate.Parse(txtFromDate.Text).ToString(), toDate = PersianDate.Parse(txtToDate.Text).ToString();
            // The two strings are compared; a positive result means the start sorts after the end,
            // and the save stops with the focus on the end date.
            if (fromDate.CompareTo(toDate) > 0)
            {
                clsPublic.ShowMessage("تاریخ شروع بعد از تاریخ پایان است", Text, tipoMessage: TipoMessage.ErrorHand);
                txtToDate.Focus();
                return;
            }
            // The temperature stored comes from WaterHeat, which gives 0 when the box does not
            // parse; an empty box, for example, saves 0.
            clsDBFeedingStructure.Insert(fromDate, toDate, WaterHeat);
            // Reloads both grids so the new period shows.
            FillBindingSource();
        }

        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            DeletePeriod();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            DoExit();
        }

        private void frmBarnameGhazadehi_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// The plan for the water temperature entered: the food, its size and the feedings a day of each
        /// fish's feed conversion ratios at that temperature (all of them while no temperature is entered).
        /// </summary>
        private void FillBindingSource()
        {
            var rows = new DataBaseControlers.Class.F_Shilat.clsDBSelectsShilat().GetFoodCoefficient();
            // WaterHeat is 0 for an empty or unparsable box and for a typed 0, so each of these
            // shows every row; a typed 18 keeps only rows whose WaterHeat equals 18 exactly.
            if (WaterHeat != 0)
                rows = rows.FindAll(r => r.WaterHeat == WaterHeat);
            // A new binding list is made on each call, so earlier rows are replaced rather than
            // added to.
            bsFeedingStructureList.DataSource = new Amin8BindingList<DataBaseControlers.Class.F_Shilat.clsViewFoodCoefficient>(rows);
            // the plan's saved periods
            lstFeedingStructuresDateRangeProperties = clsDBFeedingStructure.GetDateRanges();
            bsFeedingStructureDateRangeList.Position = 0; // the grid moves to the old position in the new list (Mono): the first row is in every list that has rows
            bsFeedingStructureDateRangeList.DataSource = lstFeedingStructuresDateRangeProperties;
        }

        private void SetGrid()
        {
            // With generation off and the columns cleared, only the listed columns appear, however
            // often this runs; each DataPropertyName has to match a property of the bound rows for
            // its column to show data.
            amin8DataGridView1.AutoGenerateColumns = false;
            amin8DataGridView1.Columns.Clear();
            foreach (var column in new[] { new[] { "NameFish", "ماهی" }, new[] { "NameFood", "غذا" }, new[] { "SizeFood", "اندازه غذا" },
                new[] { "FeedingCount", "دفعات غذادهی" }, new[] { "WaterHeat", "دمای آب" }, new[] { "FCR", "ضریب تبدیل غذا" } })
                amin8DataGridView1.Columns.Add(new DataGridViewTextBoxColumn { Name = column[0], DataPropertyName = column[0], HeaderText = column[1], ReadOnly = true });
            grdDateRanges.AutoGenerateColumns = false;
            grdDateRanges.Columns.Clear();
            foreach (var column in new[] { new[] { "FromDate", "از تاریخ" }, new[] { "ToDate", "تا تاریخ" }, new[] { "WaterHeat", "دمای آب" } })
                grdDateRanges.Columns.Add(new DataGridViewTextBoxColumn { Name = column[0], DataPropertyName = column[0], HeaderText = column[1], ReadOnly = true });
        }

        private void SetGridColumnsWidth()
        {
        }

        /// <summary>Deletes the current saved period, once the user confirms.</summary>
        private void DeletePeriod()
        {
            // When there is no current row, as with an empty list, the cast gives null and nothing
            // is deleted.
            var period = bsFeedingStructureDateRangeList.Current as FeedingStructure;
            if (period == null)
                return;
            // Any answer but OK leaves the period in place.
            if (clsPublic.ShowMessage(clsPublic.GetMessage(AmunitionPublic.Message.DeleteTafsil), Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
                return;
            clsDBFeedingStructure.Delete(period.ID);
            // Reloads so the deleted period leaves the grid.
            FillBindingSource();
        }

        private bool CheckChanges()
        {
            return true;
        }

        private void DoExit()
        {
            // The form closes straight away, with no prompt first.
            CloseForm();
        }

        private void CloseForm()
        {
            Close();
        }

        private void amin8DataGridView1_Sorted(object sender, System.EventArgs e)
        {
        }

        private void btnWaterHeat_Click(object sender, System.EventArgs e)
        {
            // Re-reads the plan for the temperature now in the box; the saved periods are reloaded
            // as well.
            FillBindingSource();
        }
    }
}
