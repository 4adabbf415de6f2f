/*
 * Lets a user choose an active visitor by code, pick a presence interval and a least distance
 * between visits from two combo boxes, and store a schedule header with one detail row per day in
 * BListViewVisitorScheduling. It can also replace the visitor of the schedule selected in the
 * grid, keeping that schedule's two interval values, and delete the selected schedule. Load builds
 * the day columns, binds the combos, seeds BListViewVisitorScheduling from the caller's
 * ListViewVisitorScheduling, and then runs the add and replace lookups in Search mode. Both panels
 * share SetVisitor, which keeps its own ViewLevelAfloat for each panel, and both store paths end
 * in objDBLevelAfloatScheduling.Insert.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Utilities;
using static Utilities.Language;
using DataBaseControlers;
using UserControls;
using System.Diagnostics;

namespace Elsanex
{
    public partial class FrmLevelAfloatScheduling : Amin8Form
    {
        #region Private

        /// <summary>
        /// Created in Load; SetVisitor looks visitors up through Get, Save and Replace store
        /// through Insert, and Deleted removes the header through Delete.
        /// </summary>
        private DataBaseControlers.clsDBLevelAfloatScheduling objDBLevelAfloatScheduling = null;
        /// <summary>
        /// Used only by Deleted, which removes a schedule's detail rows through it before the
        /// header goes.
        /// </summary>
        private DataBaseControlers.clsDBLevelAfloatSchedulingDetail objDBLevelAfloatSchedulingDetail = null;

        /// <summary>
        /// Created in Load ahead of the database objects; the catch blocks of Load and of the
        /// button handlers report their exceptions through it.
        /// </summary>
        clsShowMessage objShowMessage = null;

        /// <summary>
        /// One result per panel, filled by SetVisitor through ref. When no numeric code is entered,
        /// the earlier value is kept, so a panel keeps answering for its last visitor found.
        /// </summary>
        private DataBaseControlers.ViewLevelAfloat viewVisitorAdd, viewVisitorEdit;

        /// <summary>
        /// Day rows bound to the grid and copied into detail rows by Save and Replace.
        /// SetVisitorEdit assigns a new instance, and each click reads whichever instance is
        /// current at that moment.
        /// </summary>
        private Amin8BindingList<clsViewVisitorScheduling> BListViewVisitorScheduling;
        /// <summary>
        /// Reused across the day loop in SetGrid; each pass overwrites the two names with those of
        /// its own day.
        /// </summary>
        ClsColumnProperties ColPro__StartTime = null, ColPro__EndTime = null;

        /// <summary>
        /// Rows with IDLevelAfloat 0 give the default hours of each day (GetDefaultTime); other
        /// rows are stored schedules that SetVisitorEdit picks by IDLevelAfloat. Load calls ToList
        /// on it, so the caller has to set it before the form loads.
        /// </summary>
        public List<clsViewVisitorScheduling> ListViewVisitorScheduling { get; set; }
        #endregion

        #region Constractor
        /// <summary>
        /// Only builds the controls; the database objects, combos, columns and lists are set up
        /// later by the Load handler.
        /// </summary>
        public FrmLevelAfloatScheduling(DataBaseControlers.user CurrentUsers, EnSetrr ESetrr = Utilities.EnSetrr.non)
            : base(CurrentUsers, ESetrr)
        {
            InitializeComponent();
        }
        #endregion

        #region Form

        /// <summary>
        /// The order matters. Columns exist before the grid is filled, BListViewVisitorScheduling
        /// exists before SetVisitorAdd binds it and before setDefaultValue fills its empty hours,
        /// and EvaluateForm runs after the rights are applied. An exception stops the remaining
        /// steps and is reported, but DefineKey still runs because it sits outside the try.
        /// </summary>
        private void FrmLevelAfloatScheduling_Load(object sender, EventArgs e)
        {
            try
            {
                #region SetValues
                this.Icon = Utilities.Properties.Resources.CalendarImage;
                this.amin8BubbleBar1.VisitorStatusName = Utilities.Language.loc.Txt_TitleLevelAfloatScheduling;
                this.Text = Utilities.EnFormName.FrmLevelAfloatScheduling.GetDescription();
                #endregion

                #region Create Object
                // Created before the database objects, so a failure in any of the steps after it
                // can be reported by the catch below.
                objShowMessage = new clsShowMessage();
                objDBLevelAfloatScheduling = new DataBaseControlers.clsDBLevelAfloatScheduling(CurrentUsers);
                objDBLevelAfloatSchedulingDetail = new DataBaseControlers.clsDBLevelAfloatSchedulingDetail(CurrentUsers);
                #endregion
                // Adds the seven day columns that the binding list is shown in; it has to run
                // before SetVisitorAdd fills the grid.
                SetGrid();
                #region SetComboBox

                #region TimeInterval Combo
                // Each combo binds Value to SelectedValue and Text to what is shown. BtnSave
                // converts the selected Value to byte for the interval and to int for the
                // distance.
                CmBoxTimeInterval.DataSource = Combo.GetComboTimeInterval();
                CmBoxTimeInterval.ValueMember = "Value";
                CmBoxTimeInterval.DisplayMember = "Text";
                CmBoxTimeInterval.Select("");
                #endregion

                #region MinDistance Combo
                CmBoxMinDistance.DataSource = Combo.GetComboMinDistance();
                CmBoxMinDistance.ValueMember = "Value";
                CmBoxMinDistance.DisplayMember = "Text";
                CmBoxMinDistance.Select("");
                #endregion

                #endregion

                // Must be created here, ahead of SetVisitorAdd and setDefaultValue, which both
                // read it.
                BListViewVisitorScheduling = new Amin8BindingList<clsViewVisitorScheduling>(ListViewVisitorScheduling.ToList());

                #region SetVisitorAdd
                // viewVisitorAdd is still null here and Search mode runs no lookup, so SetVisitor
                // returns false and the call only fills the grid with the list.
                SetVisitorAdd(Utilities.ChekMode.Search);
                // Replaced with an empty view after the lookup, so fetchMinDistance and
                // fetchTimeInterval below can read vLevelAfloat without hitting a null
                // viewVisitorAdd.
                viewVisitorAdd = new DataBaseControlers.ViewLevelAfloat();
                setDefaultValue();
                fetchMinDistance();
                fetchTimeInterval();

                #endregion

                #region SetVisitorEdit
                // viewVisitorEdit is null here, so SetVisitorEdit takes its else branch and
                // replaces BListViewVisitorScheduling with seven default rows. The grid stays
                // bound to the list that SetVisitorAdd gave it, while Save later copies from this
                // new one.
                SetVisitorEdit(Utilities.ChekMode.Search);
                viewVisitorEdit = new DataBaseControlers.ViewLevelAfloat();
                #endregion

                #region RightsAndRTL
                Libraries.SetFormByRTLOrLTR(FormIsRTL, this);
                Libraries.SetRightsFormByListRights(this, CurrentUsers);

                // Reads the Enabled state of the panels as it stands after
                // SetRightsFormByListRights has run.
                EvaluateForm();

                #endregion
            }
            catch (Exception ex) { objShowMessage.NotShow(ex, Utilities.TypeLogFile.FormError); }
            DefineKey();
        }

        private void amin8DataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Enter and leaving the box (below) both resolve the typed code, so tabbing away fills the
        /// name label just as Enter does.
        /// </summary>
        private void txtVisitorEdit_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SetVisitorEdit(Utilities.ChekMode.Enter);
            }
        }

        private void txtVisitorEdit_Leave(object sender, EventArgs e)
        {
            SetVisitorEdit(Utilities.ChekMode.Enter);
        }

        // the visitor of the code typed is looked up, so its name shows
        private void txtVisitorAdd_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                SetVisitorAdd(Utilities.ChekMode.Enter);
            }
        }

        /// <summary>
        /// Runs the same lookup as Enter, so the visitor is resolved even when focus moves away
        /// without a key press.
        /// </summary>
        private void txtVisitorAdd_Leave(object sender, EventArgs e)
        {
            SetVisitorAdd(Utilities.ChekMode.Enter);
        }

        #endregion

        #region Control
        /// <summary>
        /// Stores a new schedule only when every check passes, and the checks short-circuit left to
        /// right. SetVisitor first looks the code up again from the text box, then both combos must
        /// be complete, and grid EndEdit runs last, so a pending cell edit is committed only when
        /// the other checks pass. When any check fails, the click does nothing visible.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            DataBaseControlers.levelafloatscheduling LevelAfloatScheduling;
            try
            {
                if (SetVisitor(Utilities.ChekMode.Enter, txtVisitorAdd, LabNameVisitorAdd, ref viewVisitorAdd) &&
               CmBoxTimeInterval.IsControlCompleted && CmBoxMinDistance.IsControlCompleted && amin8DataGridView1.EndEdit())
                {
                    // DoesActive is always true here, because SetVisitor returned true only for an
                    // active visitor. Convert.ToByte throws OverflowException for a value above
                    // 255, and the catch below reports it.
                    LevelAfloatScheduling = new levelafloatscheduling()
                    {
                        IDLevel = viewVisitorAdd.vLevelAfloat.IDLevel,
                        DoesActive = viewVisitorAdd.vLevelAfloat.DoesActive,
                        DayNoneVisit = viewVisitorAdd.vLevelAfloat.DayNoneVisit,
                        NOCDVisitorPresenceInterval = Convert.ToByte(CmBoxTimeInterval.SelectedValue),
                        NOCDMinTimeBetweenVisitors = Convert.ToInt32(CmBoxMinDistance.SelectedValue),
                    };

                    // Adds one detail for every row of the current list, including rows whose
                    // hours are still empty strings.
                    foreach (var item in BListViewVisitorScheduling)
                    {
                        LevelAfloatScheduling.levelafloatschedulingdetails.Add(new levelafloatschedulingdetail()
                        {
                            DayOfWeek = item.DayOfWeek,
                            StartTime = item.StartTime,
                            EndTime = item.EndTime
                        });
                    }

                    objDBLevelAfloatScheduling.Insert(LevelAfloatScheduling);
                }
            }
            catch (Exception ex) { objShowMessage.NotShow(ex, Utilities.TypeLogFile.FormError); }
        }
        /// <summary>
        /// Deletes nothing unless a row is selected and the user answers yes. A new data context is
        /// made per click and handed to Deleted, so the detail and header deletes share it.
        /// </summary>
        private void BtnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (amin8DataGridView1.CurrentRow != null)
                    if (objTaskDialog.show(
                   Utilities.Language.loc.Message_Caption_DeleteSetrr,
                   Utilities.Language.loc.Message_DoYouWantDelete_Setrr,
                   "",
                   eTaskDialogButton.yes | eTaskDialogButton.cancel,
                   eTaskDialogIcon.DeleteWarning,
                   CurrentUsers.amin8Database) == eTaskDialogResult.yes)
                    {
                        DataBaseControlers.LinqDataBaseDataContext db = new DataBaseControlers.LinqDataBaseDataContext(DataBaseControlers.LinqDataBaseDataContext.ConnectionString);
                        // The cast unboxes, so the ID cell must hold a boxed long; an int or a
                        // null value throws, and the catch below reports it.
                        Deleted((long)amin8DataGridView1.CurrentRow.Cells[clsViewVisitorScheduling.IDLevelAfloatColumnName].Value, db);

                        #region SetNumberRows
                        // Copies the column title, the group panel text and the grid's row count
                        // into the base form's properties after the delete calls have run.
                        ColumnHeaderText = ColPro__LevelAfloat.txtPersianTitle;
                        GroupPanelText = newAmin8GroupPanel1.GroupPanelText;
                        NumberRows = amin8DataGridView1.RowCount;
                        #endregion
                    }
            }
            catch (Exception ex) { objShowMessage.NotShow(ex); }
        }

        /// <summary>
        /// Replaces the visitor of the selected schedule. This needs a selected row and an active
        /// replacement visitor in the edit box, and the same yes/cancel dialog as Delete must be
        /// confirmed. The old header and its details are deleted, and a new header is inserted for
        /// the new visitor.
        /// </summary>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            DataBaseControlers.levelafloatscheduling LevelAfloatScheduling;
            try
            {
                if (amin8DataGridView1.CurrentRow != null && SetVisitor(Utilities.ChekMode.Enter, txtVisitorEdit, LabNameVisitorEdit, ref viewVisitorEdit))
                    if (objTaskDialog.show(
                   Utilities.Language.loc.Message_Caption_DeleteSetrr,
                   Utilities.Language.loc.Message_DoYouWantDelete_Setrr,
                   "",
                   eTaskDialogButton.yes | eTaskDialogButton.cancel,
                   eTaskDialogIcon.DeleteWarning, CurrentUsers.amin8Database) == eTaskDialogResult.yes)
                    {
                        DataBaseControlers.LinqDataBaseDataContext db = new DataBaseControlers.LinqDataBaseDataContext(DataBaseControlers.LinqDataBaseDataContext.ConnectionString);
                        // The ID of the schedule being replaced, taken from the hidden ID column,
                        // which BtnDelete and SetVisitorEdit read by the same name.
                        long IDReplaced = (long)amin8DataGridView1.CurrentRow.Cells[clsViewVisitorScheduling.IDLevelAfloatColumnName].Value;
                        // the replaced schedule's interval and least distance go to the new one
                        var Replaced = db.GetTable<levelafloatscheduling>().Single(s => s.IDLevel == IDReplaced);
                        // Runs after the replaced header has been read. If Single throws because
                        // no header or more than one header matches, control jumps to the catch
                        // and nothing is deleted.
                        Deleted(IDReplaced, db);

                        // The visitor's ID and flags come from the replacement visitor, the two
                        // intervals from the replaced header, and the days from the current
                        // BListViewVisitorScheduling, which SetVisitorEdit filled with the
                        // selected schedule's rows.
                        LevelAfloatScheduling = new levelafloatscheduling()
                        {
                            IDLevel = viewVisitorEdit.vLevelAfloat.IDLevel,
                            DoesActive = viewVisitorEdit.vLevelAfloat.DoesActive,
                            DayNoneVisit = viewVisitorEdit.vLevelAfloat.DayNoneVisit,
                            NOCDVisitorPresenceInterval = Replaced.NOCDVisitorPresenceInterval,
                            NOCDMinTimeBetweenVisitors = Replaced.NOCDMinTimeBetweenVisitors,
                        };

                        foreach (var item in BListViewVisitorScheduling)
                        {
                            LevelAfloatScheduling.levelafloatschedulingdetails.Add(new levelafloatschedulingdetail()
                            {
                                DayOfWeek = item.DayOfWeek,
                                StartTime = item.StartTime,
                                EndTime = item.EndTime
                            });
                        }

                        objDBLevelAfloatScheduling.Insert(LevelAfloatScheduling);
                    }
            }
            catch (Exception ex) { objShowMessage.NotShow(ex); }
        }

        /// <summary>
        /// DoExit catches and logs its own exceptions, so this outer catch only sees errors raised
        /// outside it.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            try { DoExit(); } catch (Exception ex) { objShowMessage.NotShow(ex); }
        }

        #region BubbleBar
        /// <summary>
        /// Dispatches on the Name of the clicked button. Names with no case fall to default and do
        /// nothing.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            switch (e.Button.Name)
            {
                #region SelectRow_TButton
                case Variables.Txt_Name__TButton_SelectRow_TButton:
                    // Keeps the current row and moves the current cell to the column at
                    // NumberColumnCode.
                    if (amin8DataGridView1.CurrentRow != null)
                        amin8DataGridView1.CurrentCell = amin8DataGridView1.Rows[amin8DataGridView1.CurrentRow.Index].Cells[NumberColumnCode];
                    break;
                #endregion

                #region SelectAll_TButton
                case Variables.Txt_Name__TButton_SelectAll_TButton:
                    amin8DataGridView1.SelectAll();
                    break;
                #endregion

                #region UnSelectAll_TButton
                case Variables.Txt_Name__TButton_UnSelectAll_TButton:
                    amin8DataGridView1.ClearSelection();
                    break;
                #endregion

                #region Exit_TButton
                case Variables.Txt_Name__TButton_Exit_TButton:
                    btnExit.PerformClick();
                    break;
                #endregion

                #region Help_TButton
                case Variables.Txt_Name__TButton_Help_TButton:
                    // The help path is cleared and then assigned again on every click of Help.
                    HelpProvider.HelpNamespace = null;
                    HelpProvider.HelpNamespace = Utilities.Paths.GetHelpPath();
                    break;
                #endregion

                #region Sort_TButton
                case Variables.Txt_Name__TButton_Sort_TButton:
                    break;
                #endregion

                #region Search_TButton
                // Gives the grid focus so that key input goes to it.
                case Variables.Txt_Name__TButton_Search_TButton:
                    amin8DataGridView1.Focus();
                    break;
                #endregion

                #region Print_TButton
                case Variables.Txt_Name__TButton_Print_TButton:
                    break;
                #endregion

                #region Home_TButton
                case Variables.Txt_Name__TButton_Home_TButton:
                    DoHome();
                    break;
                #endregion

                #region End_TButton
                case Variables.Txt_Name__TButton_End_TButton:
                    DoEnd();
                    break;
                #endregion
                default:
                    break;
            }
        }
        #endregion

        #endregion

        #region Method

        private void DefineKey()
        {
        }

        /// <summary>
        /// Edit and Delete follow the panel found under the Txt_Name_amin8Panel1_UCPanel key, and
        /// Save follows the one under Txt_Name_amin8Panel2_UCPanel. Controls[key] gives null when
        /// no child has that name, and reading Enabled then throws inside Load's try.
        /// </summary>
        private void EvaluateForm()
        {
            btnEdit.Enabled = (amin8TableLayoutPanel1.Controls[Utilities.Language.loc.Txt_Name_amin8Panel1_UCPanel].Enabled);
            BtnSave.Enabled = (amin8TableLayoutPanel1.Controls[Utilities.Language.loc.Txt_Name_amin8Panel2_UCPanel].Enabled);
            BtnDelete.Enabled = (amin8TableLayoutPanel1.Controls[Utilities.Language.loc.Txt_Name_amin8Panel1_UCPanel].Enabled);
        }

        /// <summary>
        /// Resets both visitor boxes and labels, hides the counter panel, and fills missing hours.
        /// A row whose StartTime and EndTime are both null or empty takes the defaults of its day.
        /// For example, a row for day 2 with "" and null gets the hours of the IDLevelAfloat 0 row
        /// for day 2, while a row with only one of the two empty keeps what it has. When no default
        /// row exists for its day, the row gets "" and "" and stays empty.
        /// </summary>
        private void setDefaultValue()
        {
            txtVisitorAdd.Text = "";
            LabNameVisitorAdd.Text = "";
            txtVisitorEdit.Text = "";
            LabNameVisitorEdit.Text = "";

            newAmin8GroupPanel1.Visible = false;
            lblSearch.Text = "";
            labNumberRow.Text = "\t";
            labCount.Text = "\t";

            // A day with no hours (not a saved schedule's) starts at the default times of its day.
            BListViewVisitorScheduling.Where(y => string.IsNullOrEmpty(y.StartTime) && string.IsNullOrEmpty(y.EndTime)).ToList()
                .ForEach(y => { string start, end; GetDefaultTime(y.DayOfWeek, out start, out end); y.StartTime = start; y.EndTime = end; });

            ev_search(null, null);
        }

        /// <summary>
        /// Clears the selection and then, only when the search panel's IDLevelAfloat field is shown
        /// and the add view has data, selects the stored least distance. A missing control name in
        /// the nested lookups yields null, and the call then throws.
        /// </summary>
        private void fetchMinDistance()
        {
            CmBoxMinDistance.Select("");
            if ((((sender_search)this.newAmin8GroupPanel1.Controls["pnlSearch"].Controls["pnlSearchData"]).Controls["IDLevelAfloat_sender_search"]).Visible)
            {
                if (viewVisitorAdd.vLevelAfloat != null)
                    CmBoxMinDistance.SelectedValue = viewVisitorAdd.vLevelAfloat.NOCDMinTimeBetweenVisitors;
            }
        }

        /// <summary>
        /// Same steps as fetchMinDistance, but for the presence interval combo, which gets
        /// NOCDVisitorPresenceInterval.
        /// </summary>
        private void fetchTimeInterval()
        {
            CmBoxTimeInterval.Select("");
            if ((((sender_search)this.newAmin8GroupPanel1.Controls["pnlSearch"].Controls["pnlSearchData"]).Controls["IDLevelAfloat_sender_search"]).Visible)
            {
                if (viewVisitorAdd.vLevelAfloat != null)
                    CmBoxTimeInterval.SelectedValue = viewVisitorAdd.vLevelAfloat.NOCDVisitorPresenceInterval;
            }
        }
        /// <summary>
        /// Detail rows are deleted before the header, and both calls go through the db that the
        /// caller created.
        /// </summary>
        private void Deleted(long IDLevelAfloat, DataBaseControlers.LinqDataBaseDataContext db)
        {
            objDBLevelAfloatSchedulingDetail.DeleteByIDLevelAfloat(IDLevelAfloat, db);
            objDBLevelAfloatScheduling.Delete(IDLevelAfloat, db);
        }
        /// <summary>
        /// Fills the grid from GetViewVisitorScheduling, with one end-of-grid row counting the rows
        /// under the NameVisitor column. When FillGrid returns false, the form closes and returns
        /// at once.
        /// </summary>
        private void fetch()
        {
            try
            {
                if (!amin8DataGridView1.FillGrid(
                    objDBLevelAfloatScheduling.GetViewVisitorScheduling(filterMethod(sender_search.Column, sender_search.Operand, sender_search.Operator), Elsanex.Variables.WorstDateTime).ToList(),
                        new List<DataBaseControlers.ArrayEndOfGrid>()
                        {
                             new DataBaseControlers.ArrayEndOfGrid() {Key =clsViewVisitorScheduling.NameVisitorColumnName , IsNumberRow=false,ValueType=Utilities.ValueType.CountRow},
                        },
                    GroupPanelText,
                    ColPro__LevelAfloat.txtPersianTitle, ref labNumberRow, ref labCount)) { Close(); return; }
            }
            catch (Exception ex) { objShowMessage.NotShow(ex); }

        }
        #region Filtering

        /// <summary>
        /// Returns null for any input, so fetch passes a null filter expression to
        /// GetViewVisitorScheduling.
        /// </summary>
        public Expression<Func<DataBaseControlers.clsViewVisitorScheduling, bool>> filterMethod(string propertyName, string filterString, Utilities.FilterOperand filterOperand)
        {
            return null;
        }
        #endregion

        /// <summary>
        /// Creates the column definitions. Each of the seven days becomes one
        /// Amin8DataGridViewDaysOfWeek column with a start time and an end time sub-column, and
        /// only the ID column's visibility is applied to the grid by name.
        /// </summary>
        private void SetGrid()
        {
            #region Create Object
            ColumnsProperties = new List<ClsColumnProperties>();

            #region ColPro__IDLevelAfloat
            // Hidden and read-only; its Name is the key that BtnDelete, btnEdit and SetVisitorEdit
            // use to read a row's schedule ID.
            DataGridViewColumn ColPro__ColumnIDLevelAfloat = new DataGridViewColumn();
            ColPro__ColumnIDLevelAfloat.Name = clsViewVisitorScheduling.IDLevelAfloatColumnName;
            ColPro__ColumnIDLevelAfloat.Width = Variables.Size_Column__20;
            ColPro__ColumnIDLevelAfloat.HeaderText = Utilities.Language.loc.Txt_ColumnName_IDLevelAfloat;
            ColPro__ColumnIDLevelAfloat.Visible = false;
            ColPro__ColumnIDLevelAfloat.ReadOnly = true;
            #endregion

            #region ColPro__NameVisitor
            DataGridViewColumn ColPro__ColumnNameVisitor = new DataGridViewColumn();
            ColPro__ColumnNameVisitor.Name = clsViewVisitorScheduling.NameVisitorColumnName;
            ColPro__ColumnNameVisitor.Width = Variables.Size_Column__65;
            ColPro__ColumnNameVisitor.HeaderText = Utilities.Language.loc.Txt_ColumnName_NameVisitor;
            ColPro__ColumnNameVisitor.Resizable = ResizeColumnLook;
            ColPro__ColumnNameVisitor.ReadOnly = true;
            #endregion

            #region ColPro__NameVisitorAdmin
            DataGridViewColumn ColPro__ColumnNameVisitorAdmin = new DataGridViewColumn();
            ColPro__ColumnNameVisitorAdmin.Name = clsViewVisitorScheduling.NameVisitorAdminColumnName;
            ColPro__ColumnNameVisitorAdmin.Width = Variables.Size_Column__65;
            ColPro__ColumnNameVisitorAdmin.HeaderText = Utilities.Language.loc.Txt_ColumnName_NameVisitorAdmin;
            ColPro__ColumnNameVisitorAdmin.Resizable = ResizeColumnLook;
            ColPro__ColumnNameVisitorAdmin.ReadOnly = true;
            #endregion

            #region ColPro__DoesActive
            DataGridViewColumn ColPro__ColumnDoesActive = new DataGridViewColumn();
            ColPro__ColumnDoesActive.Name = clsViewVisitorScheduling.DoesActiveColumnName;
            ColPro__ColumnDoesActive.Width = Variables.Size_Column__65;
            ColPro__ColumnDoesActive.HeaderText = Utilities.Language.loc.Txt_ColumnName_DescriptionActive;
            ColPro__ColumnDoesActive.Visible = true;
            ColPro__ColumnDoesActive.ReadOnly = true;
            #endregion

            #region ColPro__DayNoneVisit
            DataGridViewColumn ColPro__ColumnDayNoneVisit = new DataGridViewColumn();
            ColPro__ColumnDayNoneVisit.Name = clsViewVisitorScheduling.DayNoneVisitColumnName;
            ColPro__ColumnDayNoneVisit.Width = Variables.Size_Column__65;
            ColPro__ColumnDayNoneVisit.HeaderText = Utilities.Language.loc.Txt_ColumnName_DayNoneVisit;
            ColPro__ColumnDayNoneVisit.Visible = true;
            ColPro__ColumnDayNoneVisit.ReadOnly = true;
            #endregion

            #region ColPro__DaysOfWeek
            Amin8DataGridViewDaysOfWeek ColumnDaysOfWeek;
            ColPro__StartTime = new ClsColumnProperties();
            ColPro__EndTime = new ClsColumnProperties();
            List<ClsColumnProperties> LClsColumnProperties = new List<ClsColumnProperties>();
            // Width given to each day's start and end time sub-columns, in the same units as the
            // other column widths.
            const int STWValue = 100;
            // Seven passes, with Index 0 to 6, and each pass adds one day column. The switch sets
            // the column names of that day, for example Index 0 gives the Shanbe names and Index 6
            // gives the Ejome names.
            for (Byte Index = 0; Index < 7; Index++)
            {
                switch (Index)
                {
                    case 0: ColPro__StartTime.NameColumnStartTime = clsViewVisitorScheduling.StartTimeShanbeColumnName; ColPro__EndTime.NameColumnEndTime = clsViewVisitorScheduling.EndTimeShanbeColumnName; break;
                    case 1: ColPro__StartTime.NameColumnStartTime = clsViewVisitorScheduling.StartTimeYeshanbeColumnName; ColPro__EndTime.NameColumnEndTime = clsViewVisitorScheduling.EndTimeYeshanbeColumnName; break;
                    case 2: ColPro__StartTime.NameColumnStartTime = clsViewVisitorScheduling.StartTimeDoshanbeColumnName; ColPro__EndTime.NameColumnEndTime = clsViewVisitorScheduling.EndTimeDoshanbeColumnName; break;
                    case 3: ColPro__StartTime.NameColumnStartTime = clsViewVisitorScheduling.StartTimeSeshanbeColumnName; ColPro__EndTime.NameColumnEndTime = clsViewVisitorScheduling.EndTimeSeshanbeColumnName; break;
                    case 4: ColPro__StartTime.NameColumnStartTime = clsViewVisitorScheduling.StartTimeChaharshanbeColumnName; ColPro__EndTime.NameColumnEndTime = clsViewVisitorScheduling.EndTimeChaharshanbeColumnName; break;
                    case 5: ColPro__StartTime.NameColumnStartTime = clsViewVisitorScheduling.StartTimePanjshanbeColumnName; ColPro__EndTime.NameColumnEndTime = clsViewVisitorScheduling.EndTimePanjshanbeColumnName; break;
                    case 6: ColPro__StartTime.NameColumnStartTime = clsViewVisitorScheduling.StartTimeEjomeColumnName; ColPro__EndTime.NameColumnEndTime = clsViewVisitorScheduling.EndTimeEjomeColumnName; break;
                    default:
                        break;
                }


                ColumnDaysOfWeek = new Amin8DataGridViewDaysOfWeek();

                ColumnDaysOfWeek.txtEndTimeColumnHeaderText = Utilities.Language.loc.Txt_ColumnName_EndTime;
                ColumnDaysOfWeek.txtEndTime = ColPro__EndTime.NameColumnEndTime;
                ColumnDaysOfWeek.txtEndTime_Width = STWValue;

                ColumnDaysOfWeek.txtStartTimeColumnHeaderText = Utilities.Language.loc.Txt_ColumnName_StartTime;
                ColumnDaysOfWeek.txtStartTime = ColPro__StartTime.NameColumnStartTime;
                ColumnDaysOfWeek.txtStartTime_Width = STWValue;

                // the day's name (day 0 is Saturday; DayNames start on Sunday)
                ColumnDaysOfWeek.SubDayOfWeekHeaderText = PersianDate.DayNames[(Index + 6) % 7];

                ColumnDaysOfWeek.DaysOfWeekHeaderText = Variables.StringNullOrEmpty;

                // Columns are added in Index order, so the day columns appear in the same order as
                // the switch cases.
                amin8DataGridView1.Columns.Add(ColumnDaysOfWeek);
                // the day's hours show in its column, not in columns of their own
                amin8DataGridView1.SetGridColumnVisibility(ColPro__StartTime.NameColumnStartTime, false);
                amin8DataGridView1.SetGridColumnVisibility(ColPro__EndTime.NameColumnEndTime, false);
            }
            // Applies Visible = false to the ID column by name; the column stays in the grid for
            // the handlers to read.
            amin8DataGridView1.SetGridColumnVisibility(ColPro__ColumnIDLevelAfloat.Name, ColPro__ColumnIDLevelAfloat.Visible);
            #endregion
            #endregion
        }

        /// <summary>
        /// Moves the current cell to column 1 of the current row and does nothing when no row is
        /// current.
        /// </summary>
        private void DoSelectRow()
        {
            if (amin8DataGridView1.CurrentRow != null)
                amin8DataGridView1.CurrentCell = amin8DataGridView1.CurrentRow.Cells[1];
        }
        private void DoSelectAll()
        {
            amin8DataGridView1.SelectAll();
        }
        private void DoUnSelectAll()
        {
            amin8DataGridView1.ClearSelection();
        }
        /// <summary>
        /// Shows the task dialog with its standard command buttons. Any exception is written as one
        /// tab-separated line to objLogFile, which is flushed at once so the line is not lost if
        /// the form closes.
        /// </summary>
        private void DoExit()
        {
            #region try
            try
            {
                #region objTaskDialog
                objTaskDialog.subCommandButtons = objTaskDialog.getStandardCommandButtonsArray();
                objTaskDialog.show(null);
                #endregion
            }
            #endregion

            #region catch
            catch (Exception ex)
            {
                #region objLogFile
                objLogFile.WriteText(ex.Message + "\t" + ex.Data + "\t" + ex.InnerException + "\t" + ex.StackTrace + "\t" + ex.Source + "\t" + ex.TargetSite + "\r\n");
                objLogFile.Flush();
                #endregion
            }
            #endregion
        }
        private void DoEnter()
        {
            #region try
            try
            {
            }
            #endregion

            #region catch
            catch (Exception ex)
            {
                #region objLogFile
                objLogFile.WriteText(ex.Message + "\t" + ex.Data + "\t" + ex.InnerException + "\t" + ex.StackTrace + "\t" + ex.Source + "\t" + ex.TargetSite + "\r\n");
                objLogFile.Flush();
                #endregion
            }
            #endregion
        }
        private void DoExit(DialogResult DResult)
        {
            #region try
            try
            {
                if (DResult == DialogResult.Yes)
                {
                }
            }
            #endregion

            #region catch
            catch (Exception ex)
            {
                #region objLogFile
                objLogFile.WriteText(ex.Message + "\t" + ex.Data + "\t" + ex.InnerException + "\t" + ex.StackTrace + "\t" + ex.Source + "\t" + ex.TargetSite + "\r\n");
                objLogFile.Flush();
                #endregion
            }
            #endregion
        }
        private void DoHome()
        {
            #region try
            try
            {
            }
            #endregion

            #region catch
            catch (Exception ex)
            {
                #region objLogFile
                objLogFile.WriteText(ex.Message + "\t" + ex.Data + "\t" + ex.InnerException + "\t" + ex.StackTrace + "\t" + ex.Source + "\t" + ex.TargetSite + "\r\n");
                objLogFile.Flush();
                #endregion
            }
            #endregion
        }
        private void DoEnd()
        {
            #region try
            try
            {
            }
            #endregion

            #region catch
            catch (Exception ex)
            {
                #region objLogFile
                objLogFile.WriteText(ex.Message + "\t" + ex.Data + "\t" + ex.InnerException + "\t" + ex.StackTrace + "\t" + ex.Source + "\t" + ex.TargetSite + "\r\n");
                objLogFile.Flush();
                #endregion
            }
            #endregion
        }
        private void DoSort()
        {
            #region try
            try
            {
            }
            #endregion

            #region catch
            catch (Exception ex)
            {
                #region objLogFile
                objLogFile.WriteText(ex.Message + "\t" + ex.Data + "\t" + ex.InnerException + "\t" + ex.StackTrace + "\t" + ex.Source + "\t" + ex.TargetSite + "\r\n");
                objLogFile.Flush();
                #endregion
            }
            #endregion
        }
        private void DoSearch()
        {
            #region try
            try
            {
            }
            #endregion

            #region catch
            catch (Exception ex)
            {
                #region objLogFile
                objLogFile.WriteText(ex.Message + "\t" + ex.Data + "\t" + ex.InnerException + "\t" + ex.StackTrace + "\t" + ex.Source + "\t" + ex.TargetSite + "\r\n");
                objLogFile.Flush();
                #endregion
            }
            #endregion
        }
        /// <summary>
        /// Picks one of the two print paths from the flag.
        /// </summary>
        private void DoPrint(bool Preview)
        {
            #region Print
            if (Preview)
            {
                DoPrintWithPreview();
            }
            else
            {
                DoPrintWithOutPreview();
            }
            #endregion
        }
        private void DoPrintWithPreview()
        {
            try
            {
            }

            #region catch
            catch (Exception ex)
            {
                #region objLogFile
                objLogFile.WriteText(ex.Message + "\t" + ex.Data + "\t" + ex.InnerException + "\t" + ex.StackTrace + "\t" + ex.Source + "\t" + ex.TargetSite + "\r\n");
                objLogFile.Flush();
                #endregion
            }
            #endregion
        }
        private void DoPrintWithOutPreview()
        {
            #region try
            try
            {
            }
            #endregion

            #region catch
            catch (Exception ex)
            {
                #region objLogFile
                objLogFile.WriteText(ex.Message + "\t" + ex.Data + "\t" + ex.InnerException + "\t" + ex.StackTrace + "\t" + ex.Source + "\t" + ex.TargetSite + "\r\n");
                objLogFile.Flush();
                #endregion
            }
            #endregion
        }
        #endregion

        #region Visitor

        /// <summary>
        /// With a valid visitor, the list is reloaded with the selected row's days of ListViewVisitorScheduling and the three
        /// group boxes are enabled only when the selected row has a stored schedule. Otherwise the
        /// list falls back to seven default rows and the boxes are disabled.
        /// </summary>
        private void SetVisitorEdit(Utilities.ChekMode mode)
        {
            // The same SetVisitor check as the Save and Replace buttons; it is true only for an
            // active visitor.
            if (SetVisitor(mode, txtVisitorEdit, LabNameVisitorEdit, ref viewVisitorEdit))
            {
                // selected stays null when no row is current or the bound item is not a
                // clsViewVisitorScheduling, and the filter below then yields an empty list.
                var selected = amin8DataGridView1.CurrentRow == null ? null : amin8DataGridView1.CurrentRow.DataBoundItem as clsViewVisitorScheduling;
                // Keeps only the rows of the selected schedule. For example, with
                // selected.IDLevelAfloat 5, the rows with IDLevelAfloat 0 and 9 are dropped and
                // the rows with 5 remain.
                BListViewVisitorScheduling = new Amin8BindingList<clsViewVisitorScheduling>(ListViewVisitorScheduling.Where(r => selected != null && r.IDLevelAfloat == selected.IDLevelAfloat).ToList());

                // False when no row is current; otherwise the answer comes from the static lookup
                // for the row's ID and the current mode.
                bool IsExists = (amin8DataGridView1.CurrentRow != null) &&
                    (DataBaseControlers.clsDBLevelAfloatScheduling.ExistsLevelAfloatExceptOfZero(
                        (long)amin8DataGridView1.CurrentRow.Cells[clsViewVisitorScheduling.IDLevelAfloatColumnName].Value,
                        mode));

                groupBox3.Enabled = IsExists;
                groupBox4.Enabled = IsExists;
                groupBox5.Enabled = IsExists;
            }
            else
            {
                List<clsViewVisitorScheduling> LViewVisitorScheduling = new List<clsViewVisitorScheduling>();
                List<DayOfWeek> ListDayOfWeek = new List<DayOfWeek>() 
                {
                    DayOfWeek.Monday,
                    DayOfWeek.Tuesday,
                    DayOfWeek.Wednesday,
                    DayOfWeek.Thursday,
                    DayOfWeek.Friday,
                    DayOfWeek.Saturday,
                    DayOfWeek.Sunday
                };
                // DayOfWeek takes this counter, so the days run from 0 to 6. The DayOfWeek values
                // in ListDayOfWeek are not read; only their count of seven sets the loop length.
                byte Count = 0;
                for (int i = 0; i < ListDayOfWeek.Count; i++)
                {
                    clsViewVisitorScheduling Obj = new clsViewVisitorScheduling() { DayOfWeek = Count };
                    string start, end;
                    // Day i gets the default hours stored for day i, or two empty strings when
                    // ListViewVisitorScheduling has no IDLevelAfloat 0 row for that day.
                    GetDefaultTime(Obj.DayOfWeek, out start, out end);
                    Obj.StartTime = start;
                    Obj.EndTime = end;
                    LViewVisitorScheduling.Add(Obj);
                    Count++;
                }

                BListViewVisitorScheduling = new Amin8BindingList<clsViewVisitorScheduling>(LViewVisitorScheduling.ToList());

                groupBox3.Enabled = false;
                groupBox4.Enabled = false;
                groupBox5.Enabled = false;
            }
        }

        /// <summary>
        /// Both outcomes rebind the grid to the current BListViewVisitorScheduling. A successful
        /// lookup has already written the code and name into the add box and its label.
        /// </summary>
        private void SetVisitorAdd(Utilities.ChekMode mode)
        {
            switch (SetVisitor(mode, txtVisitorAdd, LabNameVisitorAdd, ref viewVisitorAdd))
            {
                case true: { amin8DataGridView1.FillGrid(BListViewVisitorScheduling); } break;
                case false:
                default: { amin8DataGridView1.FillGrid(BListViewVisitorScheduling); } break;
            }
        }

        /// <summary>
        /// Only Enter mode with text that IntTryParse accepts runs a lookup, using Get(code,
        /// IDParentBranch). Otherwise the earlier view is kept, so after an earlier find of code
        /// 12, typing "abc" and leaving returns true again and the box is rewritten to "12". The
        /// method returns true only for a view whose vLevelAfloat exists and is active.
        /// </summary>
        private bool SetVisitor(Utilities.ChekMode mode, Amin8TextBox txtVisitor, UCLabel LabNameVisitor, ref DataBaseControlers.ViewLevelAfloat viewVisitor)
        {
            if (mode == Utilities.ChekMode.Enter)
                if (Variables.IntTryParse(txtVisitor.Text))
                    viewVisitor = objDBLevelAfloatScheduling.Get(Convert.ToInt64(txtVisitor.Text), CurrentUsers.IDParentBranch);

            if (viewVisitor != null && viewVisitor.vLevelAfloat != null && viewVisitor.vLevelAfloat.DoesActive)
            {
                setTxtValue(txtVisitor, LabNameVisitor, viewVisitor);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Rewrites the box with the visitor's IDLevel, so a code typed as "0012" shows as "12"
        /// when the visitor found has IDLevel 12.
        /// </summary>
        private void setTxtValue(Amin8TextBox txtVisitor, UCLabel LabNameVisitor, DataBaseControlers.ViewLevelAfloat viewVisitor)
        {
            txtVisitor.Text = viewVisitor.vLevelAfloat.IDLevel.ToString();
            LabNameVisitor.Text = viewVisitor.vLevelAfloat.NameVisitor;
        }

        #endregion

        /// <summary>
        /// The getter unboxes, so SelectedValue must be a boxed byte; with no selection (null) or a
        /// value of another type it throws. BtnSave reads the same combo with Convert.ToByte
        /// instead.
        /// </summary>
        public byte TimeInterval
        {
            set
            {
                CmBoxTimeInterval.SelectedValue = value;
            }
            get
            {
                return (byte)CmBoxTimeInterval.SelectedValue;
            }
        }

        /// <summary>
        /// The getter unboxes to int and throws when nothing is selected or the value is not a
        /// boxed int.
        /// </summary>
        public int MinDistance
        {
            set
            {
                CmBoxMinDistance.SelectedValue = value;
            }
            get
            {
                return (int)CmBoxMinDistance.SelectedValue;
            }
        }

        /// <summary>
        /// Takes the first row of ListViewVisitorScheduling with IDLevelAfloat 0 and the given day.
        /// For example, day 3 with such a row whose hours are "08:00" and "16:00" returns those two
        /// strings, while a day with no such row returns "" and "".
        /// </summary>
        private void GetDefaultTime(byte DayOfWeek, out string StartTime, out string EndTime)
        {
            var v = ListViewVisitorScheduling.Where(
                     x => x.IDLevelAfloat == 0 && x.DayOfWeek == DayOfWeek).FirstOrDefault();

            if (v != null)
            {
                StartTime = v.StartTime;
                EndTime = v.EndTime;
            }
            else
            {
                StartTime = "";
                EndTime = "";
            }
        }
    }
}
