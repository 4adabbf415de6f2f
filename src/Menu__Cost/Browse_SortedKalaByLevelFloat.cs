/*
 * Loads rows of clsViewSortedKalaByLevelFloat for one cost domain, factor range and date range,
 * shows them in a grid, and keeps a count, two sums and an average price in footer labels. The
 * Load handler runs Fetch, then SetGrid, then DefineKey, so the list is filled before it is bound
 * to the grid. Toolbar buttons are dispatched by name to navigation, search, sort, print and exit
 * helpers. Editing the Masvat column writes the value into the bound row and then into a
 * ClsF_Schedul_detail record, through the same clsDBSelectCost instance that Fetch queries with.
 */
using System;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.Class.F_Cost;
using DevComponents.DotNetBar;
using Utilities;

namespace Elsanex.Menu__Cost
{
    public partial class Browse_SortedKalaByLevelFloat : Amin8Form
    {
        #region Fields

        public decimal DayCount { get; set; }

        public bool IsCostStonVersion { get; set; }

        /// <summary>
        /// Created once in the constructor and shared by Fetch for reading and by the cell-edit
        /// handler for the write-back.
        /// </summary>
        private DataBaseControlers.Class.F_Cost.clsDBSelectCost objDBSelectCost;

        /// <summary>
        /// These four values are fixed at construction and go into the ClsF_Cost argument of both
        /// queries in Fetch.
        /// </summary>
        private long CostDomainID;
        private string CostDomainName;
        private string AzTarikh;
        private string TaTarikh;

        /// <summary>
        /// The factor range reaches only the DetailCostStonByTedad query; the Kardex branch does
        /// not use it.
        /// </summary>
        private int AzFactor;
        private int TaFactor;
         
        /// <summary>
        /// Grid rows are read through this list by index, so grid row N is taken to be list item N;
        /// filterMethod passes it by ref, so that call can replace the instance.
        /// </summary>
        private DataBaseControlers.Amin8BindingList<DataBaseControlers.Class.F_Cost.clsViewSortedKalaByLevelFloat> lstbndCostDomain;
        private DataBaseControlers.Class.F_Cost.clsViewSortedKalaByLevelFloat
            VAnalyzeEstimatedKalaMasrafi;

        private ClsColumnProperties ColRadif;
        private ClsColumnProperties ColRealPrice;

        private bool gridIsSet;

        #endregion

        #region Constructors

        /// <summary>
        /// Only stores the arguments; nothing is queried until the Load event calls Fetch.
        /// </summary>
        public Browse_SortedKalaByLevelFloat(user CurrentUsers, EnSetrr ESetrr, int azFactor, int taFactor,
            long costDomainID,string costDomainName, string azTarikh, string taTarikh)
        {
            InitializeComponent();
            this.CurrentUser = CurrentUsers;
            EApexSetrr = ESetrr;
          
            objDBSelectCost = new clsDBSelectCost();

            AzFactor = azFactor;
            TaFactor = taFactor;
            CostDomainID = costDomainID;
            CostDomainName = costDomainName;
            AzTarikh = azTarikh;
            TaTarikh = taTarikh;

        }

        #endregion

        #region Methods

        /// <summary>
        /// Must run after Fetch, because it binds whatever lstbndCostDomain holds at that moment;
        /// if Fetch failed on first load the grid is bound to null.
        /// </summary>
        private void SetGrid()
        {
            newAmin8DataGridView1.AllowUserToAddRows = false;
            newAmin8DataGridView1.DataSource = lstbndCostDomain;
            newAmin8DataGridView1.DefineGrid(CurrentUser);
            // From here on, each list change refreshes the footer through
            // NewAmin8DataGridView1_OnListChanged.
            newAmin8DataGridView1.OnListChanged += new ListChanged(NewAmin8DataGridView1_OnListChanged);
            // The designer never places the grid in a container, so it is added to gpMain here and
            // then brought to the front over the docked bar and footer panel.
            gpMain.Controls.Add(newAmin8DataGridView1);
            amin8BubbleBar1.DockTabChange();
            amin8BubbleBar1.TitleText = @"آنالیر برآورد به تفکیک سطوح";
            newAmin8DataGridView1.BringToFront();
        }

        private void NewAmin8DataGridView1_OnListChanged(EnGridSummaryCall CallAs)
        {
                // Asks for a row count on LineRadif and sums on TedadBudjeh and RealPrice of the
                // visible grid; the footer labels below are filled only after this call.
                Utility.CalculateGridSummary(EApexSetrr,
                                             newAmin8DataGridView1.ViewGrid,
                                             new[]
                                                 {
                                                     new ClsSummaryType(EnColumnType.LineRadif,EnSummaryType.Count),
                                                     new ClsSummaryType(EnColumnType.TedadBudjeh,EnSummaryType.Sum),
                                                     new ClsSummaryType(EnColumnType.RealPrice,EnSummaryType.Sum),
                                                 },
                                             new[]
                                                 {
                                                     GetROSN("قیمت واقعی", "مبلغ", "سیستم"),
                                                     GetROSN("تعداد بودجه", "کالا", "لیست کالا برآورد کاربر")
                                                 });
                lblSumTedadValue.Text = SumTedadBudjeh.ToString();

                lblSumPriceValue.Text = Utility.FormatMoney(SumRealPrice.ToString());
                // The average covers the whole bound list, not just the visible rows, and
                // Math.Round uses banker's rounding: prices 100 and 105 average 102.5, which shows
                // as 102. A null or empty list shows 0.
                lblAVGSellPriceValue.Text = Utility.FormatMoney(lstbndCostDomain != null && lstbndCostDomain.Count > 0
                    ? Math.Round(lstbndCostDomain.Average(c => c.RealPrice)).ToString()
                    : "0");
        }

        private void Fetch()
        {
            try
            {
                // Only the AsBazdid mode takes the by-Tedad query with CostDomainID and the factor
                // range; every other mode takes the by-Kardex query with IntNullVar as the domain.
                if (EApexSetrr == EnSetrr.AsBazdid)
                {
                    var viewSortedKalaByLevelFloats = objDBSelectCost.DetailCostStonByTedad(new ClsF_Cost(CoreLib.ClsGlobal.IntNullVar, CostDomainName, CurrentUser.CUserID,
                                                  user.Now(),
                                                  CoreLib.ClsGlobal.ServerName, CostDomainID, 0, "", AzTarikh, TaTarikh), CostDomainID, AzFactor, TaFactor, false);
                    int i = 0;
                    int odCount = viewSortedKalaByLevelFloats.Count;
                    decimal jam = 0;
                    // Compares each row with the next, so it runs odCount - 1 times; a result with
                    // zero or one rows skips it.
                    while (i < (odCount - 1))
                    {
                        if (Convert.ToDouble(viewSortedKalaByLevelFloats[i + 1].MinSellPrice.ToString()) < Convert.ToDouble(viewSortedKalaByLevelFloats[i].MinSellPrice.ToString()))
                        {
                            MessageBox.Show(Convert.ToDecimal(viewSortedKalaByLevelFloats[i + 1].MinSellPrice.ToString()) + "    " + ( + i)+ "     " +
                                            viewSortedKalaByLevelFloats[i].MinSellPrice);
                        }

                        i++;
                    }
                    Console.WriteLine("tttttttttttttttttttttttttttttttttttttttttttt"+jam.ToString());
                     // The query is issued again here, and only rows whose Masvat is 0 are kept
                     // for the grid.
                     lstbndCostDomain = new Amin8BindingList<clsViewSortedKalaByLevelFloat>(objDBSelectCost.DetailCostStonByTedad(new ClsF_Cost(CoreLib.ClsGlobal.IntNullVar, CostDomainName, CurrentUser.CUserID,
                                                 user.Now(),
                                                 CoreLib.ClsGlobal.ServerName, CostDomainID, 0, "", AzTarikh, TaTarikh), CostDomainID, AzFactor, TaFactor, false)
                                                 .Where(c => c.Masvat == 0));
                }
                else
                {
                    // The same Masvat == 0 filter applies, so both branches give the grid the same
                    // kind of rows.
                    lstbndCostDomain = new Amin8BindingList<clsViewSortedKalaByLevelFloat>(objDBSelectCost.DetailCostStonByKardex(new ClsF_Cost(CoreLib.ClsGlobal.IntNullVar, CostDomainName, CurrentUser.CUserID, user.Now(),
                                                    CoreLib.ClsGlobal.ServerName, CoreLib.ClsGlobal.IntNullVar, 0, "", AzTarikh, TaTarikh)).Where(c=>c.Masvat == 0));
                                                    
                }
            }
            catch (Exception objEx)
            {
                // Any failure shows its stack trace in an MDI child message form, and
                // lstbndCostDomain keeps its earlier value.
                var objFrmShowMsg = new frmMessege(MessageIcon.Error, Text, objEx.StackTrace, true, System.Drawing.Color.Red);
                objFrmShowMsg.MdiParent = ParentForm;
                objFrmShowMsg.Show();
            }
        }

        

        private void DefineKey()
        {
            // Called once from Load; a second call would subscribe OnKeyDown twice.
            KeyDown += new KeyEventHandler(OnKeyDown);
        }
        public System.Linq.Expressions.Expression<Func<DataBaseControlers.Class.F_Cost.clsViewSortedKalaByLevelFloat, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            // The filtering happens here on lstbndCostDomain through the ref parameter; the
            // returned expression is not what applies it.
            Utility.filterMethod<clsViewSortedKalaByLevelFloat>(ref lstbndCostDomain, propertyName, filterString, filterOperand);
            return null;
        }

        private void DoExit()
        {
            Close();
        }

        private void DoHome()
        {
            // Stays on the current row, found from CurrentCellAddress.Y, moves to column 0 and
            // marks that row selected.
            newAmin8DataGridView1.ViewGrid.CurrentCell = newAmin8DataGridView1.ViewGrid.Rows[newAmin8DataGridView1.ViewGrid.CurrentCellAddress.Y].Cells[0];
            newAmin8DataGridView1.ViewGrid.Rows[newAmin8DataGridView1.ViewGrid.CurrentCellAddress.Y].Selected = true;
        }

        private void DoEnd()
        {
            // Same as DoHome but targets the last column, Columns.Count - 1.
            newAmin8DataGridView1.ViewGrid.CurrentCell = newAmin8DataGridView1.ViewGrid.Rows[newAmin8DataGridView1.ViewGrid.CurrentCellAddress.Y]
                                         .Cells[newAmin8DataGridView1.ViewGrid.Columns.Count - 1];
            newAmin8DataGridView1.ViewGrid.Rows[newAmin8DataGridView1.ViewGrid.CurrentCellAddress.Y].Selected = true;
        }

        private void DoSort()
        {
            // Opens the sort form as a non-modal MDI child that works on this grid.
            var frm = new NewSortForm(newAmin8DataGridView1);
            frm.MdiParent = ParentForm;
            frm.Show();
        }

        private void DoSearch()
        {
            newAmin8DataGridView1.DoSearch<clsViewSortedKalaByLevelFloat>(filterMethod);
        }


        private void DoPrint(bool Preview)
        {            
            newAmin8DataGridView1.DoPrint(Preview, this.Text);
        }

        /// <summary>
        /// Shows a print preview; DoPrintF2 prints the same content without one.
        /// </summary>
        private void DoPrintPreviesF2()
        {
            newAmin8DataGridView1.DoPrint(true, this.Text);
        }

        private void Browse_SortedKalaByLevelFloat_Load(object sender, EventArgs e)
        {
            Fetch();
            SetGrid();
            DefineKey();
        }

        private void DoPrintF2()
        {
            newAmin8DataGridView1.DoPrint(false, this.Text);
        }
        private void amin8BubbleBar1_ButtonClick(object sender, ClickEventArgs e)
        {
            // Handles only ButtonItem senders and picks the action by the button's Name; names
            // that are not listed do nothing.
            if ((sender is DevComponents.DotNetBar.ButtonItem) == true)
            {
                switch (((DevComponents.DotNetBar.ButtonItem)sender).Name)
                {
                    case "btnExit":
                        DoExit();
                        break;
                    case "btnZero":
                        // Jumps to the first row and keeps the current column.
                        newAmin8DataGridView1.CurrentCell =
                                      newAmin8DataGridView1.Rows[0].Cells[
                                          newAmin8DataGridView1.CurrentCell.ColumnIndex];
                        break;
                    case "btnHome":
                        DoHome();
                        break;
                    case "btnEnd":
                        DoEnd();
                        break;
                    case "btnSearch":
                        DoSearch();
                        break;
                    case "btnPrint":
                        DoPrintPreviesF2();
                        break;
                    case "btnSort":
                        DoSort();
                        break;

                }
            }
        }

        private void newAmin8DataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Acts only on the Masvat column and skips the header row, which has index -1.
            if (e.ColumnIndex.Equals(ViewGridColumnIndex(EnColumnType.Masvat)) &&
                e.RowIndex != -1)
            {
                // Commits the pending edit first so the cell holds the final value before it is
                // read.
                newAmin8DataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
                // The cast unboxes, so the cell value must be a boxed int.
                lstbndCostDomain[e.RowIndex].Masvat = (int)newAmin8DataGridView1.ViewGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;

                // Fetches the existing schedule detail record whose ID matches the edited row,
                // then overwrites its fields.
                ClsF_Schedul_detail objUpdateestimated_kala =
                    objDBSelectCost.Select_Table_FirstOrDefault
                                       <ClsF_Schedul_detail>(c => c.ID == (long)lstbndCostDomain[e.RowIndex].ID);

                objUpdateestimated_kala.ID = Convert.ToInt64(lstbndCostDomain[e.RowIndex].ID);
                objUpdateestimated_kala.SchedulDomainID = Convert.ToInt64(lstbndCostDomain[e.RowIndex].CostDomainID);
                // Masvat is stored in ZaribMasrafBargashti, and the update user and time are set
                // for the audit fields.
                objUpdateestimated_kala.ZaribMasrafBargashti = Convert.ToInt32(lstbndCostDomain[e.RowIndex].Masvat);
                objUpdateestimated_kala.UpdateBy = CurrentUser.CUserID;
                objUpdateestimated_kala.UpdateDate = user.Now();

                // The edited row stays in the grid even when Masvat becomes nonzero; the Masvat ==
                // 0 filter in Fetch drops it only on the next load.
                objDBSelectCost.Update_objectby_id(objUpdateestimated_kala);
            }
        }

        #endregion
    }
}
