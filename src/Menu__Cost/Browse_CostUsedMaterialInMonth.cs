/*
 * Shows material use and cost rows from CostUsedMaterialInMonth_View for one workstation over an
 * inclusive date range, optionally narrowed to a set of goods codes. The constructor stores the
 * caller's filters and then builds the grid columns, loads the rows and hooks the Escape key, in
 * that order, so the grid is bound to bindingSource1 before any data is placed in it. Fetch runs
 * the query into an Amin8BindingList, makes it bindingSource1's data source and writes a filter
 * summary into lblSearch. The Do methods pass navigation, sorting, search and printing to the
 * grid. Methods with a try block report and log any exception instead of letting it escape.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Utilities;
using DataBaseControlers;
using DataBaseControlers.Class.F_Cost;
using clsDataBase;
using System.Linq.Expressions;
using DevComponents.DotNetBar;
using UserControls;

namespace Elsanex.Menu__Cost
{
    public partial class Browse_CostUsedMaterialInMonth : Amin8Form
    {
        #region Controls
        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel gpMain;
        private NewAmin8DataGridView newAmin8DataGridView1;
        /// <summary>
        /// Shared link between grid and data: SetGrid attaches it to the grid and Fetch replaces
        /// its DataSource, so both must go through this same field.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSource1;
        /// <summary>
        /// Public, so other code can read the summary; each successful Fetch replaces its text.
        /// </summary>
        public UserControls.UCLabel lblSearch;
        /// <summary>
        /// Every column descriptor and the grid setup are tied to this bar, and DefineKey clicks
        /// its button at index 1 on Escape.
        /// </summary>
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        #endregion

        #region Variable decleration
        /// <summary>
        /// Goods codes to keep; an empty list means Fetch applies no goods filter. The constructor
        /// replaces this list with the caller's list, so a null argument makes Fetch throw on
        /// Count, and its catch reports that.
        /// </summary>
        List<decimal> CodeCalaList = new List<decimal>();
        /// <summary>
        /// Lower bound, compared as a string against each row's Tarikh, so it must use the same
        /// date format as the view for string order to match calendar order.
        /// </summary>
        string AzTarikh = null;
        /// <summary>
        /// Upper bound, compared the same way and included in the range.
        /// </summary>
        string TaTarikh = null;
        /// <summary>
        /// Rows must match this workstation exactly, and no value turns the filter off, so 0
        /// returns only rows whose WorkStationId is 0.
        /// </summary>
        long WorkStationID = 0;
        /// <summary>
        /// Used only to build the lblSearch text, never for filtering.
        /// </summary>
        string WorkStationName = null; 
        /// <summary>
        /// Rebuilt from a fresh query on every Fetch and handed to bindingSource1.
        /// </summary>
        Amin8BindingList<clsViewCostUsedMaterialInMonth> lstbndCostUsedMaterialInMonth;
        clsViewCostUsedMaterialInMonth VAnalyzeEstimatedKalaMasrafi;
        #endregion

        #region Constructor
        /// <summary>
        /// Stores the session, settings and filters before SetSettings applies the settings. The
        /// grid is then built, filled and keyed here in the constructor, so the data is in place
        /// before the form is first shown.
        /// </summary>
        public Browse_CostUsedMaterialInMonth(user CurrentUsers, EnSetrr ESetrr,string azTarikh,string taTarikh, long workStationID , string workStationName, List<decimal> codeCalaList)
        {
            InitializeComponent();
            this.Text = "مشاهده قیمت مصرفی مواد";

            this.Setrr = ESetrr;
            this.CurrentUser = CurrentUsers;
            this.CodeCalaList = codeCalaList;

            AzTarikh = azTarikh;
            TaTarikh = taTarikh;

            WorkStationID = workStationID;
            WorkStationName = workStationName;

            this.SetSettings(this.Setrr);

            // SetGrid must run before Fetch: it passes bindingSource1 by ref to the grid setup,
            // which may assign a new instance, and Fetch has to fill whichever instance the grid
            // ends up bound to.
            this.SetGrid();
            this.Fetch();
            // DefineKey runs once here; each further call would add another KeyDown handler, and
            // one Escape press would then click the button again for each handler.
            this.DefineKey();
        }
        #endregion 

        #region Function
        /// <summary>
        /// Describes every grid column as a ClsColumnProperties bound by ColDataPropertyName to a
        /// property of the view rows, all read-only. It then rebuilds the grid from that list and
        /// adds the header, the record-count footer and the edit commands.
        /// </summary>
        private void SetGrid()
        {
            try
            {
                List<ClsColumnProperties> _ListColumn = new List<ClsColumnProperties>();

                // Row ID column: hidden and with its header disabled, but still flagged with
                // ColumnCriteria, unlike the visible columns, which leave it unset.
                ClsColumnProperties colCostUsedMaterialInMonthID = new ClsColumnProperties();
                colCostUsedMaterialInMonthID.SetControl(amin8BubbleBar1);
                colCostUsedMaterialInMonthID.ColDataPropertyName = "CostUsedMaterialInMonthID";
                colCostUsedMaterialInMonthID.ColHeaderText = "ردیف";
                colCostUsedMaterialInMonthID.ColWidth = 50;
                colCostUsedMaterialInMonthID.ColReadOnly = true;
                colCostUsedMaterialInMonthID.ColumnVisible = false;
                colCostUsedMaterialInMonthID.ColumnCriteria = true;
                colCostUsedMaterialInMonthID.ColHeaderEnable = false;
                _ListColumn.Add(colCostUsedMaterialInMonthID);

                ClsColumnProperties colTarikh = new ClsColumnProperties();
                colTarikh.SetControl(amin8BubbleBar1);
                colTarikh.ColDataPropertyName = "Tarikh";
                colTarikh.ColHeaderText = "تاریخ";
                colTarikh.ColWidth = 100;
                colTarikh.ColReadOnly = true;
                _ListColumn.Add(colTarikh);

                ClsColumnProperties ColWorkStationName = new ClsColumnProperties();
                ColWorkStationName.SetControl(amin8BubbleBar1);
                ColWorkStationName.ColDataPropertyName = "WorkStationName";
                ColWorkStationName.ColHeaderText = "ایستگاه کاری";
                ColWorkStationName.ColWidth = 130;
                ColWorkStationName.ColReadOnly = true;
                _ListColumn.Add(ColWorkStationName);

                ClsColumnProperties colSatr = new ClsColumnProperties();
                colSatr.SetControl(amin8BubbleBar1);
                colSatr.ColDataPropertyName = "Satr";
                colSatr.ColHeaderText = "ردیف در فاکتور";
                colSatr.ColWidth = 50;
                colSatr.ColReadOnly = true;
                _ListColumn.Add(colSatr);

                ClsColumnProperties colFactorNumber = new ClsColumnProperties();
                colFactorNumber.SetControl(amin8BubbleBar1);
                colFactorNumber.ColDataPropertyName = "FactorNumber";
                colFactorNumber.ColHeaderText = "شماره فاکتور";
                colFactorNumber.ColWidth = 80;
                colFactorNumber.ColReadOnly = true;
                _ListColumn.Add(colFactorNumber);

                // PlanTypeID and, further down, CostActionTypeId get a bare "#" header and sit
                // just before their matching name columns.
                ClsColumnProperties colPlanTypeID = new ClsColumnProperties();
                colPlanTypeID.SetControl(amin8BubbleBar1);
                colPlanTypeID.ColDataPropertyName = "PlanTypeID";
                colPlanTypeID.ColHeaderText = "#";
                colPlanTypeID.ColWidth = 50;
                colPlanTypeID.ColReadOnly = true;
                _ListColumn.Add(colPlanTypeID);

                ClsColumnProperties colPlanTypeName = new ClsColumnProperties();
                colPlanTypeName.SetControl(amin8BubbleBar1);
                colPlanTypeName.ColDataPropertyName = "PlanTypeName";
                colPlanTypeName.ColHeaderText = "نوع پلن";
                colPlanTypeName.ColWidth = 100;
                colPlanTypeName.ColReadOnly = true;
                _ListColumn.Add(colPlanTypeName);

                ClsColumnProperties colCostActionTypeId = new ClsColumnProperties();
                colCostActionTypeId.SetControl(amin8BubbleBar1);
                colCostActionTypeId.ColDataPropertyName = "CostActionTypeId";
                colCostActionTypeId.ColHeaderText = "#";
                colCostActionTypeId.ColWidth = 50;
                colCostActionTypeId.ColReadOnly = true;
                _ListColumn.Add(colCostActionTypeId);

                ClsColumnProperties colCostActionTypeName = new ClsColumnProperties();
                colCostActionTypeName.SetControl(amin8BubbleBar1);
                colCostActionTypeName.ColDataPropertyName = "CostActionTypeName";
                colCostActionTypeName.ColHeaderText = "نوع اکشن";
                colCostActionTypeName.ColWidth = 130;
                colCostActionTypeName.ColReadOnly = true;
                _ListColumn.Add(colCostActionTypeName);

                ClsColumnProperties colKalaCode = new ClsColumnProperties();
                colKalaCode.SetControl(amin8BubbleBar1);
                colKalaCode.ColDataPropertyName = "KalaCode";
                colKalaCode.ColHeaderText = "کد کالا";
                colKalaCode.ColWidth = 70;
                colKalaCode.ColReadOnly = true;
                _ListColumn.Add(colKalaCode);

                ClsColumnProperties colKalaName = new ClsColumnProperties();
                colKalaName.SetControl(amin8BubbleBar1);
                colKalaName.ColDataPropertyName = "KalaName";
                colKalaName.ColHeaderText = "نام کالا";
                colKalaName.ColWidth = 180;
                colKalaName.ColReadOnly = true;
                _ListColumn.Add(colKalaName);

                ClsColumnProperties colCostPersonalCode = new ClsColumnProperties();
                colCostPersonalCode.SetControl(amin8BubbleBar1);
                colCostPersonalCode.ColDataPropertyName = "CostPersonalCode";
                colCostPersonalCode.ColHeaderText = "کد کارمندی";
                colCostPersonalCode.ColWidth = 80;
                colCostPersonalCode.ColReadOnly = true;
                _ListColumn.Add(colCostPersonalCode);

                ClsColumnProperties colCostPersonalName = new ClsColumnProperties();
                colCostPersonalName.SetControl(amin8BubbleBar1);
                colCostPersonalName.ColDataPropertyName = "CostPersonalName";
                colCostPersonalName.ColHeaderText = "نام پرسنل";
                colCostPersonalName.ColWidth = 100;
                colCostPersonalName.ColReadOnly = true;
                _ListColumn.Add(colCostPersonalName);

                // From here the headers contain "\n", so each splits across two lines: a label
                // over a unit.
                ClsColumnProperties colDefaultUseInPieces = new ClsColumnProperties();
                colDefaultUseInPieces.SetControl(amin8BubbleBar1);
                colDefaultUseInPieces.ColDataPropertyName = "DefaultUseInPieces";
                colDefaultUseInPieces.ColHeaderText = "مصرف تعریف شده \n عدد";
                colDefaultUseInPieces.ColWidth = 75;
                colDefaultUseInPieces.ColReadOnly = true;
                _ListColumn.Add(colDefaultUseInPieces);

                ClsColumnProperties colMasrafEstemalPieces = new ClsColumnProperties();
                colMasrafEstemalPieces.SetControl(amin8BubbleBar1);
                colMasrafEstemalPieces.ColDataPropertyName = "MasrafEstemalPieces";
                colMasrafEstemalPieces.ColHeaderText = "مصرف تئوری \n عدد";
                colMasrafEstemalPieces.ColWidth = 75;
                colMasrafEstemalPieces.ColReadOnly = true;
                _ListColumn.Add(colMasrafEstemalPieces);

                ClsColumnProperties colMasrafWastagePieces = new ClsColumnProperties();
                colMasrafWastagePieces.SetControl(amin8BubbleBar1);
                colMasrafWastagePieces.ColDataPropertyName = "MasrafWastagePieces";
                colMasrafWastagePieces.ColHeaderText = "مصرف پلن ضایعاتی \n عدد";
                colMasrafWastagePieces.ColWidth = 75;
                colMasrafWastagePieces.ColReadOnly = true;
                _ListColumn.Add(colMasrafWastagePieces);

                ClsColumnProperties colEstemalWastagePieces = new ClsColumnProperties();
                colEstemalWastagePieces.SetControl(amin8BubbleBar1);
                colEstemalWastagePieces.ColDataPropertyName = "EstemalWastagePieces";
                colEstemalWastagePieces.ColHeaderText = "مصرف تئوری + ضایعات \n عدد";
                colEstemalWastagePieces.ColWidth = 75;
                colEstemalWastagePieces.ColReadOnly = true;
                _ListColumn.Add(colEstemalWastagePieces);

                ClsColumnProperties colRealUsePieces = new ClsColumnProperties();
                colRealUsePieces.SetControl(amin8BubbleBar1);
                colRealUsePieces.ColDataPropertyName = "RealUsePieces";
                colRealUsePieces.ColHeaderText = "مصرف واقعی \n عدد";
                colRealUsePieces.ColWidth = 75;
                colRealUsePieces.ColReadOnly = true;
                _ListColumn.Add(colRealUsePieces);

                ClsColumnProperties colCostPerPieces = new ClsColumnProperties();
                colCostPerPieces.SetControl(amin8BubbleBar1);
                colCostPerPieces.ColDataPropertyName = "CostPerPieces";
                colCostPerPieces.ColHeaderText = "قیمت \n 1 عدد";
                colCostPerPieces.ColWidth = 70;
                colCostPerPieces.ColReadOnly = true;
                _ListColumn.Add(colCostPerPieces);

                ClsColumnProperties colMasrafEstemal = new ClsColumnProperties();
                colMasrafEstemal.SetControl(amin8BubbleBar1);
                colMasrafEstemal.ColDataPropertyName = "MasrafEstemal";
                colMasrafEstemal.ColHeaderText = "مصرف واقعی(قیمت نامناسب) \n ارقام به تومان";
                colMasrafEstemal.ColWidth = 75;
                colMasrafEstemal.ColReadOnly = true;
                _ListColumn.Add(colMasrafEstemal);

                ClsColumnProperties colMasrafEstemalWastage = new ClsColumnProperties();
                colMasrafEstemalWastage.SetControl(amin8BubbleBar1);
                colMasrafEstemalWastage.ColDataPropertyName = "MasrafEstemalWastage";
                colMasrafEstemalWastage.ColHeaderText = "مصرف تئوری + ضایعات \n ارقام به تومان";
                colMasrafEstemalWastage.ColWidth = 75;
                colMasrafEstemalWastage.ColReadOnly = true;
                _ListColumn.Add(colMasrafEstemalWastage);

                ClsColumnProperties colTafavot = new ClsColumnProperties();
                colTafavot.SetControl(amin8BubbleBar1);
                colTafavot.ColDataPropertyName = "Tafavot";
                colTafavot.ColHeaderText = "مصرف واقعی - تئوری + ضایعات \n ارقام به تومان";
                colTafavot.ColWidth = 75;
                colTafavot.ColReadOnly = true;
                _ListColumn.Add(colTafavot);

                // With AutoGenerateColumns off, only the columns built from _ListColumn appear,
                // not one per public property of the row type.
                this.newAmin8DataGridView1.AutoGenerateColumns = false;
                // Unbinding before Columns.Clear lets a repeated call start from an empty grid
                // instead of stacking a second set of columns.
                this.newAmin8DataGridView1.DataSource = null;
                this.newAmin8DataGridView1.Columns.Clear();
                // Creates the grid's columns from _ListColumn and links the bubble bar.
                // bindingSource1 is passed by ref, so the next line reads it back from the field
                // after the call.
                this.newAmin8DataGridView1.SetPropertyGridView(this.ESetrr, _ListColumn, this.amin8BubbleBar1, ref this.bindingSource1);
                this.newAmin8DataGridView1.DataSource = this.bindingSource1;
                this.newAmin8DataGridView1.AddHeader("قیمت مصرفی مواد");
                this.newAmin8DataGridView1.AddFooterRecordCount();
                this.newAmin8DataGridView1.AddFooterEditCommand();
                this.newAmin8DataGridView1.AddColumnEditCommand(amin8BubbleBar1);
                this.newAmin8DataGridView1.DoHideGrid(30);
                this.newAmin8DataGridView1.DoShowGrid();
            }
            catch (Exception exp)
            {
                // Every catch in this form follows one pattern: a message box titled with the
                // declaring type's full name and the method name, then a log entry under
                // CurrentUser.UserName.
                string methodName = System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName + " " + System.Reflection.MethodBase.GetCurrentMethod().Name + "->";
                MessageBox.Show(exp.Message, methodName);

                LogException.WriteLog(exp, methodName, CurrentUser.UserName);
            }
        }
        /// <summary>
        /// Selects view rows whose Tarikh lies between AzTarikh and TaTarikh, both ends included,
        /// and whose WorkStationId equals WorkStationID. A goods-code filter is added only when
        /// CodeCalaList has entries. Example: codes {101, 205} keep only those two goods, while an
        /// empty list keeps every goods code in the range.
        /// </summary>
        private void Fetch()
        {
            try
            {
                // An empty list would match nothing through Contains, so the goods filter is left
                // out entirely and all goods in the range are shown.
                if (CodeCalaList.Count > 0)
                {

                    // ToList runs the query here. CompareTo >= 0 and <= 0 make the range
                    // inclusive, so a Tarikh equal to either bound is kept.
                    var lstCostUsedMaterialInMonth =
                         (from v in DataBaseControlers.faceSylerioDataContext.CostUsedMaterialInMonth_View
                          where CodeCalaList.Contains(v.KalaCode) &&
                          v.Tarikh.CompareTo(this.AzTarikh) >= 0 &&
                          v.Tarikh.CompareTo(this.TaTarikh) <= 0 &&
                          v.WorkStationId == this.WorkStationID
                          select v).ToList().ToQueryableListForGrid();
                    this.lstbndCostUsedMaterialInMonth = new Amin8BindingList<clsViewCostUsedMaterialInMonth>(lstCostUsedMaterialInMonth);
                }
                else
                {
                    var lstCostUsedMaterialInMonth =
                         (from v in DataBaseControlers.faceSylerioDataContext.CostUsedMaterialInMonth_View
                          where 
                          v.Tarikh.CompareTo(this.AzTarikh) >= 0 &&
                          v.Tarikh.CompareTo(this.TaTarikh) <= 0 &&
                          v.WorkStationId == this.WorkStationID
                          select v).ToList().ToQueryableListForGrid();
                    this.lstbndCostUsedMaterialInMonth = new Amin8BindingList<clsViewCostUsedMaterialInMonth>(lstCostUsedMaterialInMonth);
                }
                
                // Replacing DataSource pushes the new rows to the grid through the binding that
                // SetGrid set up.
                this.bindingSource1.DataSource = this.lstbndCostUsedMaterialInMonth;
                
                // The label shows the workstation name followed by both bounds; a null name or
                // bound adds nothing in string concatenation.
                this.lblSearch.Text = this.WorkStationName+" "+"از تاریخ "+this.AzTarikh + " " + "تا تاریخ " + this.TaTarikh;
            }
            catch (Exception exp)
            {
                string methodName = System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName + " " + System.Reflection.MethodBase.GetCurrentMethod().Name + "->";
                MessageBox.Show(exp.Message, methodName);

                LogException.WriteLog(exp, methodName, CurrentUser.UserName);
            }
        }
        /// <summary>
        /// Maps Escape on the grid to a click on the bubble bar's button at index 1. Other keys
        /// fall through the switch, and Handled is never set, so the grid's own key handling still
        /// runs.
        /// </summary>
        private void DefineKey()
        {
            try
            {
                #region Add Key
                this.newAmin8DataGridView1.KeyDown += new KeyEventHandler(((sender1, e1) =>
                {

                    switch (e1.KeyData)
                    {

                        case Keys.Escape:
                            {

                                // This runs inside the KeyDown event, not inside DefineKey's try,
                                // so an exception here, such as a bar with fewer than two buttons,
                                // is not caught by that block.
                                this.amin8BubbleBar1.PerformClickItem(amin8BubbleBar1.ListButton[1]);
                                break;
                            }

                    }

                }));

                #endregion
            }
            catch (Exception exp)
            {
                string methodName = System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName + " " + System.Reflection.MethodBase.GetCurrentMethod().Name + "->";
                MessageBox.Show(exp.Message, methodName);

                LogException.WriteLog(exp, methodName, CurrentUser.UserName);
            }
        }

        #endregion

        #region Event Handling
        #region Do Events
        private void DoExit()
        {
            this.Close();
        }
        /// <summary>
        /// Home, End and sorting are handed straight to the grid, and these methods have no error
        /// handling of their own.
        /// </summary>
        private void DoHome()
        {
            this.newAmin8DataGridView1.DoHome();
        }
        private void DoEnd()
        {
            this.newAmin8DataGridView1.DoEnd();
        }
        private void DoSort()
        {
            this.newAmin8DataGridView1.DoSort();
        }
        /// <summary>
        /// The volume-license setting only chooses between two grid search routines, and both
        /// receive the same filterMethod delegate.
        /// </summary>
        private void DoSearch()
        {
            try
            {
                if (DataBaseControlers.AppSetting.UseVolumeLicense)
                {

                    this.newAmin8DataGridView1.nDoSearch_VL(filterMethod);
                }
                else
                {
                    this.newAmin8DataGridView1.nDoSearch(filterMethod);
                }
            }
            catch (Exception exp)
            {
                string methodName = System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName + " " + System.Reflection.MethodBase.GetCurrentMethod().Name + "->";
                MessageBox.Show(exp.Message, methodName);

                LogException.WriteLog(exp, methodName, CurrentUser.UserName);
            }
        }
        /// <summary>
        /// Prints the rows in bindingSource1 under a fixed title with two header lines:
        /// AppSetting.CompanyName and the current time passed through
        /// DateTimeTools.Miladi2ShamsiSlash. Preview is passed straight to the grid's DoPrint;
        /// DoPrintPreviesF2 sets it to true and DoPrintF2 to false.
        /// </summary>
        private void DoPrint(bool Preview)
        {
            try
            {
                List<AmnReport.ReportHeader> lstReportHeader = new List<AmnReport.ReportHeader>();

                lstReportHeader.Add(new AmnReport.ReportHeader("طرف قرارداد:", AppSetting.CompanyName, 85, 30));
                lstReportHeader.Add(new AmnReport.ReportHeader("تاریخ چاپ:", DateTimeTools.Miladi2ShamsiSlash(DateTime.Now), 85, 30));

                this.newAmin8DataGridView1.DoPrint(this.bindingSource1, 90, 90, 80, 80, Preview, "قیمت مصرفی مواد", lstReportHeader);

            }
            catch (Exception exp)
            {
                string methodName = System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName + " " + System.Reflection.MethodBase.GetCurrentMethod().Name + "->";
                MessageBox.Show(exp.Message, methodName);

                LogException.WriteLog(exp, methodName, CurrentUser.UserName);
            }
        }
        /// <summary>
        /// With no rows, it shows an InformationMessage built from Setrr.InfMsgPrintF2. Cancel
        /// stops there, and any other result still prints, so an empty report can be produced. With
        /// rows, it goes straight to DoPrint(true).
        /// </summary>
        private void DoPrintPreviesF2()
        {
            try
            {
                if (this.bindingSource1.Count == 0)
                {

                    InformationMessage form = new InformationMessage(this.Setrr.InfMsgPrintF2);

                    if (form.ShowDialog() == DialogResult.Cancel)
                    {

                        return;
                    }

                }

                DoPrint(true);
            }
            catch (Exception exp)
            {
                string methodName = System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName + " " + System.Reflection.MethodBase.GetCurrentMethod().Name + "->";
                MessageBox.Show(exp.Message, methodName);

                LogException.WriteLog(exp, methodName, CurrentUser.UserName);
            }

        }
        /// <summary>
        /// Same empty-grid check as DoPrintPreviesF2; the only difference is that it passes false
        /// to DoPrint.
        /// </summary>
        private void DoPrintF2()
        {
            try
            {
                if (this.bindingSource1.Count == 0)
                {

                    InformationMessage form = new InformationMessage(this.Setrr.InfMsgPrintF2);

                    if (form.ShowDialog() == DialogResult.Cancel)
                    {

                        return;
                    }

                }

                DoPrint(false);
            }
            catch (Exception exp)
            {
                string methodName = System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName + " " + System.Reflection.MethodBase.GetCurrentMethod().Name + "->";
                MessageBox.Show(exp.Message, methodName);

                LogException.WriteLog(exp, methodName, CurrentUser.UserName);
            }

        }

        #endregion

        #endregion
    }
}
