/*
 * Lists change-piece cost rows from CostChangePiece_View for one workstation, keeping only rows
 * whose TedadKalaa is null. The rows can be narrowed to one change piece, cost domain or product
 * group, where 0 means no filter. The constructor only stores these values; the load handler
 * builds the grid, registers the search filter and keys, and then fetches. Bubble bar clicks are
 * dispatched by item name to the Do methods. Adding or editing opens Frm_Cost_ChangePiece through
 * ChangePieceForm and reloads the list whenever the dialog is not cancelled, and
 * SelectedViewCostChangePiece turns the grid's selected row indexes into rows of the bound list.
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
using System.Data;
using DevComponents.DotNetBar;
using UserControls;
namespace Elsanex.Menu__Cost.ReportCost
{
    public partial class Browse_ReportCostChangePiece : Amin8Form
    {

        #region Variable Declaration
        /// <summary>
        /// Column descriptors kept as fields; SetGrid creates fresh instances on every call.
        /// </summary>
        ClsColumnProperties ColDefaultDomain;
        ClsColumnProperties ColID;
        ClsColumnProperties ColAzTarikh;
        ClsColumnProperties ColTaTarikh;
        ClsColumnProperties ColDomainName;
        ClsColumnProperties ColWorkStationName;
        ClsColumnProperties ColcalaName;
        ClsColumnProperties ColDefaultUse;
        ClsColumnProperties ColRealUse;
        ClsColumnProperties ColDifference;

        /// <summary>
        /// Receives filterMethod in DefineKey, and fetch calls its SetCountRecords after each
        /// rebind.
        /// </summary>
        clsDataBase.Selects objSelects = new clsDataBase.Selects();
        /// <summary>
        /// Built from ListViewCostChangePiece on each fetch and null until the first one, which
        /// DoDelete and the selection property depend on.
        /// </summary>
        Amin8BindingList<clsViewCostChangePiece> lstbndCostDomain;
        /// <summary>
        /// Rows left after the last fetch's filters; ChangePieceForm reads its first row for
        /// defaults, so it must be loaded before add or edit.
        /// </summary>
        List<clsViewCostChangePiece> ListViewCostChangePiece;

        /// <summary>
        /// Built anew on each read. Every index from GetSelectedRowIndex is used directly as a
        /// position in lstbndCostDomain, so grid row positions must match list positions. Any
        /// exception, such as a null list before the first fetch or an out-of-range index, is
        /// logged and gives an empty list, which callers treat as no selection.
        /// </summary>
        public List<clsViewCostChangePiece> SelectedViewCostChangePiece
        {
            get
            {
                try
                {
                    List<clsViewCostChangePiece> l = new List<clsViewCostChangePiece>();
                    int[] d = this.dgvCostDomain.GetSelectedRowIndex();

                    for (int i = 0; i < d.Length; i++)
                    {
                        l.Add(this.lstbndCostDomain[d[i]]);
                    }
                    return l;
                }
                catch (Exception exp)
                {
                    string methodName = System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName + " " + System.Reflection.MethodBase.GetCurrentMethod().Name + "->";
                    LogException.WriteLog(exp, methodName, CurrentUser.UserName);
                    return new List<clsViewCostChangePiece>();
                }
            }
        }
        /// <summary>
        /// Optional filters from the constructor: 0 in ChangePieceID, CostDomainID or
        /// CodeGorouhKala skips that filter, while workStationID is always applied. The two name
        /// fields only feed the lab_search text.
        /// </summary>
        long ChangePieceID;
        long workStationID;
        int CostDomainID;
        string CostDomainName;
        int CodeGorouhKala;
        string NameGorouhKala;
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components;
        private UserControls.NewUCGroupPanel gpAll;
        private NewAmin8DataGridView dgvCostDomain;
        private System.Windows.Forms.BindingSource bndCostDomain;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private UserControls.UCLabel lab_search;
        #endregion

        #region Constructor

        /// <summary>
        /// Only stores the arguments and applies the settings; the grid and data are set up in
        /// frmCostDomain_Load.
        /// </summary>
        public Browse_ReportCostChangePiece(long pID, long pWorkStationID, int CostDomainID, string CostDomainName, int CodeGorouhKala, string NameGorouhKala, EnSetrr pESetrr, user pCurrentUsers)
        {

            InitializeComponent();
            this.Setrr = pESetrr;
            this.CurrentUser = pCurrentUsers;
            this.ChangePieceID = pID;
            this.workStationID = pWorkStationID;
            this.CostDomainID = CostDomainID;
            this.CostDomainName = CostDomainName;
            this.CodeGorouhKala = CodeGorouhKala;
            this.NameGorouhKala = NameGorouhKala;
            this.SetSettings(Setrr);
        }

        #endregion 

        #region Event Handling
        /// <summary>
        /// Order matters: SetGrid binds bndCostDomain to the grid, DefineKey registers filterMethod
        /// with objSelects, and fetch then fills the binding. fetch gets false because the grid has
        /// just been built.
        /// </summary>
        private void frmCostDomain_Load(object sender, EventArgs e)
        {
            this.SetGrid();

            this.DefineKey();

            this.fetch(false);
        }

        /// <summary>
        /// Dispatches by the clicked item's Name; names not listed here do nothing.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {

            switch (e.Item.Name)
            {
                case "colbtnAdd":
                    {
                        DoAdd();
                        break;
                    }
                case "colbtnEdit":
                    {
                        DoEdit();
                        break;
                    }
                case "btnPrintPreview":
                    {
                        DoPrintWithPreview();
                        break;
                    }
                case "btnPrint":
                    {
                        DoPrintWithOutPreview();
                        break;
                    }
                case "btnFind":
                    {
                        DoSearch();
                        break;
                    }
                case "colbtnSort":
                    {
                        DoSort();
                        break;
                    }
                case "btnHome":
                    {
                        DoHome();
                        break;
                    }
                case "btnEnd":
                    {
                        DoEnd();
                        break;
                    }
                case "btnExit":
                    {
                        DoExit();
                        break;
                    }
                case "colbtnSelect":
                    {
                        DoEnter();
                        break;
                    }




            }
        }
        #endregion 

        #region Function

        /// <summary>
        /// Only Description can be searched: FilterContaining gives a Contains predicate, any other
        /// operand gives StartsWith, and any other property name returns null. Example:
        /// ("Description", "ab", FilterContaining) keeps rows whose Description contains "ab"
        /// anywhere.
        /// </summary>
        public Expression<Func<clsViewCostChangePiece, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {


            switch (propertyName)
            {

                case "Description":

                    return filterOperand == FilterOperand.FilterContaining ?

                      P => P.Description.Contains(filterString) :
                       P => P.Description.StartsWith(filterString);
            }

            return null;

        }
        private void DefineKey()
        {

            #region Add Key

            // Registered before the first fetch, since the load handler calls DefineKey ahead of
            // fetch.
            objSelects.SetFilter(new clsDataBase.Selects.FilterPropertyPlus(filterMethod), false);


            // Enter clicks the bubble bar's button at index 0 and Escape the one at index 7; other
            // keys pass through. Each DefineKey call adds one more handler.
            dgvCostDomain.KeyDown += new KeyEventHandler(((sender1, e1) =>
            {

                switch (e1.KeyData)
                {
                    case Keys.Enter:
                        {
                            amin8BubbleBar1.PerformClickItem(amin8BubbleBar1.ListButton[0]);
                            break;
                        }
                    case Keys.Escape:
                        {
                            amin8BubbleBar1.PerformClickItem(amin8BubbleBar1.ListButton[7]);
                            break;
                        }

                }

            }));

            #endregion
        }
        /// <summary>
        /// The database query filters on a null TedadKalaa and the workstation. ChangePieceID,
        /// CostDomainID and CodeGorouhKala are then applied in memory, each only when non-zero.
        /// Example: CostDomainID 3 with CodeGorouhKala 0 keeps the rows of domain 3 and labels the
        /// report with that domain.
        /// </summary>
        private void fetch(bool setgrid)
        {

            this.ListViewCostChangePiece = (from u in faceSylerioDataContext.CostChangePiece_View
                                            where u.TedadKalaa == null
                                            && u.WorkStationID == this.workStationID
                                            select u).ToList().ToQueryableListForGrid();
            if (this.ChangePieceID != 0)
                this.ListViewCostChangePiece = this.ListViewCostChangePiece.Where(x => x.ChangePieceId == this.ChangePieceID).ToList();


            if (this.CostDomainID != 0)
            {
                this.ListViewCostChangePiece = this.ListViewCostChangePiece.Where(x => x.CostDomainID == CostDomainID).ToList();
                this.lab_search.Text = "محدوده هزینه " + this.CostDomainID + " -  " + this.CostDomainName;
            }

            // When both the domain and group filters are set, both apply, but the group text
            // overwrites the domain text in lab_search. With neither set, the label keeps its
            // previous text.
            if (this.CodeGorouhKala != 0)
            {
                this.ListViewCostChangePiece = this.ListViewCostChangePiece.Where(x => x.CodeGorouhKala == CodeGorouhKala).ToList();
                this.lab_search.Text = "گروه محصول " + this.CodeGorouhKala + " -  " + this.NameGorouhKala;
            }
            this.lstbndCostDomain = new Amin8BindingList<clsViewCostChangePiece>(ListViewCostChangePiece);

            // setgrid rebuilds the columns before rebinding; every call shown passes false, since
            // the load handler builds them first.
            if (setgrid)
            {
                this.SetGrid();
            }
            this.bndCostDomain.DataSource = this.lstbndCostDomain;

            this.objSelects.SetCountRecords();

        }
        /// <summary>
        /// Describes the report columns, all read-only, and builds the grid from them with a header
        /// and a record-count footer. The hidden ID column holds CostDomainValueForHahsableID,
        /// which DoEdit reads from the selected row.
        /// </summary>
        private void SetGrid()
        {
            List<ClsColumnProperties> _ListColumn = new List<ClsColumnProperties>();

            ColID = new ClsColumnProperties();
            ColID.SetControl(this.amin8BubbleBar1);
            ColID.ColDataPropertyName = "CostDomainValueForHahsableID";
            ColID.ColHeaderText = "ردیف ";
            ColID.ColWidth = 70;
            ColID.ColReadOnly = true;
            ColID.ColumnVisible = false;
            ColID.ColumnCriteria = false;
            ColID.ColHeaderEnable = false;
            _ListColumn.Add(ColID);


            ColAzTarikh = new ClsColumnProperties();
            ColAzTarikh.SetControl(this.amin8BubbleBar1);
            ColAzTarikh.ColDataPropertyName = "AzTarikh";
            ColAzTarikh.ColHeaderText = "از تاریخ ";
            ColAzTarikh.ColWidth = 90;
            ColAzTarikh.ColReadOnly = true;
            _ListColumn.Add(ColAzTarikh);

            ColTaTarikh = new ClsColumnProperties();
            ColTaTarikh.SetControl(this.amin8BubbleBar1);
            ColTaTarikh.ColDataPropertyName = "TaTarikh";
            ColTaTarikh.ColHeaderText = "تا تاریخ ";
            ColTaTarikh.ColWidth = 90;
            ColTaTarikh.ColReadOnly = true;
            _ListColumn.Add(ColTaTarikh);

            ColDomainName = new ClsColumnProperties();
            ColDomainName.SetControl(this.amin8BubbleBar1);
            ColDomainName.ColDataPropertyName = "DomainName";
            ColDomainName.ColHeaderText = "محدوده هزینه ";
            ColDomainName.ColWidth = 90;
            ColDomainName.ColReadOnly = true;
            _ListColumn.Add(ColDomainName);

            ColWorkStationName = new ClsColumnProperties();
            ColWorkStationName.SetControl(this.amin8BubbleBar1);
            ColWorkStationName.ColDataPropertyName = "WorkStationName";
            ColWorkStationName.ColHeaderText = "ایستگاه کاری  ";
            ColWorkStationName.ColWidth = 90;
            ColWorkStationName.ColReadOnly = true;
            _ListColumn.Add(ColWorkStationName);

            ColcalaName = new ClsColumnProperties();
            ColcalaName.SetControl(this.amin8BubbleBar1);
            ColcalaName.ColDataPropertyName = "calaName";
            ColcalaName.ColHeaderText = "کالا  ";
            ColcalaName.ColWidth = 90;
            ColcalaName.ColReadOnly = true;
            _ListColumn.Add(ColcalaName);

            ColDefaultUse = new ClsColumnProperties();
            ColDefaultUse.SetControl(this.amin8BubbleBar1);
            ColDefaultUse.ColDataPropertyName = "DefaultUse";
            ColDefaultUse.ColHeaderText = "مصرف تعریف شده  ";
            ColDefaultUse.ColWidth = 90;
            ColDefaultUse.ColReadOnly = true;
            _ListColumn.Add(ColDefaultUse);

            ColRealUse = new ClsColumnProperties();
            ColRealUse.SetControl(this.amin8BubbleBar1);
            ColRealUse.ColDataPropertyName = "RealUse";
            ColRealUse.ColHeaderText = "مصرـف واقعی  ";
            ColRealUse.ColWidth = 90;
            ColRealUse.ColReadOnly = true;
            _ListColumn.Add(ColRealUse);

            ColDifference = new ClsColumnProperties();
            ColDifference.SetControl(this.amin8BubbleBar1);
            ColDifference.ColDataPropertyName = "differ";
            ColDifference.ColHeaderText = "اختلاف  ";
            ColDifference.ColWidth = 90;
            ColDifference.ColReadOnly = true;
            _ListColumn.Add(ColDifference);


            // bndCostDomain is passed by ref, so the next line binds whatever instance the setup
            // leaves in the field.
            dgvCostDomain.SetPropertyGridView_New(this.ESetrr, _ListColumn, this.amin8BubbleBar1, ref this.bndCostDomain);

            dgvCostDomain.DataSource = this.bndCostDomain;

            // AddHeader returns the grid, so the footer call chains onto it.
            dgvCostDomain.AddHeader("گزارش هزینه های تغییر قطعه ساخت")
                   .AddFooterRecordCount();
            dgvCostDomain.AddColumnEditCommand(this.amin8BubbleBar1);

        }

        private void DoHome()
        {
            this.dgvCostDomain.DoHome();

        }
        private void DoEnd()
        {
            this.dgvCostDomain.DoEnd();
        }
        /// <summary>
        /// Prints bndCostDomain's rows with AppSetting.CompanyName and the current time through
        /// DateTimeTools.Miladi2ShamsiSlash as header lines; Preview is passed straight to the
        /// grid.
        /// </summary>
        public void DoPrint(bool Preview)
        {
            List<AmnReport.ReportHeader> lstReportHeader = new List<AmnReport.ReportHeader>();

            lstReportHeader.Add(new AmnReport.ReportHeader("طرف قرارداد:", AppSetting.CompanyName, 85, 30));
            lstReportHeader.Add(new AmnReport.ReportHeader("تاریخ چاپ:", DateTimeTools.Miladi2ShamsiSlash(DateTime.Now), 85, 30));

            dgvCostDomain.DoPrint(bndCostDomain, 95, 90, 100, 80, Preview, "گزارش هزینه های تغییر قطعه ساخت ", lstReportHeader);
        }
        private void DoPrintWithPreview()
        {
            DoPrint(true);
        }
        private void DoPrintWithOutPreview()
        {
            DoPrint(false);
        }
        private void DoExit()
        {
            this.Close();
        }
        private void DoAdd()
        {
            // It passes 0 where DoEdit passes the selected record's ID.
            Frm_Cost_ChangePiece frm = ChangePieceForm(0);
            // Any result other than Cancel reloads the list with the same stored filters.
            if (frm.ShowDialog() == DialogResult.Cancel)
            {
                return;
            }
            this.fetch(false);
        }

        /// <summary>The change piece dialog: the user, workstation and invoice kind come from the plastic invoices screen that
        /// opened the report, else (opened from the menu) from the report itself, its workstation and no invoice kind; a new
        /// piece takes the report's cost domain, else (the report over every domain) that of the pieces it lists.</summary>
        private Frm_Cost_ChangePiece ChangePieceForm(int id)
        {
            var owner = this.Owner as Browse_FactorPlastic;
            var form = owner != null ? new Frm_Cost_ChangePiece(id, Setrr, owner.CurrentUser, owner.CurrentWorkStation, owner.FactorPlasticType)
                : new Frm_Cost_ChangePiece(id, Setrr, CurrentUser, new clsViewCostWorkStation { CostWorkStation_ID = workStationID,
                WorkStationName = ListViewCostChangePiece.Select(p => p.WorkStationName).FirstOrDefault() }, 0);
            // Example: CostDomainID 0 with the first listed row in domain 4 gives the form domain
            // 4; with no rows it gives 0.
            form.CostDomainID = CostDomainID != 0 ? CostDomainID : ListViewCostChangePiece.Select(p => p.CostDomainID).FirstOrDefault();
            return form;
        }
        /// <summary>
        /// Without a selection, it shows the InfMsgAskRecordEdit message and stops. Otherwise it
        /// opens the dialog for the first selected row's CostDomainValueForHahsableID, cast to int,
        /// and reloads unless the dialog is cancelled. The selection property is read twice, and
        /// each read rebuilds the list.
        /// </summary>
        private void DoEdit()
        {
            if (this.SelectedViewCostChangePiece.Count == 0)
            {

                InformationMessage form = new InformationMessage(this.Setrr.InfMsgAskRecordEdit);
                form.ShowDialog();
                return;
            }
            else
            {
                Frm_Cost_ChangePiece frm = ChangePieceForm((int)this.SelectedViewCostChangePiece[0].CostDomainValueForHahsableID);
                if (frm.ShowDialog() == DialogResult.Cancel)
                {

                    return;
                }
                this.fetch(false);

            }

        }
        /// <summary>
        /// Reached from colbtnSelect; warns with InfMsgAskRecordEdit when no row is selected.
        /// </summary>
        private void DoEnter()
        {
            if (this.SelectedViewCostChangePiece.Count == 0)
            {

                InformationMessage form = new InformationMessage(this.Setrr.InfMsgAskRecordEdit);
                form.ShowDialog();
                return;
            }
            else
            {
            }
        }
        /// <summary>
        /// Returns quietly before the first fetch and warns when nothing is selected. It then asks
        /// for confirmation with a message that starts with the selected count, and only OK goes on
        /// to the reload.
        /// </summary>
        private void DoDelete()
        {
            try
            {
                if (this.lstbndCostDomain == null)
                    return;

                if (this.SelectedViewCostChangePiece.Count == 0)
                {

                    InformationMessage form = new InformationMessage(this.Setrr.InfMsgAskRecordEdit);

                    form.ShowDialog();

                    return;
                }

                DialogResult ask = MessageBox.Show(this.SelectedViewCostChangePiece.Count + " مورد حذف شود؟", "حذف اطلاعات", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

                if (ask != DialogResult.OK)

                    return;

                this.fetch(false);

            }
            catch (System.Exception exp)
            {

                string methodName = System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.FullName + " " + System.Reflection.MethodBase.GetCurrentMethod().Name + "->";
                MessageBox.Show(exp.Message, methodName);
                LogException.WriteLog(exp, methodName, CurrentUser.UserName);
            }
        }
        /// <summary>
        /// Sorting is handed straight to the grid.
        /// </summary>
        private void DoSort()
        {
            this.dgvCostDomain.DoSort();
        }
        /// <summary>
        /// Calls the grid's own DoSearch without passing filterMethod.
        /// </summary>
        private void DoSearch()
        {
            this.dgvCostDomain.DoSearch();

        }
        #endregion


    }
}
