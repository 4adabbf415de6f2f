/*
 * Lists machinery stoppage records in a grid and lets the user add, edit, delete, reload,
 * navigate, sort, search and print them from a bubble bar. The constructor loads the list once,
 * either for every cost area or for the one CostDomainID given, and binds it through a
 * BindingSource. After that, insert, edit and delete write through the shared
 * LinqDataBaseDataContext.CurrentContext, and each change is then mirrored into the bound list one
 * row at a time instead of reloading it. The bar's ButtonClick handler dispatches on each button's
 * Tag. The grid's current row is the input for edit, delete and refresh.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DataBaseControlers;
using System.Linq;
using System.Linq.Expressions;
using Utilities;
using System.Data;
using DataBaseControlers.Class.F_Cost;

namespace Elsanex.Menu__Cost
{
    /// <summary>
    /// Holds one bound list of stoppage views; every button handler below reads or changes that
    /// list or the grid's current row.
    /// </summary>
    public class Browse_CostMachineryInteruption : Amin8Form
    {
        /// <summary>
        /// The bound list behind bndCostMachineryInteruption; insert, delete and refresh change it
        /// in place, so the grid follows without being rebound.
        /// </summary>
        Amin8BindingList<clsViewCostMachineryInteruption> lstbndCostMachinery;
        /// <summary>
        /// Used as the loader in fetch, and replaced in DoAdd by the freshly loaded row, which is
        /// then put into the list.
        /// </summary>
        clsViewCostMachineryInteruption VCostMachineryInteruption;
        /// <summary>
        /// Zero loads every stoppage; any other value limits the load to that cost area and is also
        /// the starting cost area of a new record.
        /// </summary>
        long CostDomainID;

        #region Designer
        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel gp1;
        private BindingSource bndCostMachineryInteruption;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private NewAmin8DataGridView dgvCostMachineryInteruption;
        public UserControls.UCLabel lblSearch;

        /// <summary>
        /// Releases the designer container, together with the components created with it, before
        /// the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls by hand. In each container the Fill-docked control is added before
        /// the Bottom-docked one, so WinForms lays out the bottom strip first and the fill takes
        /// the space that is left. Each bar button gets the same constant as its Name and its Tag,
        /// which is the value ButtonClick switches on, and its label as both Text and Tooltip.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            gp1 = new UserControls.NewUCGroupPanel();
            dgvCostMachineryInteruption = new NewAmin8DataGridView();
            bndCostMachineryInteruption = new BindingSource(components);
            lblSearch = new UserControls.UCLabel();
            amin8BubbleBar1 = new Amin8BubbleBar();
            bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(components);
            gp1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvCostMachineryInteruption).BeginInit();
            ((System.ComponentModel.ISupportInitialize)bndCostMachineryInteruption).BeginInit();
            SuspendLayout();
            // gp1
            gp1.Controls.Add(dgvCostMachineryInteruption);
            gp1.Controls.Add(lblSearch);
            gp1.Dock = DockStyle.Fill;
            gp1.Name = "gp1";
            // dgvCostMachineryInteruption
            dgvCostMachineryInteruption.DataSource = bndCostMachineryInteruption;
            dgvCostMachineryInteruption.Dock = DockStyle.Fill;
            dgvCostMachineryInteruption.Name = "dgvCostMachineryInteruption";
            // lblSearch
            lblSearch.Dock = DockStyle.Bottom;
            lblSearch.Name = "lblSearch";
            // amin8BubbleBar1
            amin8BubbleBar1.Dock = DockStyle.Bottom;
            amin8BubbleBar1.Name = "amin8BubbleBar1";
            amin8BubbleBar1.Tabs.Add(bubbleBarTab1);
            amin8BubbleBar1.ButtonClick += amin8BubbleBar1_ButtonClick;
            // bubbleBarTab1
            bubbleBarTab1.Name = "bubbleBarTab1";
            bubbleBarTab1.Text = "توقفات";
            foreach (var button in new[] { new[] { BubbleBar.btnInsert, "جدید" }, new[] { BubbleBar.btnEdit, "ویرایش" }, new[] { BubbleBar.btnDelete, "حذف" },
                new[] { BubbleBar.btnRefresh, "بازخوانی ردیف" }, new[] { BubbleBar.btnHome, "اولین" }, new[] { BubbleBar.btnEnd, "آخرین" }, new[] { BubbleBar.btnSort, "مرتب سازی" },
                new[] { BubbleBar.btnSearch, "جستجو" }, new[] { BubbleBar.btnPrintPrev, "پیش نمایش چاپ" }, new[] { BubbleBar.F3, "گزارش توقفات" }, new[] { BubbleBar.btnExit, "خروج" } })
                bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = button[0], Tag = button[0], Text = button[1], Tooltip = button[1] });
            // Browse_CostMachineryInteruption
            ClientSize = new System.Drawing.Size(800, 450);
            Controls.Add(gp1);
            Controls.Add(amin8BubbleBar1);
            Name = "Browse_CostMachineryInteruption";
            Load += Browse_CostSarbar_Load;
            gp1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvCostMachineryInteruption).EndInit();
            ((System.ComponentModel.ISupportInitialize)bndCostMachineryInteruption).EndInit();
            ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Null when there is no current object or it is not a clsViewCostMachineryInteruption;
        /// edit, delete and refresh read the record ID from it.
        /// </summary>
        public clsViewCostMachineryInteruption SelectedCostMachineryInteruption { get { return dgvCostMachineryInteruption.CurrentObject() as clsViewCostMachineryInteruption; } }
        #region Constructor
        /// <summary>
        /// ApexCurrentUsers and CostDomainID must be set before fetch, which reads both, and
        /// SetGrid prepares the columns before the list is bound. costDomainID defaults to 0, which
        /// loads all cost areas.
        /// </summary>
        public Browse_CostMachineryInteruption(EnSetrr pESetrr, user pCurrentUsers, long costDomainID = 0)
        {
            InitializeComponent();
            ApexCurrentUsers = pCurrentUsers;
            txt(lblCaption); txt(this);
            EApexSetrr = pESetrr;
            IsInView = true;
            CostDomainID = costDomainID;
            SetGrid();
            fetch();
            DefineKey();
            amin8BubbleBar1.ShowKeyShortCut();
        }
        #endregion

        #region SetGrid
        /// <summary>
        /// Clears and rebuilds the grid's columns, then applies captions, widths and the order
        /// given by colOrdered. colOrdered is a single comma-separated string of field names, built
        /// from the view's constants with a literal ModifyDate at the end.
        /// </summary>
        private void SetGrid()
        {
            dgvCostMachineryInteruption.CleanColumns();
            dgvCostMachineryInteruption.SetColumns();
            SetCols(dgvCostMachineryInteruption, colCaption: true, hideExcept: true, setWidth: true, DeleteExcept: true
                , colOrdered: clsViewCostMachineryInteruption.MCons.KALAMASRAFI + ","+ clsViewCostMachineryInteruption.MCons.ONVANMACHINE + "," + clsViewCostMachineryInteruption.MCons.STARTSHIFT+ "," + clsViewCostMachineryInteruption.MCons.FINALSHIFT + "," + clsViewCostMachineryInteruption.MCons.DURATIONSHIFT + "," + clsViewCostMachineryInteruption.MCons.DURATIDE + ",ModifyDate");
            
        }
        #endregion

        #region fetch
        /// <summary>
        /// Creates a new view helper and replaces the bound list wholesale; only CostDomainID
        /// decides which loader runs. For example, CostDomainID 0 calls Fetch, while CostDomainID
        /// 12 calls FetchByCostDomainID(12).
        /// </summary>
        private void fetch()
        {
            VCostMachineryInteruption = new clsViewCostMachineryInteruption(ApexCurrentUsers);
            // Marks the form as busy for a long wait before the load runs.
            IProccessState = IState.WaitLong;
            if (CostDomainID == 0)
                lstbndCostMachinery = VCostMachineryInteruption.Fetch();
            else
                lstbndCostMachinery = new clsViewCostMachineryInteruption(ApexCurrentUsers).FetchByCostDomainID(CostDomainID);

            // The list is bound through the BindingSource, which is the grid's DataSource, so the
            // grid shows the new list.
            bndCostMachineryInteruption.DataSource = lstbndCostMachinery;
        }
        #endregion

        #region filterMethod
        /// <summary>
        /// Builds a filter predicate for StartDateShift or FinalDateShift only. Comparisons are
        /// plain string operations on the stored text, so, for example, with FINALSHIFT and Equal a
        /// record matches only when FinalDateShift is exactly filterString. For those two
        /// properties, an operand other than the four handled leaves expression null, and null is
        /// returned.
        /// </summary>
        public Expression<Func<clsViewCostMachineryInteruption, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            Expression<Func<clsViewCostMachineryInteruption, bool>> expression = null;
            switch (propertyName)
            {

                case clsViewCostMachineryInteruption.MCons.STARTSHIFT:
                case clsViewCostMachineryInteruption.MCons.FINALSHIFT:
                    #region StartDateShift , FinalDateShift

                    // isFinal is captured by every lambda below, so one expression shape serves
                    // both properties.
                    bool isFinal = propertyName == clsViewCostMachineryInteruption.MCons.FINALSHIFT;
                    switch (filterOperand)          // filterOperand
                    {
                        case FilterOperand.Contains:
                            expression = (clsViewCostMachineryInteruption rec) => (isFinal ? rec.FinalDateShift : rec.StartDateShift).Contains(filterString);
                            break;
                        case FilterOperand.Equal:
                            expression = (clsViewCostMachineryInteruption rec) => (isFinal ? rec.FinalDateShift : rec.StartDateShift) == filterString;
                            break;
                        case FilterOperand.NoContains:
                            expression = (clsViewCostMachineryInteruption rec) => (isFinal ? rec.FinalDateShift : rec.StartDateShift).Contains(filterString) == false;
                            break;
                        case FilterOperand.NoEqual:
                            expression = (clsViewCostMachineryInteruption rec) => (isFinal ? rec.FinalDateShift : rec.StartDateShift) != filterString;
                            break;
                    }

                    break;

                #endregion

                default:
                    // Any property other than the two shift fields is rejected with an exception
                    // that carries the property name and the operand.
                    throw new ApplicationException("Cls_Microsoft__SWbemObject" + " # " + propertyName + " # " + filterOperand);
            }

            return expression;
        }
        #endregion

        #region DefineKey
        void DefineKey()
        {

        }
        #endregion

        #region Do
        #region DoPre
        /// <summary>
        /// Moves to the row above and selects its column 1 cell; on the first row, or with no rows,
        /// nothing changes.
        /// </summary>
        void DoPre()
        {
            if (dgvCostMachineryInteruption.Rows.Count > 0)
            {
                if (dgvCostMachineryInteruption.CurrentRow.Index > 0)
                {
                    dgvCostMachineryInteruption.CurrentCell = dgvCostMachineryInteruption[1, dgvCostMachineryInteruption.CurrentRow.Index - 1];
                    dgvCostMachineryInteruption.Focus();
                }
            }
        }
        #endregion
        #region DoNext
        /// <summary>
        /// Moves to the row below and selects column 1; the index check keeps it from going past
        /// the last row.
        /// </summary>
        void DoNext()
        {
            if (dgvCostMachineryInteruption.Rows.Count > 0)
            {
                if (dgvCostMachineryInteruption.CurrentRow.Index < dgvCostMachineryInteruption.Rows.Count - 1)
                {
                    dgvCostMachineryInteruption.CurrentCell = dgvCostMachineryInteruption[1, dgvCostMachineryInteruption.CurrentRow.Index + 1];
                    dgvCostMachineryInteruption.Focus();
                }
            }
        }
        #endregion
        #region DoExit
        /// <summary>
        /// IsCanceled is cleared first and set again only when the user declines, so a caller can
        /// tell afterwards whether the exit was refused.
        /// </summary>
        void DoExit()
        {
            IsCanceled = false;
            if ((ToplamMessage.Show(ToplamMessage.MessageExit, ToplamMessage.MessageTitle,
                MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK) == true)
            {
                Close();
            }
            else
            {
                IsCanceled = true;
            }
        }
        #endregion
        #region DoSelectAll
        /// <summary>
        /// Marks every row in the list as selected. Each Select change is made while the row's
        /// EditStateSelect is EditRecordSelect, and the state is set back to DontCare straight
        /// after, so no row stays in the select-editing state.
        /// </summary>
        void DoSelectAll()
        {
            foreach (clsViewCostMachineryInteruption view in lstbndCostMachinery)
            {
                view.EditStateSelect = EnumEditState.EditRecordSelect;
                view.Select = true;
                view.EditStateSelect = EnumEditState.DontCare;
            }
        }
        #endregion

        #region DoInsert
        /// <summary>Records a stoppage, of the screen's cost area unless another is typed, from the fields asked.</summary>
        void DoInsert()
        {
            // When the dialog is cancelled nothing is added to the context, so a later SaveChanges
            // cannot insert a half-filled record.
            var record = new CostMachineryInteruption { CostDomainID = CostDomainID };
            if (!Ask(record))
                return;
            // The record is queued on the shared context and written by SaveChanges; FetchRefresh
            // below then reads it back by record.ID, so the grid shows the stored values.
            LinqDataBaseDataContext.CurrentContext.CostMachineryInteruptions.InsertOnSubmit(record);
            SaveChanges();
            // the new row joins the list (a rebinding would leave the grid empty under Mono)
            var row = new clsViewCostMachineryInteruption(ApexCurrentUsers);
            row.FetchRefresh(record.ID);
            lstbndCostMachinery.Add(row);
        }

        /// <summary>The stoppage's fields, asked in a dialog; true (the record filled in) on OK with a machine.</summary>
        bool Ask(CostMachineryInteruption r)
        {
            // Values come back in the order of the seven labels and prefill values. Indexes 0 to 3
            // are kept as text, 4 and 5 are parsed as decimals, and 6 is parsed as the integer
            // cost area ID.
            var v = CostFieldsDialog.Ask(this, "توقف ماشین آلات", new[] { "ماشین", "کالای مصرفی", "شروع شیفت", "پایان شیفت", "مدت شیفت", "مدت توقف", "دامنه هزینه" },
                r.OnvanMachine, r.KalaMasrafi, r.StartDateShift, r.FinalDateShift, r.DurationShift, r.DurationIde, r.CostDomainID);
            // A null result means the dialog was not accepted, and the record is left untouched.
            // DoEdit relies on this, because it passes in the tracked entity itself.
            if (v == null)
                return false;
            r.OnvanMachine = (string)v[0]; r.KalaMasrafi = (string)v[1]; r.StartDateShift = (string)v[2]; r.FinalDateShift = (string)v[3];
            r.DurationShift = ClsNumber.ToDecimal((string)v[4]); r.DurationIde = ClsNumber.ToDecimal((string)v[5]); r.CostDomainID = ClsNumber.ToInt((string)v[6]);
            return true;
        }
        #endregion
        #region DoEdit
        /// <summary>
        /// Edits the tracked entity for the current row directly, so the dialog's values are what
        /// SaveChanges writes. First throws if no record has that ID any more.
        /// </summary>
        void DoEdit()
        {
            if (SelectedCostMachineryInteruption == null)
                return;
            // the row is read again in place, as Refresh does
            if (Ask(LinqDataBaseDataContext.CurrentContext.CostMachineryInteruptions.First(r => r.ID == SelectedCostMachineryInteruption.ID)))
            {
                // After saving, DoAdd reloads the current row from the database and swaps it into
                // the list, so the grid shows the saved values.
                SaveChanges();
                DoAdd();
            }
        }
        #endregion
        #region DoDelete
        /// <summary>
        /// Deletes only after a Yes; with no current row, nothing is asked.
        /// </summary>
        void DoDelete()
        {
            var row = SelectedCostMachineryInteruption;
            if (row == null || ToplamMessage.Show("آیا از حذف رکورد اطمینان دارید؟", ToplamMessage.MessageTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            var table = LinqDataBaseDataContext.CurrentContext.CostMachineryInteruptions;
            // The entity is looked up again by ID in the shared context, because the grid row is a
            // view object, not the table entity.
            table.DeleteOnSubmit(table.First(r => r.ID == row.ID));
            SaveChanges();
            // The view leaves the bound list only after SaveChanges returns, so if saving throws,
            // the row stays visible.
            lstbndCostMachinery.Remove(row);
        }
        #endregion
        #region DoAdd
        /// <summary>
        /// Run by the Refresh button: reloads the current row's record by its ID and swaps it into
        /// the list. A current row is required, because its ID is read from it (the grid keeps no ID column).
        /// </summary>
        void DoAdd()
        {
            if (dgvCostMachineryInteruption.CurrentRow == null)
                return;
            // A new helper is made for each refresh, and that helper becomes the row object placed
            // in the list.
            VCostMachineryInteruption = new clsViewCostMachineryInteruption(ApexCurrentUsers, true);
            var errMessage = VCostMachineryInteruption.FetchRefresh(SelectedCostMachineryInteruption.ID);
            // FetchRefresh reports failure by returning a non-empty message; the message is shown,
            // but the replacement still goes ahead.
            if (errMessage != "")
                MessageBox.Show(this, errMessage, ToplamMessage.Caption(MessageType.Error));

            // ReplaceCurrent swaps the current list item for the reloaded one, and Invalidate then
            // redraws the grid.
            lstbndCostMachinery.ReplaceCurrent(VCostMachineryInteruption);
            dgvCostMachineryInteruption.Invalidate();
        }

        #endregion

        #region DoPrint
        /// <summary>
        /// Prints through the shared print routine, using every print layout configured for this
        /// form's TFormID. The title is the form's Text with underscores and the [&amp;M] marker
        /// removed, and Preview is passed through.
        /// </summary>
        void DoPrint(bool Preview)
        {
            var cnfPrintList = new clsCnfPrintList(ApexCurrentUsers, DataBaseType.Config, FormID: TFormID);
            cnfPrintList.Fetch();
            var Count = cnfPrintList.Count;

            List<clsCnfPrintList> reports = new List<clsCnfPrintList>();
            // The configured layouts are copied one by one into a plain List for
            // PrintGeneralForForms.
            for (int i = 0; i < Count; i++)
            {
                reports.Add(cnfPrintList[i]);
            }

            PrintGeneralForForms(reports, Text.Replace("_", "").Replace("[&M]", ""), "", "12", lstbndCostMachinery, Preview);
        }
        #endregion
        #region PrintF3
        /// <summary>
        /// Builds the stoppage report from the bound list: a six-column DataTable with one row per
        /// list item, plus parallel lists of parameter names and values. These go to the layout
        /// found by this form's resource ID. The title, date and time parameters are fixed; only
        /// paramWhere depends on the active filter.
        /// </summary>
        void PrintF3(bool Preview)
        {
            {
                #region Report Constructor and Properties

                List<string> rowParameters = new List<string>();
                List<string> valueParameters = new List<string>();
                DataSet DSet = new DataSet();
                DataTable Dt = new DataTable("Dt");           // Table Name

                #endregion
                #region DataColumn Constructor

                DataColumn dr1 = new DataColumn(clsViewCostMachineryInteruption.MCons.KALAMASRAFI);
                // The four text columns are typed String and the two duration columns Decimal,
                // matching the view properties copied into them.
                dr1.DataType = Type.GetType("System.String");      // data type
                DataColumn dr2 = new DataColumn(clsViewCostMachineryInteruption.MCons.ONVANMACHINE);
                dr2.DataType = Type.GetType("System.String");
                DataColumn dr3 = new DataColumn(clsViewCostMachineryInteruption.MCons.STARTSHIFT);
                dr3.DataType = Type.GetType("System.String");
                DataColumn dr4 = new DataColumn(clsViewCostMachineryInteruption.MCons.FINALSHIFT);
                dr4.DataType = Type.GetType("System.String");
                DataColumn dr5 = new DataColumn(clsViewCostMachineryInteruption.MCons.DURATIONSHIFT);
                dr5.DataType = Type.GetType("System.Decimal");
                DataColumn dr6 = new DataColumn(clsViewCostMachineryInteruption.MCons.DURATIDE);
                dr6.DataType = Type.GetType("System.Decimal");
                #endregion
                #region Add all column to table
                Dt.Columns.Add(dr1);
                Dt.Columns.Add(dr2);
                Dt.Columns.Add(dr3);
                Dt.Columns.Add(dr4);
                Dt.Columns.Add(dr5);
                Dt.Columns.Add(dr6);
                #endregion
                #region define DataTable (DataRowCollection)
                // Rows follow the bound list's order, one row per item.
                for (int jI = 0; jI < lstbndCostMachinery.Count; jI++)
                {
                    #region Row 
                    DataRow ddr = Dt.NewRow();
                    ddr[clsViewCostMachineryInteruption.MCons.KALAMASRAFI] = lstbndCostMachinery[jI].KalaMasrafi;
                    ddr[clsViewCostMachineryInteruption.MCons.ONVANMACHINE] = lstbndCostMachinery[jI].OnvanMachine;
                    ddr[clsViewCostMachineryInteruption.MCons.STARTSHIFT] = lstbndCostMachinery[jI].StartDateShift;
                    ddr[clsViewCostMachineryInteruption.MCons.FINALSHIFT] = lstbndCostMachinery[jI].FinalDateShift;
                    ddr[clsViewCostMachineryInteruption.MCons.DURATIONSHIFT] = lstbndCostMachinery[jI].DurationShift;
                    ddr[clsViewCostMachineryInteruption.MCons.DURATIDE] = lstbndCostMachinery[jI].DurationIde;

                    Dt.Rows.Add(ddr);
                    #endregion
                }
                #endregion
                #region defin DataSet

                DSet.Tables.Add(Dt);

                #endregion
                #region add warning to report

                // paramWhere is always sent, so the report always finds the parameter. Its value
                // is empty when no filter is active; otherwise it holds a caption and, on a new
                // line, the filter text.
                if (clsFilterExpression.GetWhere() != "")
                {
                    rowParameters.Add("paramWhere");
                    valueParameters.Add("شرط اعمال شده : " + System.Environment.NewLine + clsFilterExpression.GetWhere());
                }
                else
                {
                    rowParameters.Add("paramWhere");
                    valueParameters.Add("");
                }
                #endregion
                #region set static rows and valueRows
                // The names here and the values below are matched by position, so they must stay
                // in the same order: title, date, time.
                rowParameters.Add("paramReportTitle");
                rowParameters.Add("paramCurentDate");
                rowParameters.Add("paramTime");
                valueParameters.Add("گزارش توقفات تولید");

                valueParameters.Add(DateTime.Now.ToShamsi());
                // Hour and minute are joined without zero padding, so 9:05 prints as 9:5.
                valueParameters.Add(DateTime.Now.Hour + ":" + DateTime.Now.Minute);
                #endregion

                // build Report
                var cnfPrintList = new clsCnfPrintList(ApexCurrentUsers);
                // The print layout is looked up by the form ID kept in the project resources.
                cnfPrintList.FetchByFormID(Elsanex.Properties.Resources.F_Costing_Browse_CostMachineryInteruption);

                cnfPrintList.PrintStandardReport(Dt, rowParameters, valueParameters, true);
            }


        }

        #endregion
        #region DoEnter
        void DoEnter()
        {
        }
        #endregion
        #region DoEnd
        /// <summary>
        /// Jumps to the first column of the last row; nothing happens on an empty grid.
        /// </summary>
        void DoEnd()
        {
            if (dgvCostMachineryInteruption.RowCount > 0)
            {
                dgvCostMachineryInteruption.CurrentCell = dgvCostMachineryInteruption[0, dgvCostMachineryInteruption.RowCount - 1];
                dgvCostMachineryInteruption.Focus();
            }
        }
        #endregion
        #region DoHome
        /// <summary>
        /// Jumps to the top-left cell when the grid has rows.
        /// </summary>
        void DoHome()
        {
            if (dgvCostMachineryInteruption.RowCount > 0)
            {
                dgvCostMachineryInteruption.CurrentCell = dgvCostMachineryInteruption[0, 0];
                dgvCostMachineryInteruption.Focus();
            }
        }
        #endregion
        #region DoSort
        /// <summary>
        /// Marks the form busy, then sorts by the grid's current column.
        /// </summary>
        void DoSort()
        {
            IProccessState = IState.WaitLong;
            dgvCostMachineryInteruption.SortByCurrentColumn();
        }
        #endregion
        #region DoSearch
        void DoSearch()
        {
            IProccessState = IState.WaitLong;
            dgvCostMachineryInteruption.SearchInCurrentColumn();
        }
        #endregion
        #region DoUnSelectAll
        /// <summary>
        /// Uses the same bracketing as DoSelectAll, but clears Select on every row.
        /// </summary>
        void DoUnSelectAll()
        {
            foreach (clsViewCostMachineryInteruption view in lstbndCostMachinery)
            {
                view.EditStateSelect = EnumEditState.EditRecordSelect;
                view.Select = false;
                view.EditStateSelect = EnumEditState.DontCare;
            }
        }
        #endregion
        #region DoExportToWord
        /// <summary>
        /// Writes the grid to Wrd.doc in the process's current working directory, which may differ
        /// from the program folder.
        /// </summary>
        void DoExportToWord()
        {
            var path = Directory.GetCurrentDirectory();
            dgvCostMachineryInteruption.DataGridToWord("از غرفه :" + clsViewCostMachineryInteruption.MCaption.LENDDATESHIFT, ApexCurrentUsers, path, "Wrd.doc");
        }
        #endregion
        #region DoExportToExcel
        /// <summary>
        /// Exports to Excel in the current working directory; the file name is left to
        /// DataGridToExcel.
        /// </summary>
        void DoExportToExcel()
        {
            var path = Directory.GetCurrentDirectory();
            dgvCostMachineryInteruption.DataGridToExcel("از غرفه :" + clsViewCostMachineryInteruption.MCaption.LENDDATESHIFT, ApexCurrentUsers, path);
        }
        #endregion
        #endregion

        #region Browse_CostSarbar_Load
        private void Browse_CostSarbar_Load(object sender, EventArgs e)
        {
        }
        #endregion

        /// <summary>
        /// Dispatches on the button Tag set in InitializeComponent. Refresh reloads the current row
        /// through DoAdd, and both PrintPrev and the stoppage report button open a preview. Tags
        /// without a case do nothing.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            switch (e.Button.Tag)
            {
                case BubbleBar.btnExit:
                    DoExit();
                    break;

                case BubbleBar.btnRefresh:
                    DoAdd();
                    break;
                case BubbleBar.btnInsert:
                    DoInsert();
                    break;
                case BubbleBar.btnEdit:
                    DoEdit();
                    break;
                case BubbleBar.btnDelete:
                    DoDelete();
                    break;

                case BubbleBar.btnHome:
                    DoHome();
                    break;
                case BubbleBar.btnEnd:
                    DoEnd();
                    break;
                case BubbleBar.btnSort:
                    DoSort();
                    break;
                case BubbleBar.btnSearch:
                    DoSearch();
                    break;
                case BubbleBar.btnPrintPrev:
                    DoPrint(true);
                    break;

                case BubbleBar.F3:
                    PrintF3(true);
                    break;
            }

        }
    }
}
