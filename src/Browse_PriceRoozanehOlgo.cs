/*
 * Shows the daily price rows in a grid and lets the user add, edit and delete them through the
 * bubble bar's buttons. The Load handler builds the view object from dbControler, sets the grid
 * columns, fills the grid through Fetch and registers the bar keys, so every button action depends
 * on Load having run. Add and edit put the row data in a five-column DataTable and open
 * Current_PriceRoozanehOlgo as a modal dialog. When that dialog returns OK, the grid is read again
 * and the row whose code the dialog reports is selected. Delete checks CanDelete, removes the row
 * through the form's own context, writes a log entry and then reads the grid again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using UserControls;
using DevComponents.DotNetBar;

namespace Elsanex
{
    public partial class Browse_PriceRoozanehOlgo : Amin8Form
    {
        /// <summary>
        /// This context is opened in the constructor and used only by DoDelete to find and delete
        /// the row. The grid reads through a separate, fresh context that Fetch gives the view, so
        /// changes made here show only after Fetch.
        /// </summary>
        LinqDataBaseDataContext db;
        /// <summary>
        /// Supplies the grid's data through SQL and the usage check through CanDelete. It stays
        /// null until the Load handler creates it.
        /// </summary>
        clsViewPriceRoozanehOlgo vPriceRoozanehOlgo;

        private System.ComponentModel.IContainer components = null;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private UserControls.NewUCGroupPanel grpTakhfifat;
        private Amin8DataGridView dgv;

        /// <summary>
        /// Only builds the controls, opens the delete context and stores the form state in mode.
        /// The grid is filled later, in the Load handler.
        /// </summary>
        public Browse_PriceRoozanehOlgo(string pTitle, FormState PFS, user pCurrentUser, Utilities.EnSetrr pESetrr)
            : base(pCurrentUser, pTitle, new List<int>() { 4 }, pESetrr)
        {
            InitializeComponent();

            db = new LinqDataBaseDataContext(LinqDataBaseDataContext.ConnectionString);
            
            mode = PFS;
        }

        /// <summary>
        /// Replaced by a new table on each add or edit and handed to the entry dialog. Edit puts in
        /// the one current row and add leaves it empty.
        /// </summary>
        private DataTable _dtPriceRoozanehOlgo;
        public DataTable DtPriceRoozanehOlgo
        {
            get
            {
                return _dtPriceRoozanehOlgo;
            }
            set
            {
                _dtPriceRoozanehOlgo = value;
            }
        }

        private DataTable _dtSelected;
        public DataTable dtSelected
        {
            get
            {
                return _dtSelected;
            }
            set
            {
                _dtSelected = value;
            }
        }

        /// <summary>
        /// Placed over the current cell when the search button is pressed. It stays hidden until
        /// then.
        /// </summary>
        public UserControls.UCLabel lblSearch;

        private void DoSearch()
        {
        }

        private void DoSort()
        {
        }

        /// <summary>
        /// Order is confirm, usage check, database delete, log, then the grid read again. Any failure
        /// returns before the grid is changed.
        /// </summary>
        private void DoDelete()
        {
            // With no row selected there is nothing to delete, so no question is asked.
            if (dgv.CurrentRow == null)
                return;


            if (MsgBox.Show("آیا مطمئن هستید که این ردیف حذف شود؟", "توجه", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                return;


            int codeRecord;

            // The code is read once and then used both for the Single lookup and for the log
            // entry.
            codeRecord = (int)dgv.CurrentRow.Cells["code"].Value;

            // A result of 0 means the row is in use elsewhere. Any other value lets the delete go
            // ahead.
            if (vPriceRoozanehOlgo.CanDelete((int)dgv.CurrentRow.Cells["code"].Value) == 0)
            {
                MsgBox.Show("قبلا در یک بخش دیگر استفاده شده و نمی تواند پاک شود." + "\r" + "1000", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);

                return;
            }


            // delete from db
            try
            {
                // Single throws when no row, or more than one row, has this code. The catch below
                // shows that error and returns with the grid unchanged.
                db.clsPriceRoozanehOlgo.DeleteOnSubmit(db.clsPriceRoozanehOlgo.Single
                (p => p.code == codeRecord));

                // The delete is committed here, before the log is written. If the log then fails,
                // the row is already gone from the database, but the grid is not read again.
                db.SubmitChanges();

                // The log entry takes obj1.pk, the deleted record's code and 0. Log returns an
                // empty string on success and error text otherwise.
                CMessageLog objlog = new CMessageLog(CMessageLog.obj1.pk, codeRecord, 0);
                string result = CMessageLog.Log(objlog, dbAccesser.TheConnectionString);

                if (result != "")
                {
                    MsgBox.ShowError(result);
                    return;
                }
            }
            catch (Exception ex)
            {
                ErrorException(ex);
                return;
            }

            // read the grid again, as the add and edit do, so the count in the title drops
            this.Fetch();
            // After Fetch, CurrentRow is the first row, or is null once the grid is empty.
            if (dgv.CurrentRow != null)
                dgv.CurrentRow.Selected = (dgv.Rows.Count > 0);
        }

        /// <summary>
        /// Copies the five cells of the current row into a one-row table and opens the entry dialog
        /// in Edit mode with that table.
        /// </summary>
        private void DoEdit()
        {
            if (dgv.CurrentRow == null)
                return;

            DtPriceRoozanehOlgo = new DataTable();

            DtPriceRoozanehOlgo.Columns.Add("codeKala", System.Type.GetType("System.Decimal"));
            DtPriceRoozanehOlgo.Columns.Add("nameKala", System.Type.GetType("System.String"));
            DtPriceRoozanehOlgo.Columns.Add("code", System.Type.GetType("System.Decimal"));
            DtPriceRoozanehOlgo.Columns.Add("priceKharid", System.Type.GetType("System.Decimal"));
            DtPriceRoozanehOlgo.Columns.Add("priceforosh", System.Type.GetType("System.Decimal"));

            DataRow dr = DtPriceRoozanehOlgo.NewRow();

            dr.BeginEdit();
            dr["codeKala"] = dgv.CurrentRow.Cells["codeKala"].Value;
            dr["nameKala"] = dgv.CurrentRow.Cells["nameKala"].Value;
            dr["code"] = dgv.CurrentRow.Cells["code"].Value;
            dr["priceKharid"] = dgv.CurrentRow.Cells["priceKharid"].Value;
            dr["priceforosh"] = dgv.CurrentRow.Cells["priceforosh"].Value;

            dr.EndEdit();

            DtPriceRoozanehOlgo.Rows.Add(dr);

            // AcceptChanges sets the copied row's RowState to Unchanged rather than Added before
            // the table is passed on.
            DtPriceRoozanehOlgo.AcceptChanges();

            // Pending window messages are handled here, before the modal dialog takes over the
            // message loop.
            Application.DoEvents();
            Current_PriceRoozanehOlgo entry = new Current_PriceRoozanehOlgo("ویرایش صفحه قیمت روزانه المگو", 
                FormState.Edit, dbControler.user, DtPriceRoozanehOlgo, eSetrr);

            entry.ShowInTaskbar = false;
            entry.ShowDialog();

            // Only OK refreshes the grid. Cancel or closing the dialog leaves the grid and its
            // selection as they were.
            if (entry.DialogResult == DialogResult.OK)
            {
                this.Fetch();

                Grids.SelectCurrentRowByCode("code", entry.code);
            }
        }

        /// <summary>
        /// Works like DoEdit but hands over an empty table in Add mode. It needs no current row, so
        /// it also works on an empty grid.
        /// </summary>
        private void DoAdd()
        {
            DtPriceRoozanehOlgo = new DataTable();

            DtPriceRoozanehOlgo.Columns.Add("codeKala", System.Type.GetType("System.Decimal"));
            DtPriceRoozanehOlgo.Columns.Add("nameKala", System.Type.GetType("System.String"));
            DtPriceRoozanehOlgo.Columns.Add("code", System.Type.GetType("System.Decimal"));
            DtPriceRoozanehOlgo.Columns.Add("priceKharid", System.Type.GetType("System.Decimal"));
            DtPriceRoozanehOlgo.Columns.Add("priceforosh", System.Type.GetType("System.Decimal"));
            
            Application.DoEvents();
            Current_PriceRoozanehOlgo entry = new Current_PriceRoozanehOlgo("افزودن صفحه قیمت روزانه المگو", 
                FormState.Add, dbControler.user, DtPriceRoozanehOlgo, eSetrr);

            entry.ShowInTaskbar = false;
            entry.ShowDialog();

            if (entry.DialogResult == DialogResult.OK)
            {
                this.Fetch();

                Grids.SelectCurrentRowByCode("code", entry.code);
            }
        }

        private void DoExit()
        {
            Close();
        }

        private void DoEnd()
        {
            Grids.SelectEnd();
        }

        private void DoHome()
        {
            Grids.SelectHome();
        }

        /// <summary>
        /// SetColumns takes the saved layout under DefaultGridName and the key
        /// dgvmPriceRoozanehOlgo. The three names in DefaultColumns are nameKala, priceKharid and
        /// priceforosh.
        /// </summary>
        private void SetGrid()
        {
            dgv.DefaultColumns = new string[] { "nameKala", "priceKharid", "priceforosh"  };
            dgv.SetColumns(DefaultGridName, "dgvmPriceRoozanehOlgo");
        }

        /// <summary>
        /// TheDatabase is set before Clear: a new context, so that the prices the entry dialog saved are read
        /// anew. The count in the title is read after binding, so it reflects the new data; it replaces the last.
        /// </summary>
        private void Fetch()
        {
            vPriceRoozanehOlgo.TheDatabase = new LinqDataBaseDataContext(LinqDataBaseDataContext.ConnectionString);
            vPriceRoozanehOlgo.Clear();

            dgv.DataSource = vPriceRoozanehOlgo.SQL;

            // Everything from " (تعداد: " onward in Title is dropped and the current row count is
            // added. Example: Title "Prices" with 12 rows gives "Prices (تعداد: 12)".
            this.Text = Title.Split(new[] { " (تعداد: " }, StringSplitOptions.None)[0] + " (تعداد: " + dgv.RowCount.ToString() + ")";
        }

        /// <summary>
        /// Each button gets its own counter, starting at 0 and passed by reference. barMenu,
        /// btnPreview, btnPrint and btnExit are registered first, then the navigation and editing
        /// buttons.
        /// </summary>
        private void DefineKey()
        {
            int iM = 0;
            int iE = 0;
            int iO = 0;
            int iV = 0;
            int iP = 0;
            int iR = 0;
            int iA = 0;
            int iH = 0;
            int iX = 0;
            int iB = 0;
            int iD = 0;
            int i1 = 0;
            int i2 = 0;

            amin8BubbleBar1.DefineKey(ref iM, barMenu);
            amin8BubbleBar1.DefineKey(ref i1, btnPreview);
            amin8BubbleBar1.DefineKey(ref i2, btnPrint);
            amin8BubbleBar1.DefineKey(ref iE, btnExit);

            amin8BubbleBar1.DefineKey(ref iO, btnEndMove);
            amin8BubbleBar1.DefineKey(ref iV, btnHome);
            amin8BubbleBar1.DefineKey(ref iP, btnPageDown);
            amin8BubbleBar1.DefineKey(ref iR, btnPageUp);
            amin8BubbleBar1.DefineKey(ref iA, tbtnSearch);
            amin8BubbleBar1.DefineKey(ref iH, btnAdd);
            amin8BubbleBar1.DefineKey(ref iX, btnDelete);
            amin8BubbleBar1.DefineKey(ref iB, btnEdit);
            amin8BubbleBar1.DefineKey(ref iD, tbtnSort);
        }

        /// <summary>
        /// Every column falls to the default case, so Enter always moves to the next cell.
        /// </summary>
        private void DoEnter()
        {
            switch (dgv.CurrentCell.ColumnIndex)
            {
                default:
                    dgv.NextCell();
                    break;
            }
        }

        /// <summary>
        /// The view must exist before Fetch binds its SQL, and SetGrid runs first so the column
        /// settings are in place when the data arrives.
        /// </summary>
        private void Browse_PriceRoozanehOlgo_Load(object sender, EventArgs e)
        {
            vPriceRoozanehOlgo = new clsViewPriceRoozanehOlgo(dbControler);

            SetGrid();

            Fetch();

            DefineKey();

        }

        /// <summary>
        /// Dispatches on the clicked button's Name. A name that is not listed falls to the default
        /// case and does nothing.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            switch (e.Button.Name)
            {
                case "barMenu":
                    amin8BubbleBar1.useMenuClick(e);
                    break;
                case "btnPreview":
                    break;
                case "btnPrint":
                    break;
                case "btnExit":
                    DoExit();
                    break;

                case "btnEndMove":
                    DoEnd();
                    break;
                case "btnHome":
                    DoHome();
                    break;
                case "btnPageDown":
                    dgv.NextPage();
                    break;
                case "btnPageUp":
                    dgv.NextPage(false);
                    break;
                case "tbtnSearch":
                    // The label is placed from the current cell, so without one the search does
                    // not open.
                    if (dgv.CurrentCell == null)
                        break;
                    lblSearch.Visible = true;
                    lblSearch.Text = "";
                    // The label covers the current column with a 2-pixel inset on each side, which
                    // is why the width is reduced by 4.
                    lblSearch.Left = dgv.Left + dgv.ColumnLeft(dgv.CurrentCell.ColumnIndex) + 2;
                    lblSearch.Width = dgv.Columns[dgv.CurrentCell.ColumnIndex].Width - 4;
                    lblSearch.Top = dgv.Top + dgv.ColumnTop(dgv.CurrentCell.RowIndex);
                    lblSearch.Focus();
                    break;
                case "btnAdd":
                    DoAdd();
                    break;
                case "btnDelete":
                    DoDelete();
                    break;
                case "btnEdit":
                    DoEdit();
                    break;
                case "tbtnSort":
                    DoSort();
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Disposes the designer container, if there is one, and then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid and the search label sit in a fill-docked group panel. The bar is added after
        /// that panel, so it docks first at the top and the panel fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.grpTakhfifat = new UserControls.NewUCGroupPanel();
            this.dgv = new Amin8DataGridView();
            this.lblSearch = new UserControls.UCLabel();
            this.grpTakhfifat.SuspendLayout();
            this.SuspendLayout();
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            // 
            // grpTakhfifat
            // 
            this.grpTakhfifat.Controls.Add(this.lblSearch);
            this.grpTakhfifat.Controls.Add(this.dgv);
            this.grpTakhfifat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpTakhfifat.Name = "grpTakhfifat";
            // 
            // dgv
            // 
            this.dgv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv.Name = "dgv";
            // 
            // lblSearch
            // 
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Visible = false;
            // 
            // Browse_PriceRoozanehOlgo
            // 
            this.Controls.Add(this.grpTakhfifat);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "Browse_PriceRoozanehOlgo";
            this.Load += new System.EventHandler(this.Browse_PriceRoozanehOlgo_Load);
            this.grpTakhfifat.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
