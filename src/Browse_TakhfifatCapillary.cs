/*
 * Edits a table of goods rows in the grid grdBayGani and, when the form is left, writes them to
 * the database as tiered prices. The caller supplies the rows through DtTakhfifat, which DoSearch
 * binds to the grid. Toolbar buttons (amin8BubbleBar1_ButtonClick) and function keys
 * (Browse_Takhfifat_KeyDown) both lead to the same Do* methods. DoAdd opens a goods-code browser,
 * and pressing Enter there copies the picked rows into the grid. DoExit decides whether to save:
 * when rows exist and both tier bounds, Az and Ta, are filled, it reads the grid's source back
 * into DtTakhfifat and calls KeepTiers before closing.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Utilities;
using DataBaseControlers;
using clsDataBase;
using UserControls;
using DevComponents.DotNetBar;
using System.Linq;
using ServiceControlers;
using System.Drawing.Drawing2D;
using Janus.Windows.GridEX;

namespace Elsanex
{
    public partial class Browse_TakhfifatCapillary : Amin8Form
    {
        private DataBaseControlers.ViewTakhfifat vt;
        /// <summary>
        /// Rows the caller passes in; DoSearch binds them to the grid, and DoExit replaces them
        /// with the grid's data source before saving.
        /// </summary>
        private DataTable _dtTakhfifat;
        /// <summary>
        /// Rows picked in the goods-code browser during DoAdd; each Enter there replaces the whole
        /// table.
        /// </summary>
        private DataTable _dtSelected;

        public DataTable DtTakhfifat
        {
            get { return _dtTakhfifat; }
            set { _dtTakhfifat = value; }
        }

        public DataTable dtSelected
        {
            get { return _dtSelected; }
            set { _dtSelected = value; }
        }

        #region Constructor...
        public Browse_TakhfifatCapillary(user pCurrentUser, EnSetrr pESetrr, string pTitle, FormState PFS) :
            base(pCurrentUser, pESetrr, pTitle, PFS)
        {
            InitializeComponent();

            // Columns are set up before the first bind, and DoSearch binds whatever DtTakhfifat
            // holds at this point.
            SetGrid();
            DoSearch();
        }
        #endregion

        #region DoSearch
        private void DoSearch()
        {
            // Adding is turned back on here because DoAdd turns it off, so Search or F5 restores
            // it while rebinding the grid.
            grdBayGani.AllowAddNew = InheritableBoolean.True;
            grdBayGani.AllowEdit = InheritableBoolean.True;
            grdBayGani.SetData(DtTakhfifat);
        }
        #endregion

        #region DoSort
        private void DoSort()
        {
            grdBayGani.SetSort();
        }
        #endregion

        #region DoDelete
        private void DoDelete()
        {
            DataRow row = grdBayGani.GetCurrentDataRow();
            if (row == null)
                return;
            // The row's Code is shown in the question. On Yes, a row added since the table's last
            // AcceptChanges is removed at once, while an existing row is only marked Deleted, and
            // KeepTiers later skips it.
            if (EMessageBox.Show("آیا مایل به حذف این سطر می باشید؟ " + Convert.ToString(row["Code"]), EMessageBoxButtons.YesNo, EMessageBoxIcon.Question) == DialogResult.Yes)
                row.Delete();
        }
        #endregion

        #region DoEdit
        private void DoEdit()
        {
            // the rows are edited in the grid itself: the current cell opens for editing
            if (grdBayGani.CurrentCell != null && !grdBayGani.CurrentCell.ReadOnly)
                grdBayGani.BeginEdit(true);
        }
        #endregion

        #region..DoAdd
        private void DoAdd()
        {
            // The browser opens for new entry, and its picked rows are taken over by the KeyDown
            // handler below while it is still open.
            Browse_CodeBaGheymatCapillary bgabs = new Browse_CodeBaGheymatCapillary(CUser, EnSetrr.Sabtjadid, "<<  لیست همه کدهای کالا", FormState.Normal);
            bgabs.KeyDown += (keySender, keyArgs) =>
            {
                // Only Enter takes over the selection, and an empty browser grid adds nothing.
                if (keyArgs.KeyCode != Keys.Enter)
                    return;
                if (bgabs.grdGhymat.RowCount > 0)
                {
                    // GetSelectedRows gives the picked rows as a table, and their count is logged
                    // under the key "AA".
                    dtSelected = bgabs.grdGhymat.GetSelectedRows();
                    Tlog.F("AA", dtSelected.Rows.Count.ToString());
                    int index = 0;
                    
                    while (index < dtSelected.Rows.Count)
                    {
                        grdBayGani.CurrentCell = null;   // each picked goods item is added as a row of its own
                        // Each target field is found through the control bound to it in
                        // grpTakhfifat, whose DataField names the grid field, so the copy follows
                        // the controls' bindings rather than fixed column names.
                        myTextBox dtCodeGorouh = (myTextBox)grpTakhfifat.GetControlByName("CodeGorouh");
                        myTextBox dtCode = (myTextBox)grpTakhfifat.GetControlByName("Code");
                        myTextBox dtTedadYek = (myTextBox)grpTakhfifat.GetControlByName("TedadYek");
                        myCombo dtVahed = (myCombo)grpTakhfifat.GetControlByName("cmbVahed");
                        myTextBox dtGhymat = (myTextBox)grpTakhfifat.GetControlByName("GhymatYek");
                        myTextBox dtTedadNotVaccume = (myTextBox)grpTakhfifat.GetControlByName("TedadNotVaccume");
                        myTextBox dtTedadVaccume = (myTextBox)grpTakhfifat.GetControlByName("TedadVaccume");
                        myTextBox dtGhTaftNotVaccume = (myTextBox)grpTakhfifat.GetControlByName("GhymatTafNotVaccume");
                        myTextBox dtGhTaftVaccume = (myTextBox)grpTakhfifat.GetControlByName("GhymatTafVaccume");
                        myTextBox dtJamKol = (myTextBox)grpTakhfifat.GetControlByName("SumTedad");
                        myTextBox dtMablagh = (myTextBox)grpTakhfifat.GetControlByName("Mablagh");
                        // Source positions are fixed: 0 and 1 go to the group code and code, and
                        // 10 to 16 go to the count, unit, price, the two counts and the two price
                        // differences, in that order.
                        grdBayGani.GetCurrentRow()[dtCodeGorouh.DataField] = dtSelected.Rows[index].ItemArray[0];

                        grdBayGani.GetCurrentRow()[dtCode.DataField] = dtSelected.Rows[index].ItemArray[1];
                        grdBayGani.GetCurrentRow()[dtTedadYek.DataField] = dtSelected.Rows[index].ItemArray[10];
                        grdBayGani.GetCurrentRow()[dtVahed.DataField] = dtSelected.Rows[index].ItemArray[11];
                        grdBayGani.GetCurrentRow()[dtGhymat.DataField] = dtSelected.Rows[index].ItemArray[12];
                        grdBayGani.GetCurrentRow()[dtTedadNotVaccume.DataField] = dtSelected.Rows[index].ItemArray[13];
                        grdBayGani.GetCurrentRow()[dtTedadVaccume.DataField] = dtSelected.Rows[index].ItemArray[14];
                        grdBayGani.GetCurrentRow()[dtGhTaftNotVaccume.DataField] = dtSelected.Rows[index].ItemArray[15];
                        grdBayGani.GetCurrentRow()[dtGhTaftVaccume.DataField] = dtSelected.Rows[index].ItemArray[16];
                        // The amount comes from the form's SumTedad and GhymatYek text boxes, not
                        // from the picked row; for example, a total of 12 at 5,000 gives 60,000.
                        grdBayGani.GetCurrentRow()[dtMablagh.DataField] = dtJamKol.Text.ToDecimal() * dtGhymat.Text.ToDecimal();
                        index++;
                    }
                }
            };
            // ShowDialog blocks until the browser closes, so all copying is finished before it is
            // disposed.
            bgabs.ShowDialog();
            bgabs.Dispose();

            // After adding, new rows can no longer be typed into the grid, while editing stays on;
            // DoSearch turns adding back on.
            grdBayGani.AllowAddNew = InheritableBoolean.False;
            grdBayGani.AllowEdit = InheritableBoolean.True;
        }
        #endregion

        #region DoExit
        private void DoExit()
        {
            myTextBox txtAz = (myTextBox)grpTakhfifat.GetControlByName("Az");
            myTextBox txtTa = (myTextBox)grpTakhfifat.GetControlByName("Ta");

            // With no rows, or with either tier bound empty or "0", the form closes and nothing is
            // written.
            if (grdBayGani.Rows.Count == 0 || txtAz.Text == string.Empty || txtAz.Text == "0" || txtAz.Text == "" || txtTa.Text == string.Empty || txtTa.Text == "0" || txtTa.Text == "")
            {
                this.Close();
            }
            else if (grdBayGani.GetCurrentDataRow() == null || grdBayGani.GetCurrentDataRow().RowState != DataRowState.Added)
            {
                // Reached when no row is current or the current row is not a new one: the grid's
                // bound table becomes DtTakhfifat and is written before closing.
                DtTakhfifat = (DataTable)grdBayGani.DataSource;
                KeepTiers();
                this.Close();
            }
            else if (grdBayGani.GetCurrentDataRow()[0].ToString() == "" || grdBayGani.GetCurrentDataRow()[0].ToString() == "0")
            {
                // A new current row whose first column is empty or "0" blocks closing with a stop
                // message asking for the goods code, and the form stays open.
                EMessageBox.Show("کد کالا را وارد نمایید", EMessageBoxButtons.OK, EMessageBoxIcon.Stop);
            }
            else
            {
                // A new current row that has a code is accepted and saved the same way.
                DtTakhfifat = (DataTable)grdBayGani.DataSource;
                KeepTiers();
                this.Close();
            }
        }
        #endregion
        #region DoEnd
        private void DoEnd()
        {
            grdBayGani.MoveLast();
        }
        #endregion

        #region DoHome
        private void DoHome()
        {
            grdBayGani.MoveFirst();
        }
        #endregion

        #region void SetGridSize
        private void SetGridSize()
        {
            // Docking to Fill makes the grid take the whole client area; this is reapplied on
            // load, on resize and on each data-source change.
            grdBayGani.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            grdBayGani.Dock = DockStyle.Fill;
        }
        #endregion

        #region void SetGrid
        private void SetGrid()
        {
            // Only the columns defined on the grid are shown. Decimal columns use format N0, so
            // 1234567.8 displays as 1,234,568 with the culture's group separator.
            grdBayGani.AutoGenerateColumns = false;
            foreach (DataGridViewColumn column in grdBayGani.Columns)
                if (column.ValueType == typeof(decimal))
                    column.DefaultCellStyle.Format = "N0";
            // the amount is the total count times the unit price, not typed
            grdBayGani.Columns["Mablagh"].ReadOnly = true;
        }

        /// <summary>The finished tiers go into the tiered prices (GheymatCapillary), one row a goods code: its counts,
        /// unit, prices and price differences, dated today, the tier (from, to) as its description.</summary>
        private void KeepTiers()
        {
            // Nothing is written when the caller gave no table.
            if (DtTakhfifat == null)
                return;
            string tier = "از " + ((myTextBox)grpTakhfifat.GetControlByName("Az")).Text + " تا " + ((myTextBox)grpTakhfifat.GetControlByName("Ta")).Text;
            // One data context covers all rows, so every insert and update is sent by the single
            // SubmitChanges below.
            using (var db = new LinqDataBaseDataContext())
            {
                foreach (DataRow row in DtTakhfifat.Rows)
                {
                    // Deleted rows are skipped because their fields can't be read, and rows
                    // without a code are skipped too.
                    if (row.RowState == DataRowState.Deleted || row["Code"] == DBNull.Value)
                        continue;
                    int code = Convert.ToInt32(row["Code"]);
                    // Looks the code up in the database; SingleOrDefault throws if more than one
                    // stored price shares that code.
                    GheymatCapillary price = db.GheymatCapillaries.SingleOrDefault(g => g.Code == code);
                    // A code with no stored price gets a new record; otherwise the existing record
                    // is overwritten field by field.
                    if (price == null)
                        db.GheymatCapillaries.InsertOnSubmit(price = new GheymatCapillary { Code = code });
                    price.Tarikh = PersianDate.TodayString;
                    price.Sharh = tier;
                    // Numeric cells are read through their text and ToDecimal, while the unit is
                    // stored as text.
                    price.TedadYek = row["TedadYek"].ToString().ToDecimal();
                    price.Vahed = Convert.ToString(row["Vahed"]);
                    price.GhymatYek = row["GhymatYek"].ToString().ToDecimal();
                    price.TedadNotVaccume = row["TedadNotVaccume"].ToString().ToDecimal();
                    price.TedadVaccume = row["TedadVaccume"].ToString().ToDecimal();
                    price.GhymatTafNotVaccume = row["GhymatTafNotVaccume"].ToString().ToDecimal();
                    price.GhymatTafVaccume = row["GhymatTafVaccume"].ToString().ToDecimal();
                }
                db.SubmitChanges();
            }
        }
        #endregion

        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            // Each action can be started from its button or from its title, matched by name; any
            // other name is ignored.
            switch (e.Button.Name)
            {
                case "btnSearch":
                case "TitleSearch":
                    DoSearch();
                    break;
                case "btnSort":
                case "TitleSort":
                    DoSort();
                    break;
                case "btnDelete":
                case "TitleDelete":
                    DoDelete();
                    break;
                case "btnEdit":
                case "TitleEdit":
                    DoEdit();
                    break;
                case "btnAdd":
                case "TitleAdd":
                    DoAdd();
                    break;
                case "btnExit":
                case "TitleExit":
                    DoExit();
                    break;
                case "btnEnd":
                case "TitleEnd":
                    DoEnd();
                    break;
                case "btnHome":
                case "TitleHome":
                    DoHome();
                    break;
            }
        }

        private void grdBayGani_DataSourceChanged(object sender, EventArgs e)
        {
            SetGridSize();
        }

        private void grdBayGani_SizeChanged(object sender, EventArgs e)
        {
            SetGridSize();

        }

        private void Browse_Takhfifat_Load(object sender, EventArgs e)
        {
            SetGridSize();
        }

        private void Browse_Takhfifat_KeyDown(object sender, KeyEventArgs e)
        {
            // Function keys mirror the toolbar: F9 adds, F2 edits, F8 deletes, F5 searches and F6
            // sorts; Enter recolors the headers and Escape tries to exit.
            switch (e.KeyCode)
            {
                case Keys.F9:
                    DoAdd();
                    break;

                case Keys.F2:
                    DoEdit();
                    break;

                case Keys.F8:
                    DoDelete();
                    break;

                case Keys.F5:
                    DoSearch();
                    break;

                case Keys.F6:
                    DoSort();
                    break;

                case Keys.Down:
                    // Down on an existing row returns before the key is marked handled, so normal
                    // row movement goes on; on a new row, or with no current row, Down is
                    // swallowed.
                    if (grdBayGani != null && grdBayGani.GetCurrentDataRow() != null && grdBayGani.GetCurrentDataRow().RowState != DataRowState.Added)
                        return;
                    break;

                case Keys.Enter:
                    DoEnter();
                    break;

                case Keys.Escape:
                    DoExit();
                    break;

            }
            // Every other key, including keys not listed above, is marked handled.
            e.Handled = true;

        }

        private void DoEnter()
        {
            // Headers that have text are colored by editability: read-only columns blue and
            // editable ones black, with back and fore color set alike.
            foreach (DataGridViewColumn item in grdBayGani.Columns)
            {
                if (item.HeaderText != "")
                {
                    if (item.ReadOnly)
                        item.HeaderCell.Style.BackColor = item.HeaderCell.Style.ForeColor = System.Drawing.Color.Blue;
                    else
                        item.HeaderCell.Style.BackColor = item.HeaderCell.Style.ForeColor = System.Drawing.Color.Black;
                }
            }

            // When the first column is current, its header text is darkened to
            // SystemColors.ControlDarkDark.
            if (grdBayGani.CurrentColumn == grdBayGani.Columns[0])
            {
                grdBayGani.Columns[0].HeaderCell.Style.ForeColor = SystemColors.ControlDarkDark;
             }

        }

    }
}
