/*
 * Lists the goods of one store and goods group so that order quantities can be entered or changed,
 * converts each typed quantity to the goods' main unit, and saves the selected rows. The
 * constructor stores its arguments and then runs DoSetHotkeyParams, which sets up the grid and
 * loads the rows. fetch binds a view over the returned rows. Editing the order-quantity cell makes
 * CellValueChanged fill in the main unit and its quantity and refresh the footer total. The Point
 * button runs DoSetSefaresh, which inserts or edits each selected row according to isEditing,
 * refreshes the calling inventory form when there is one, and closes. Typing while the grid or the
 * form has focus builds the view's RowFilter one character at a time.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Utilities;
using DataBaseControlers;
using System.Data.SqlClient;
using DevComponents.DotNetBar;

namespace Elsanex
{
    public partial class BrowseVorodVaEslahSefaresh : Amin8Form
    {

        /// <summary>
        /// The rows fetch copied from the query; when the query returns nothing this is an empty
        /// table with no columns.
        /// </summary>
        private DataTable Dt_Mabdae;
        private DataView dv;
        /// <summary>
        /// Passed unchanged to both the insert call and the edit call in DoSetSefaresh.
        /// </summary>
        string ShowOrEdit;
        int codeAnbar;
        string nameAnbar;
        int CodeGorouhKala;
        string NameGroupKala;
        long codeHesab;
        string onvan;
        string AzTarikh;
        string TaTarikh;
        bool LadeComplete;
        /// <summary>
        /// Set by CellBeginEdit and not cleared anywhere in this form, so once any cell has been
        /// edited every saved row goes through the edit call instead of the insert call.
        /// </summary>
        bool isEditing = false;
        /// <summary>
        /// The ordered quantity of the current row as it stood when its latest edit began;
        /// DoSetSefaresh passes this single value as the old quantity for each selected row.
        /// </summary>
        float oldSefaresh = 0;
        /// <summary>
        /// Does the unit conversion in CellValueChanged and keeps its results in US_UnitTitle and
        /// US_NewUnitQty until its next call.
        /// </summary>
        clsPublicFunction.Common objCommon;
        /// <summary>
        /// The calling inventory form, or null; when it is set, DoSetSefaresh closes its Com_Mojodi
        /// and refreshes its grid after saving.
        /// </summary>
        Utilities.clsMojodi mojodiDetail;
        private System.ComponentModel.IContainer components;
        public UserControls.UCLabel lblSearch;
        private UserControls.UCTableLayoutPanel tableLayoutPanel2;
        public UserControls.UCLabel label4;
        public UserControls.UCLabel label6;
        private UserControls.UCTableLayoutPanel tableLayoutPanelRas;
        public UserControls.UCLabel labFanni;
        public UserControls.UCLabel label2;
        public UserControls.UCLabel labCountRowSelect;
        public UserControls.UCLabel label1;
        private Amin8DataGridView dataGridView1;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;

        public BrowseVorodVaEslahSefaresh(EnSetrr pESetrr, user pCurrentUsers, int codeAnbar, string nameAnbar, string ShowOrEdit ,int codeGroupKala, string NameGroupKala, long codeHesab, string onvan, string AzTarikh, string TaTarikh, Utilities.clsMojodi mojodi = null)
        {
            InitializeComponent();
            InitializeParts();
            this.Text = "استعلام موجودی";
            this.codeAnbar = codeAnbar;
            this.nameAnbar = nameAnbar;
            this.ShowOrEdit = ShowOrEdit;
            this.CodeGorouhKala = codeGroupKala;
            this.NameGroupKala = NameGroupKala;
            this.codeHesab = codeHesab;
            this.onvan = onvan;
            this.AzTarikh = AzTarikh;
            this.TaTarikh = TaTarikh;
            objCommon = new clsPublicFunction.Common();
            mojodiDetail = mojodi;
            // Runs last because fetch inside it reads codeAnbar, CodeGorouhKala and codeHesab,
            // which have to be stored first.
            DoSetHotkeyParams();
        }

        protected override void DoSetHotkeyParams()
        {
            DefineKey();
            SetGrid();
            SetGridSize();
            fetch();
        }

        /// <summary>
        /// The goods' columns in the order fetch gives them (DoHome's column 7 is the ordered quantity), titled as the
        /// print titles them; only the ordered quantity is typed in. It runs each time the keys are set up, so it starts afresh.
        /// </summary>
        private void SetGrid()
        {
            string[,] columns = { { "CodeKala", "كد" }, { "NameKala", "نام کالا" }, { "CodeVahedKala", "کد واحد" }, { "Mojodi", "موجودی" },
                { "Sefaresh", "سفارش شده" }, { "VahedAsli", "واحد اصلی" }, { "VahedSefaresh", "واحد سفارش" }, { "QtySefaresh", "تعداد سفارش" },
                { "QtyKalaAsli", "تعداد واحد اصلی" } };
            // With automatic columns off, binding the view adds no columns for the table's other
            // fields, so only the nine above appear.
            dataGridView1.AutoGenerateColumns = false;
            dataGridView1.Columns.Clear();
            for (int i = 0; i < columns.GetLength(0); i++)
                dataGridView1.Columns.Add(new DataGridViewTextBoxColumn { Name = columns[i, 0], DataPropertyName = columns[i, 0],
                    HeaderText = columns[i, 1], ReadOnly = columns[i, 0] != "QtySefaresh" });
        }

        private void fetch()
        {
            if (!this.DesignMode)
            {
                // The query takes the store, goods-group and account codes and returns an array of
                // rows rather than a table.
                DataRow[] DtRows = clsPublicFunction.GetSysTeBitAmarGirisheSefaresh(codeAnbar, CodeGorouhKala,codeHesab);
                // CopyToDataTable throws on an empty sequence, so an empty result becomes a new
                // table without columns, and the grid shows its nine columns with no rows.
                this.Dt_Mabdae = DtRows.Length> 0 ? System.Data.DataTableExtensions.CopyToDataTable(DtRows) :new DataTable();
                dv = Dt_Mabdae.DefaultView;
                dataGridView1.DataSource = dv;
            }
        }

        private void SetGridSize()
        {
        }
        private void DoSetSefaresh()
        {
            // Commits the value still being typed in the current cell, so a quantity not yet
            // confirmed with Enter reaches the cell and is converted before the rows are read.
            dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);

            if (dataGridView1.SelectedRows.Count == 0)
                return;
            // Each selected row is saved by its own call; a row whose CodeKala text is not a whole
            // number is skipped without a message.
            for (int i = 0; i < dataGridView1.SelectedRows.Count; i++)
            {
                if (dataGridView1.SelectedRows[i] == null)
                    continue;
                int code_kala = 0;
                if (int.TryParse(dataGridView1.SelectedRows[i].Cells["CodeKala"].Value.ToString(), out code_kala))
                {
                    if (isEditing == true)
                    {
                        // QtyKalaAsli holds the quantity already converted to the main unit by
                        // CellValueChanged; Convert.ToDecimal parses its text, so that cell must
                        // hold a number for each selected row.
                        clsPublicFunction.SetEditGirisheSefaresh(code_kala,
                            Convert.ToDecimal(dataGridView1.SelectedRows[i].Cells["QtyKalaAsli"].Value.ToString()),
                            Convert.ToDecimal(oldSefaresh),ShowOrEdit);
                    }
                    else
                    {
                        clsPublicFunction.SetInsertGirisheSefaresh(code_kala,
                            Convert.ToDecimal(dataGridView1.SelectedRows[i].Cells["QtyKalaAsli"].Value.ToString()),
                            ShowOrEdit);
                    }
                }
            }

            // The calling form is refreshed before this one closes, so the new quantities are
            // already there when focus returns to it.
            if (mojodiDetail != null)
            {
                mojodiDetail.Com_Mojodi.Close();
                mojodiDetail.SetDataGridView();
            }

            Close();
        }
        private void DoPrint(bool Preview)
        {
            DevExpress.XtraPrinting.PrintingSystem ps = new DevExpress.XtraPrinting.PrintingSystem();
            DevExpress.XtraPrinting.Link link = new DevExpress.XtraPrinting.Link(ps);



            link.CreateMarginalHeaderArea += new DevExpress.XtraPrinting.CreateAreaEventHandler(link_CreateMarginalHeaderArea);
            link.CreateMarginalFooterArea += new DevExpress.XtraPrinting.CreateAreaEventHandler(link_CreateMarginalFooterArea);
            link.CreateReportHeaderArea += new DevExpress.XtraPrinting.CreateAreaEventHandler(link_CreateReportHeaderArea);

            DataGridToScreenprint zyt = new DataGridToScreenprint(dataGridView1);

            // The date range goes to the report header as two values, from-date first.
            string[] RptTitleValue = new string[2];
            RptTitleValue[0] = AzTarikh;
            RptTitleValue[1] = TaTarikh;
            zyt.ExtraRepotHeader(RptTitleValue);
            zyt.HideHeadertext(dataGridView1, "CodeKala", -1, "كد");
            zyt.HideHeadertext(dataGridView1, "NameKala", -1, "نام کالا");
            zyt.HideHeadertext(dataGridView1, "VahedSefaresh", -1, "واحد سفارش");
            zyt.HideHeadertext(dataGridView1, "VahedAsli", -1, "واحد اصلی");
            zyt.HideHeadertext(dataGridView1, "QtySefaresh", -1, "تعداد سفارش");
            zyt.HideHeadertext(dataGridView1, "QtyKalaAsli", -1, "تعداد واحد اصلی");

            // KeyPress sets the label to the current filter text, and that text goes in the footer
            // unless it equals the phrase built here with 0.
            if (lblSearch.Text != "جستجو در بین" + " " + "0" + " " + "سطر")
                zyt.ExtraRepotFooter(lblSearch.Text);
            link.Component = zyt;
            link.PaperKind = GetPaperKind(ps, link);

            try
            {

                if (Preview)
                {
                    // In preview mode the page-setup form comes first and then the modal preview.
                    // The printing system is disposed in both paths once output is done, and any
                    // error is shown in a message box.
                    link.PageSetupForm();

                    link.ShowPreviewDialog();

                    ps.Dispose();
                }
                else
                {
                    link.Print();

                    ps.Dispose();
                }
            }
            catch (System.Exception ex)
            {
                NewMessageBox.Show(ex.Message, RMessageIcon.Error);
            }
        }

        private void DoPrintWithPreview()
        {
            DoPrint(true);
        }
        private void DoPrintWithOutPreview()
        {
            DoPrint(false);
        }
        private void DoSelectRow()
        {
            if (dataGridView1.SelectedRows.Count == 0)
                return;
            if (dataGridView1.SelectedRows[0].Selected == false)
                dataGridView1.SelectedRows[0].Selected = true;
            else dataGridView1.SelectedRows[0].Selected = false;
        }

        private void DoSelectAll()
        {
            dataGridView1.SelectAll();
        }

        private void DoReverseSelect()
        {
            // SelectedRows gives the rows selected at this moment; selecting all and then clearing
            // those rows inverts the selection. Example: with rows 1 and 3 of five selected, rows
            // 0, 2 and 4 end up selected.
            DataGridViewSelectedRowCollection rows = dataGridView1.SelectedRows;

            dataGridView1.SelectAll();

            foreach (DataGridViewRow row in rows)
            {
                row.Selected = false;
            }
        }

        private void DoHome()
        {
            // Only the first selected row is used, and nothing moves when no row is selected.
            if (dataGridView1.SelectedRows.Count != 0)
                dataGridView1.CurrentCell = dataGridView1[7, dataGridView1.SelectedRows[0].Index];
        }

        private void DoEnd()
        {
            // The last column is QtyKalaAsli, the last of the nine that SetGrid adds.
            if (dataGridView1.SelectedRows.Count != 0)
                dataGridView1.CurrentCell = dataGridView1[dataGridView1.Columns.Count - 1, dataGridView1.SelectedRows[0].Index];
        }

        private void DoExit()
        {
            Close();
        }

        private void DoSort()
        {
            GridTools.DoSort(ref dataGridView1, null);
        }

        private void DoSearch()
        {
            // The first call reveals the search label and focuses it; while it is shown, a further
            // call only moves focus back to the grid.
            if (!lblSearch.Visible)
            {
                lblSearch.Visible = true;
                lblSearch.Focus();
            }
            else
            {
                dataGridView1.Focus();
            }
        }
        private void DoSetPoint()
        {
            // Only the Point button reaches this, and through it DoSetSefaresh, which saves and
            // closes the form.
            DoSetSefaresh();
        }
        #region event

        private void DefineKey()
        {

        }

        private void BrowseVorodVaEslahSefaresh_Load(object sender, EventArgs e)
        {
            amin8BubbleBar1.FirstItemIndex = 5;

            // AddTotalFooter returns the footer field for QtyKalaAsli, whose fixed text and
            // precision are set here; CellValueChanged calls UpdateGrandTotalValues after each
            // conversion so the shown total follows edits.
            var sumField = dataGridView1.AddTotalFooter("QtyKalaAsli");

            sumField.ConstantPart = "تعداد کل سطور: ";
            sumField.Precision = 0;
        }

        private void BrowseVorodVaEslahSefaresh_Shown(object sender, EventArgs e)
        {
            dataGridView1.Focus();
        }

        private void BrowseVorodVaEslahSefaresh_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace cuts two characters off the end. With the grid unfocused it starts from
            // the label's text, so a label of 'abcd' gives the filter 'ab'; with the grid focused
            // the filter itself is cut, unless it is empty or '0 = 0'.
            if (e.KeyChar == (char)Keys.Back)
            {
                if (dataGridView1.Focused == false)
                    dv.RowFilter = lblSearch.Text.Substring(0, lblSearch.Text.Length - 2);
                else if (dv.RowFilter != "0 = 0" && dv.RowFilter != "")
                    dv.RowFilter = dv.RowFilter.Substring(0, dv.RowFilter.Length - 2);
            }
            else if (e.KeyChar >= (char)Keys.Space && (Control.IsKeyLocked(Keys.NumLock) ^ (Control.ModifierKeys == Keys.Shift)))
            {
                if (dataGridView1.Focused == false)
                    dv.RowFilter = lblSearch.Text + e.KeyChar.ToString();
                else dv.RowFilter += e.KeyChar + "";
                e.Handled = true;
            }
            // The label mirrors the filter after each key, and that is what the next Backspace and
            // the print footer read; the count then shows how many rows remain.
            lblSearch.Text = dv.RowFilter;
            SetGridSize();
            labCountRowSelect.Text = "تعداد سطر" + " " + ": " + dataGridView1.Rows.Count.ToString();
        }

        private void dataGridView1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key presses inside the grid run the same filtering code as the form's own KeyPress.
            BrowseVorodVaEslahSefaresh_KeyPress(sender, e);
        }


        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            string id = dataGridView1.Columns[e.ColumnIndex].Name;
         
       

                    DataGridViewRow Dgr = dataGridView1.Rows[e.RowIndex];

                    // Only a change in QtySefaresh starts a conversion. Writing VahedAsli and
                    // QtyKalaAsli below raises this event again, but those calls stop at this name
                    // check, so the event does not loop.
                    if (id == "QtySefaresh")
                    {
                        LadeComplete = true;
                        // The codes and the quantity are read from the current row, while the
                        // results go to the row that changed; while the user edits a cell these
                        // are the same row.
                        int CodeKala =
                            int.Parse(dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["CodeKala"].Value.ToString());
                        int CodeVahedKala =
                            int.Parse(dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["CodeVahedKala"].Value.ToString());
                        decimal QtyVahedSefaresh =
                            decimal.Parse(dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["QtySefaresh"].Value.ToString());
                        // Takes the store, goods code, order unit and typed quantity, and leaves
                        // US_UnitTitle and US_NewUnitQty on objCommon for the two lines after it.
                        objCommon.vq_prd_kala_unit_Select(codeAnbar, CodeKala, CodeVahedKala, QtyVahedSefaresh);

                        Dgr.Cells["VahedAsli"].Value = objCommon.US_UnitTitle;
                        Dgr.Cells["QtyKalaAsli"].Value = objCommon.US_NewUnitQty.ToString();

                        // Without this the footer would keep the sum from before the change.
                        dataGridView1.UpdateGrandTotalValues();

                    }
        }

        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (dataGridView1.CurrentCell != null && dataGridView1.CurrentCell.EditedFormattedValue != null)
                NumberFormatSep.SetControlL(e.Control, dataGridView1.CurrentCell.RowIndex,
                    dataGridView1.CurrentCell.ColumnIndex);
        }

        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            MoveColumn4Refresh(dataGridView1);
        }

        private void dataGridView1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            LadeComplete = false;
            isEditing = true;
            // Captures the quantity before the user changes it, so it is set by the time
            // DoSetSefaresh reads it. float.Parse needs the cell to hold a number, so an empty
            // QtySefaresh throws here.
            oldSefaresh = float.Parse(
                dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["QtySefaresh"].Value.ToString());
        }
        private void dataGridView1_DataSourceChanged(object sender, EventArgs e)
        {
            // Counts the rows bound from the view; new-row lines are off, so none is counted
            // extra.
            labCountRowSelect.Text = "تعداد سطر : " + dataGridView1.Rows.Count.ToString();
        }

        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            // GetButton maps the clicked bubble button to a value; Point saves and closes, and a
            // value without a case does nothing.
            switch (amin8BubbleBar1.GetButton(e))
            {
                case Amin8BubbleButtons.PrintPreview:
                    DoPrintWithPreview();
                    break;
                case Amin8BubbleButtons.Print:
                    DoPrintWithOutPreview();
                    break;
                case Amin8BubbleButtons.Select:
                    DoSelectRow();
                    break;
                case Amin8BubbleButtons.SelectAll:
                    DoSelectAll();
                    break;
                case Amin8BubbleButtons.End:
                    DoEnd();
                    break;
                case Amin8BubbleButtons.Home:
                    DoHome();
                    break;
                case Amin8BubbleButtons.Exit:
                    DoExit();
                    break;
                case Amin8BubbleButtons.Sort:
                    DoSort();
                    break;
                case Amin8BubbleButtons.Search:
                    DoSearch();
                    break;
                case Amin8BubbleButtons.Point:
                    DoSetPoint();
                    break;
                default: break;
            }
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid itself is editable; SetGrid's columns make every column except QtySefaresh
        /// read-only. For each edit the events run CellBeginEdit, then CellValueChanged on commit,
        /// then CellEndEdit, and both the grid's KeyPress and the form's KeyPress feed the filter
        /// code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.tableLayoutPanel2 = new UserControls.UCTableLayoutPanel();
            this.tableLayoutPanelRas = new UserControls.UCTableLayoutPanel();
            this.lblSearch = new UserControls.UCLabel();
            this.label4 = new UserControls.UCLabel();
            this.label6 = new UserControls.UCLabel();
            this.labFanni = new UserControls.UCLabel();
            this.label2 = new UserControls.UCLabel();
            this.labCountRowSelect = new UserControls.UCLabel();
            this.label1 = new UserControls.UCLabel();
            this.dataGridView1 = new Amin8DataGridView();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();

            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.Dock = DockStyle.Top;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Controls.Add(this.label4, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.label6, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblSearch, 2, 0);

            this.label4.Name = "label4";
            this.label6.Name = "label6";
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Visible = false;

            this.tableLayoutPanelRas.ColumnCount = 4;
            this.tableLayoutPanelRas.RowCount = 1;
            this.tableLayoutPanelRas.Dock = DockStyle.Bottom;
            this.tableLayoutPanelRas.Name = "tableLayoutPanelRas";
            this.tableLayoutPanelRas.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanelRas.Controls.Add(this.labCountRowSelect, 1, 0);
            this.tableLayoutPanelRas.Controls.Add(this.label2, 2, 0);
            this.tableLayoutPanelRas.Controls.Add(this.labFanni, 3, 0);

            this.label1.Name = "label1";
            this.labCountRowSelect.Name = "labCountRowSelect";
            this.label2.Name = "label2";
            this.labFanni.Name = "labFanni";

            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.CellBeginEdit += new DataGridViewCellCancelEventHandler(this.dataGridView1_CellBeginEdit);
            this.dataGridView1.CellEndEdit += new DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.CellValueChanged += new DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            this.dataGridView1.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
            this.dataGridView1.DataSourceChanged += new System.EventHandler(this.dataGridView1_DataSourceChanged);
            this.dataGridView1.KeyPress += new KeyPressEventHandler(this.dataGridView1_KeyPress);

            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            this.newAmin8GroupPanel1.Dock = DockStyle.Fill;
            this.newAmin8GroupPanel1.Controls.Add(this.dataGridView1);
            this.newAmin8GroupPanel1.Controls.Add(this.tableLayoutPanel2);
            this.newAmin8GroupPanel1.Controls.Add(this.tableLayoutPanelRas);

            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = DockStyle.Bottom;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);

            this.bubbleBarTab1.Name = "bubbleBarTab1";

            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "BrowseVorodVaEslahSefaresh";
            this.Load += new System.EventHandler(this.BrowseVorodVaEslahSefaresh_Load);
            this.Shown += new System.EventHandler(this.BrowseVorodVaEslahSefaresh_Shown);
            this.KeyPress += new KeyPressEventHandler(this.BrowseVorodVaEslahSefaresh_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
