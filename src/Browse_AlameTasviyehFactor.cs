/*
 * Lists one account's unsettled, undeleted documents in a first grid, each ticked through its "id"
 * column at the start. The ticked rows are copied into a second grid, and on confirmation the
 * ticked documents are marked settled in the database. Load sizes and sets up both grids, then
 * fetch runs the query, binds the first grid through a DataView and builds the second grid's
 * table. changeSelected rebuilds that table from the ticks whenever DoInsert or DoInsertAll
 * changes them. btnShow, after SaveData, and btnCancel both leave through DoExit.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utilities;
using UserControls;
using DataBaseControlers;

namespace Elsanex
{
    public partial class Browse_AlameTasviyehFactor : Amin8Form
    {
        /// <summary>
        /// Supplies the cost name and the flags that CalculatePorsant passes to the level lookups.
        /// </summary>
        private Amin8LevelAfloat UCLevel;
        /// <summary>
        /// One row per unsettled document. It carries a bit column "id" that the query sets to 1
        /// for every row, so every row starts ticked.
        /// </summary>
        private DataTable dtAlameTasviyehFactor;
        /// <summary>
        /// Copy of the ticked rows shown in the second grid, rebuilt by changeSelected. Its columns
        /// are added without a type, so they are string columns.
        /// </summary>
        private DataTable dtSelected;
        private DataView dv;

        private bool newSanad;
        private decimal sanadTasviyeh;
        private string tarikh;
        private decimal codeHesab;
        private string nameHesab;
        private bool showLevel1;
        internal string OnvanLevel1;
        private bool showLevel2;
        internal string OnvanLevel2;
        private bool showLevel3;
        internal string OnvanLevel3;

        private System.ComponentModel.IContainer components;
        private UserControls.UCTableLayoutPanel tableLayoutPanel1;
        private UserControls.UCLabel labSumTakhfif;
        private UserControls.UCLabel laSumMablag;
        private UserControls.UCLabel labSumMablag;
        private UserControls.UCLabel laSumTakhfif;
        private Amin8DataGridView dataGridView1;
        private Amin8DataGridView dataGridView2;
        public UserControls.UCLabel lblSearch;
        private UserControls.UCLabel labKhales;
        private UserControls.UCLabel laKhales;
        private UserControls.UCTableLayoutPanel tableLayoutPanel2;
        private UserControls.UCLabel laTedadFactor;
        private UserControls.UCLabel labTedadFactor;
        private UserControls.UCLabel labSumVizitor;
        private UserControls.UCLabel laSumBaste;
        private UserControls.UCLabel labSumBaste;
        private UserControls.UCLabel laSumVizitor;
        private UserControls.NewUCGroupPanel gp2;
        private UserControls.NewUCGroupPanel gb1;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private UserControls.UCButton btnCancel;
        private UserControls.UCButton btnShow;
        private UserControls.UCLabel ucLabel1;

        /// <summary>
        /// Always true. fetch reads the private showLevel fields, not these properties.
        /// </summary>
        public bool ShowLevel1
        {
            get { return true; }
        }

        public bool ShowLevel2
        {
            get { return true; }
        }

        public bool ShowLevel3
        {
            get { return true; }
        }

        /// <summary>
        /// InitializeComponent runs before the fields are set. Nothing is queried until Load.
        /// </summary>
        public Browse_AlameTasviyehFactor(bool newSanad, decimal sanadTasviyeh, string tarikh, decimal codeHesab, string nameHesab,Amin8LevelAfloat PUCLevel , user PCurrentUsers,EnSetrr pESetrr)
            :base(PCurrentUsers,pESetrr)
        {
            InitializeComponent();
            this.newSanad=newSanad;
            this.sanadTasviyeh=sanadTasviyeh;
            this.tarikh=tarikh;
            this.codeHesab=codeHesab;
            this.nameHesab=nameHesab;
            this.UCLevel=PUCLevel;
        }

        /// <summary>
        /// Mode 1 sets up the first grid and mode 2 the second, whose selection column is
        /// "dataGridView2CheckColumn". Any other value does nothing. Each call subscribes
        /// RowDoubleClick again.
        /// </summary>
        private void SetGrid(int mode)
        {
            if (mode == 1)
            {

                GridTools.SetupGridForSelecting(ref dataGridView1, false, true, enGridSelectionProperty.MultiSelect, "HeaderSelector");
                dataGridView1.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(GridTools.OnRowDoubleClick);
                GridTools.SetCurrentWidthGrid(ref this.dataGridView1, this.tableLayoutPanel1, this.lblSearch, this.dgvColumnsWidthSaver, new Control[] { labelCountRecord });
                this.dataGridView1.SetupLayout();
            }
            else
                if (mode == 2)
                {

                    GridTools.SetupGridForSelecting(ref dataGridView2, false, true, enGridSelectionProperty.MultiSelect, "dataGridView2CheckColumn");
                    dataGridView2.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(GridTools.OnRowDoubleClick);
                    GridTools.SetCurrentWidthGrid(ref this.dataGridView2, this.tableLayoutPanel1, this.lblSearch, this.dgvColumnsWidthSaver, new Control[] { labelCountRecord });
                    this.dataGridView2.SetupLayout();
                    gp2.RightToLeft = RightToLeft.No;
                }
        }

        /// <summary>
        /// Only mode 1 does anything. gb1 gets 90% by 80% of the panel, and gp2 gets the same size
        /// and position, so the two group panels overlap exactly. Load's call with 2 leaves the
        /// sizes alone.
        /// </summary>
        private void SetGridSize(int mode)
        {
            if (mode == 1)
            {
                gb1.Size = new System.Drawing.Size( Int32.Parse(Math.Round(this.tableLayoutPanel1.Width * 0.9).ToString()), Int32.Parse(Math.Round(this.tableLayoutPanel1.Height * 0.8).ToString()));
                gp2.Size = gb1.Size;
                this.gp2.Top = this.gb1.Top;
                this.gp2.Left = this.gb1.Left;
            }
        }

        private void fetch()
        {
            // Inner joins on codekol, kol and moein keep only documents that have matching rows in
            // all three level tables. The filter keeps rows whose tasviyeh is null or 0, whose
            // hazfshode is 0 and whose codehesab is this account. The account code is formatted
            // with the invariant culture, so 1001 is written as "1001" in any locale. mabCod is
            // bestankar minus takhfif: 1000 and 150 give 850.
            this.dtAlameTasviyehFactor = DbProxy.Instance.FillData("select sn.title,sn.sharh,sn.tarikh,sn.sanadid,sn.codesanad,sn.codehesab,sn.namehesab,sn.bestankar,sn.takhfif" +
                " ,(sn.bestankar-sn.takhfif) as mabCod,cast(1 as bit) as [id] from Level1 as ll inner join level2 as ll2 on(ll.codekol=ll2.codekol ) inner join Level3 as ll3 on(ll2.codekol=ll3.codekol and ll2.kol=ll3.kol)" +
                "inner join sanad as sn on(ll3.codekol=sn.codekol and ll3.kol=sn.kol and ll3.moein=sn.moein) where Isnull(sn.tasviyeh,0) =0 and sn.codehesab = " + codeHesab.ToString(System.Globalization.CultureInfo.InvariantCulture) + " and sn.hazfshode=0 order by tarikh ");
            dv = new DataView(dtAlameTasviyehFactor);
            if (showLevel1)
                dv.RowFilter = "(" + OnvanLevel1.Replace("Level", "ll.Level") + ")";
            if (showLevel2)
                dv.RowFilter += " and (" + OnvanLevel2.Replace("Level", "ll2.Level") + ")";
            if (showLevel3)
                dv.RowFilter += " and (" + OnvanLevel3.Replace("Level", "ll3.Level") + ")";
           
            // RetrieveStructure builds the grid's columns from the view after binding, so every
            // query column, "id" included, gets a grid column.
            dataGridView1.SetDataBinding(dv, "");
            dataGridView1.RetrieveStructure();
            // These names must match the cell keys that changeSelected reads, or the row copy
            // fails.
            dtSelected = new DataTable();
            dtSelected.Columns.Add("title");
            dtSelected.Columns.Add("sharh");
            dtSelected.Columns.Add("tarikh");
            dtSelected.Columns.Add("sanadid");
            dtSelected.Columns.Add("codesanad");
            dtSelected.Columns.Add("codehesab");
            dtSelected.Columns.Add("namehesab");
            dtSelected.Columns.Add("bestankar");
            dtSelected.Columns.Add("takhfif");
            dtSelected.Columns.Add("mabCod");
            // The second grid is bound to the empty table first. changeSelected then fills it with
            // the rows that start ticked.
            dataGridView2.DataSource = dtSelected;
            dataGridView2.RetrieveStructure();
            dataGridView2.Refetch();
            changeSelected();
        }

        /// <summary>
        /// Clears the copy and walks the first grid's rows in order, adding each ticked one. With
        /// three rows and the second unticked, the copy holds the first and third. Casting the "id"
        /// cell to bool throws InvalidCastException on a DBNull cell.
        /// </summary>
        private void changeSelected()
        {
            dtSelected.Rows.Clear();
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                if ((bool)dataGridView1.GetRows()[i].Cells["id"].Value == true)
                {
                    DataRow dr = dtSelected.NewRow();
                    dr["title"] = dataGridView1.GetRows()[i].Cells["title"].Value.ToString();
                    dr["sharh"] = dataGridView1.GetRows()[i].Cells["sharh"].Value.ToString();
                    dr["tarikh"]=dataGridView1.GetRows()[i].Cells["tarikh"].Value.ToString();
                    dr["sanadid"]=dataGridView1.GetRows()[i].Cells["sanadid"].Value.ToString();
                    dr["codesanad"]=dataGridView1.GetRows()[i].Cells["codesanad"].Value.ToString();
                    dr["codehesab"]=dataGridView1.GetRows()[i].Cells["codehesab"].Value.ToString();
                    dr["namehesab"]=dataGridView1.GetRows()[i].Cells["namehesab"].Value.ToString();
                    // Convert.ToDecimal keeps every significant digit, so 123456789 stays
                    // 123456789. A DBNull cell throws InvalidCastException.
                    dr["bestankar"]= Convert.ToDecimal(dataGridView1.GetRows()[i].Cells["bestankar"].Value);
                    dr["takhfif"]=Convert.ToDecimal(dataGridView1.GetRows()[i].Cells["takhfif"].Value);
                    // Recomputed from the cells in the same way as the query: 1000 minus 150
                    // stores 850.
                    dr["mabCod"] =Convert.ToDecimal(dataGridView1.GetRows()[i].Cells["bestankar"].Value) - Convert.ToDecimal(dataGridView1.GetRows()[i].Cells["takhfif"].Value);
                    dtSelected.Rows.Add(dr);
              
                }
            }
            // Rebinding and RetrieveStructure after each rebuild make the second grid show the new
            // rows.
            dataGridView2.DataSource = dtSelected;
            dataGridView2.RetrieveStructure();
            dataGridView2.Refetch();
        }

        /// <summary>
        /// Both grids are handed to the inherited SetAllFunction.
        /// </summary>
        private void DefineKey()
        {
            ArrayList ListComponent = new ArrayList();
            ListComponent.Add(dataGridView1);
            ListComponent.Add(dataGridView2);
            SetAllFunction(ListComponent);
        }
        /// <summary>
        /// Clears every tick, then sets the tick on the row the grid is on. It does not call
        /// changeSelected, so the second grid keeps its earlier rows until DoInsert or DoInsertAll
        /// runs.
        /// </summary>
        private void DoEnter()
        {
            try
            {
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    if ((bool)(dataGridView1.GetRows()[i].Cells["id"].Value) == true)
                    {
                        dataGridView1.GetRows()[i].Cells["id"].Value = false;
                    }
                dataGridView1.SetDataValue("id", true);
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Looks up an open form by the name "Browse_createNewSanadTasviyeh". With none open, the
        /// null-conditional skips the call. A form with that name of another type makes the cast
        /// throw. The form is closed after that form has been told to update.
        /// </summary>
        private void DoExit()
        {
            ((Browse_createNewSanadTasviyeh)Application.OpenForms["Browse_createNewSanadTasviyeh"])?.updateData(false);
            this.Close();
        }

        private void DoEnd()
        {
            try
            {
                GridTools.MoveEnd(ref dataGridView1);
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }
        private void DoHome()
        {
            try
            {
                GridTools.MoveHome(ref dataGridView1);
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }
        }
        private void DoSort()
        {
            this.dataGridView1.MoveToHomeCell();
            GridTools.DoSort(ref dataGridView1, null);
        }
        private void DoSearch()
        {
        }
        /// <summary>
        /// Toggles the current row's tick and rebuilds the copy: ticked becomes unticked and
        /// unticked becomes ticked. It returns with no change when there is no current row.
        /// </summary>
        private void DoInsert()
        {
            try
            {
                if (dataGridView1.GetRow() == null)
                    return;

                if ((bool)(dataGridView1.GetRow().Cells["id"].Value) == true)
                {
                    dataGridView1.GetRow().Cells["id"].Value = false;
                    changeSelected();
                    return;

                }
                dataGridView1.GetRow().Cells["id"].Value = true;
                changeSelected();
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }

        }

        /// <summary>
        /// Ticks every row, sets the tick on the current row through SetDataValue, then rebuilds
        /// the copy so the second grid matches.
        /// </summary>
        private void DoInsertAll()
        {
            try
            {
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    dataGridView1.GetRows()[i].Cells["id"].Value = true;
                dataGridView1.SetDataValue("id", true);
                changeSelected();
            }
            catch (Exception ex)
            {
                ShowErrorMessage(ex.Message);
            }    
        }
        
        private bool isVisitorVersion()
        {
            return true;
        }

        /// <summary>
        /// Qdata and q are deferred LINQ queries. The foreach, q.Count() and each q.Sum parse the
        /// rows and group them again every time. Each long.Parse throws FormatException on an empty
        /// or DBNull cell, since DBNull prints as an empty string.
        /// </summary>
        private void CalculatePorsant()
        {
            long azfactorNumber = 0;
            long tafactorNumber = long.MaxValue;
            long factorNo = 0;
            
            #region TopFlowPanel
            var Qdata = from dtRow in dtAlameTasviyehFactor.AsEnumerable()
                                      select new ListFactorLevelAFloat
                                      {
                                          LevelFirstId = long.Parse( dtRow[ "Level1" ].ToString() ),
                                          LevelSecondId = long.Parse( dtRow[ "Level2" ].ToString() ),
                                          LevelThirdId = long.Parse( dtRow[ "Level3" ].ToString() ),
                                          LevelFourthId = long.Parse( dtRow[ "Level4" ].ToString() ),
                                          LevelFifthId = long.Parse( dtRow[ "Level5" ].ToString() ),
                                          LevelSixthId = long.Parse( dtRow[ "Level6" ].ToString() ),
                                          Barkode = dtRow[ "Barkode" ].ToString()== null ? 0 : double.Parse( dtRow[ "Barkode" ].ToString() ),
                                          Serial = dtRow[ "Serial" ].ToString(),
                                          EventId = long.Parse( dtRow[ "EventId" ].ToString() ),
                                          FactorRowNumber = long.Parse( dtRow[ "FactorRowNumber" ].ToString() ),
                                          CodeKala = long.Parse(dtRow["CodeKala2"].ToString()),
                                          Level3CodeExp=dtRow["codeexp"].ToString(),
                                          visId=(int)dtRow["visId"],
                                          basteId=(int)dtRow["basteId"],
                    };
            // Groups by six keys. Each key is computed from its level and the levels after it,
            // padded with zeros, and each group sums GetMablagh for the cost named in UCLevel.
            var q = Qdata.GroupBy(p => new
            {
                LowestLevelFirstId = GetLowestLevelId(p.LevelFirstId, p.LevelSecondId, p.LevelThirdId, p.LevelFourthId, p.LevelFifthId, p.LevelSixthId),
                LowestLevelSecondId = GetLowestLevelId(p.LevelSecondId, p.LevelThirdId, p.LevelFourthId, p.LevelFifthId, p.LevelSixthId, 0),
                LowestLevelThirdId = GetLowestLevelId(p.LevelThirdId, p.LevelFourthId, p.LevelFifthId, p.LevelSixthId, 0, 0),
                LowestLevelFourthId = GetLowestLevelId(p.LevelFourthId, p.LevelFifthId, p.LevelSixthId, 0, 0, 0),
                LowestLevelFifthId = GetLowestLevelId(p.LevelFifthId, p.LevelSixthId, 0, 0, 0, 0),
                LowestLevelSixthId = GetLowestLevelId(p.LevelSixthId, 0, 0, 0, 0, 0)
            }, p => p, (Key, grp) => new { Key = Key, Sum = grp.Sum(s => s.GetMablagh(UCLevel.NameOfCost)) }
                  );
            foreach (var item in q)
            {
                // Takes the first row whose lowest level id, looked up with UCLevel's flags,
                // matches any of the group's six keys.
                ListFactorLevelAFloat fact = Qdata.Where(p => p.GetLowestLevelId(true, UCLevel.BestankarAfloat, UCLevel.BdeHkarAfloat, UCLevel.CodeKalaAfloat, UCLevel.BarcodeAfloat, UCLevel.SerialAfloat) == long.Parse(item.Key.LowestLevelSixthId.ToString()) || p.GetLowestLevelId(true, UCLevel.BestankarAfloat, UCLevel.BdeHkarAfloat, UCLevel.CodeKalaAfloat, UCLevel.BarcodeAfloat, UCLevel.SerialAfloat) == long.Parse(item.Key.LowestLevelFifthId.ToString()) || p.GetLowestLevelId(true, UCLevel.BestankarAfloat, UCLevel.BdeHkarAfloat, UCLevel.CodeKalaAfloat, UCLevel.BarcodeAfloat, UCLevel.SerialAfloat) == long.Parse(item.Key.LowestLevelFourthId.ToString()) || p.GetLowestLevelId(true, UCLevel.BestankarAfloat, UCLevel.BdeHkarAfloat, UCLevel.CodeKalaAfloat, UCLevel.BarcodeAfloat, UCLevel.SerialAfloat) == long.Parse(item.Key.LowestLevelThirdId.ToString()) || p.GetLowestLevelId(true, UCLevel.BestankarAfloat, UCLevel.BdeHkarAfloat, UCLevel.CodeKalaAfloat, UCLevel.BarcodeAfloat, UCLevel.SerialAfloat) == long.Parse(item.Key.LowestLevelSecondId.ToString()) || p.GetLowestLevelId(true, UCLevel.BestankarAfloat, UCLevel.BdeHkarAfloat, UCLevel.CodeKalaAfloat, UCLevel.BarcodeAfloat, UCLevel.SerialAfloat) == long.Parse(item.Key.LowestLevelFirstId.ToString())).FirstOrDefault();

                // azfactorNumber ends as the largest EventId and tafactorNumber as the smallest,
                // starting from 0 and long.MaxValue. EventIds 7, 3 and 9 give 9 and 3. factorNo
                // ends as the EventId of the last group.
                if (fact.EventId > azfactorNumber)
                {
                    azfactorNumber = fact.EventId;
                }
                if (fact.EventId < tafactorNumber)
                {
                    tafactorNumber = fact.EventId;
                }
                if (factorNo == 0 || factorNo != fact.EventId)
                {
                    factorNo = fact.EventId;
                }
            }

            // Each total multiplies a group's sum by its visitor or baste factor and adds the
            // products. The net is cast to long, which truncates toward zero, so 1234.9 shows as
            // 1234.
            if (q.Count() > 0)
            {
                labSumVizitor.Value = q.Sum(p => GetVizitorBasteValue(p.Key.LowestLevelFirstId,
                        p.Key.LowestLevelSecondId,p.Key.LowestLevelThirdId, p.Key.LowestLevelFourthId,
                        p.Key.LowestLevelFifthId,p.Key.LowestLevelSixthId)*p.Sum);
                labSumBaste.Value = q.Sum(p => GetBasteBasteValue(p.Key.LowestLevelFirstId,
                        p.Key.LowestLevelSecondId, p.Key.LowestLevelThirdId, p.Key.LowestLevelFourthId,
                        p.Key.LowestLevelFifthId, p.Key.LowestLevelSixthId) * p.Sum);
                labKhales.Value = (long)((decimal)labSumVizitor.Value + (decimal)labSumBaste.Value);
            }
            else
            {
                // With no groups, all three totals are shown as zero.
                labSumVizitor.Value = 0;
                labSumBaste.Value = 0;
                labKhales.Value = 0;
            }
            labTedadFactor.Value = factorNo - azfactorNumber;
            #endregion
        }

        /// <summary>
        /// Runs one UPDATE per ticked row. ExecuteCommand turns {0} into a command parameter. Each
        /// command runs on its own, so an exception on a later row leaves the earlier rows updated,
        /// and the exception leaves through btnShow_Click. When all rows succeed it returns true.
        /// </summary>
        private bool SaveData()
        {
            // Marks the ticked entries settled, so they leave the list; then btnShow leads to DoExit.
            using (var db = new LinqDataBaseDataContext())
                foreach (var row in dataGridView1.GetRows().Where(r => (bool)r.Cells["id"].Value))
                    db.ExecuteCommand("update sanad set tasviyeh = 1 where sanadid = {0}", row.Cells["sanadid"].Value);
            return(true);
        }

        #region ButtonEvent

        /// <summary>
        /// Dispatches on the clicked item's Name. A name with no case does nothing.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            string Name = e.ButtonItem.Name;
            switch (Name)
            {
                case "btnEnter":
                    DoEnter();
                    break;
                case "btnExit":
                    DoExit();
                    break;
                case "btnEnd":
                    DoEnd();
                    break;
                case "btnHome":
                    DoHome();
                    break;
                case "btnSort":
                    DoSort();
                    break;
                case "btnSearch":
                    DoSearch();
                    break;
            }
        }

        /// <summary>
        /// The form closes only when SaveData returns true, so a save that throws keeps it open.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            if (SaveData())
                DoExit();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DoExit();
        }

        #endregion

        #region screen event

        /// <summary>
        /// Sizes and sets up both grids before fetch binds data. After fetch the keys are
        /// registered and the inherited hotkey parameters are set.
        /// </summary>
        private void Browse_AlameTasviyehFactor_Load(object sender, EventArgs e)
        {
            SetGridSize(1);
            SetGrid(1);
            SetGridSize(2);
            SetGrid(2);
            if (dataGridView1.GetRows().Count() > 0)
            dataGridView1.GetRows()[0].Selected = true;
            fetch();
            DefineKey();
            DoSetHotkeyParams();
        }
     
        private void Browse_AlameTasviyehFactor_Shown(object sender, EventArgs e)
        {

        }
      
        private void dataGridView1_DataSourceChanged(object sender, EventArgs e)
        {
        }

        private void dataGridView1_SizeChanged(object sender, EventArgs e)
        {
        }

        private void dataGridView2_DataSourceChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns the second grid to its first row each time it is resized.
        /// </summary>
        private void dataGridView2_SizeChanged(object sender, EventArgs e)
        {
            this.dataGridView2.MoveFirst();
        }

        #endregion

        private void SetRoozHeader(long Event_ID, DataBaseControlers.DstFactor dstFactor)
        {
        }

        /// <summary>
        /// components holds bubbleBarTab1. base.Dispose disposes the child controls.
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
        /// gb1 and gp2 each hold one grid docked Fill. tableLayoutPanel2 holds the totals and the
        /// two buttons, and only btnShow and btnCancel get Click handlers here. The Fill panel is
        /// added before the Bottom bubble bar, so the bar claims its strip first.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.labSumTakhfif = new UserControls.UCLabel();
            this.laSumMablag = new UserControls.UCLabel();
            this.labSumMablag = new UserControls.UCLabel();
            this.laSumTakhfif = new UserControls.UCLabel();
            this.dataGridView1 = new Amin8DataGridView();
            this.dataGridView2 = new Amin8DataGridView();
            this.lblSearch = new UserControls.UCLabel();
            this.labKhales = new UserControls.UCLabel();
            this.laKhales = new UserControls.UCLabel();
            this.tableLayoutPanel2 = new UserControls.UCTableLayoutPanel();
            this.laTedadFactor = new UserControls.UCLabel();
            this.labTedadFactor = new UserControls.UCLabel();
            this.labSumVizitor = new UserControls.UCLabel();
            this.laSumBaste = new UserControls.UCLabel();
            this.labSumBaste = new UserControls.UCLabel();
            this.laSumVizitor = new UserControls.UCLabel();
            this.gp2 = new UserControls.NewUCGroupPanel();
            this.gb1 = new UserControls.NewUCGroupPanel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.btnCancel = new UserControls.UCButton();
            this.btnShow = new UserControls.UCButton();
            this.ucLabel1 = new UserControls.UCLabel();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.gp2.SuspendLayout();
            this.gb1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.DataSourceChanged += new System.EventHandler(this.dataGridView1_DataSourceChanged);
            this.dataGridView1.SizeChanged += new System.EventHandler(this.dataGridView1_SizeChanged);
            // 
            // dataGridView2
            // 
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView2.DataSourceChanged += new System.EventHandler(this.dataGridView2_DataSourceChanged);
            this.dataGridView2.SizeChanged += new System.EventHandler(this.dataGridView2_SizeChanged);
            // 
            // gb1
            // 
            this.gb1.Name = "gb1";
            this.gb1.Controls.Add(this.dataGridView1);
            // 
            // gp2
            // 
            this.gp2.Name = "gp2";
            this.gp2.Controls.Add(this.dataGridView2);
            // 
            // btnShow
            // 
            this.btnShow.Name = "btnShow";
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.Controls.Add(this.laSumMablag);
            this.tableLayoutPanel2.Controls.Add(this.labSumMablag);
            this.tableLayoutPanel2.Controls.Add(this.laSumTakhfif);
            this.tableLayoutPanel2.Controls.Add(this.labSumTakhfif);
            this.tableLayoutPanel2.Controls.Add(this.laSumVizitor);
            this.tableLayoutPanel2.Controls.Add(this.labSumVizitor);
            this.tableLayoutPanel2.Controls.Add(this.laSumBaste);
            this.tableLayoutPanel2.Controls.Add(this.labSumBaste);
            this.tableLayoutPanel2.Controls.Add(this.laKhales);
            this.tableLayoutPanel2.Controls.Add(this.labKhales);
            this.tableLayoutPanel2.Controls.Add(this.laTedadFactor);
            this.tableLayoutPanel2.Controls.Add(this.labTedadFactor);
            this.tableLayoutPanel2.Controls.Add(this.ucLabel1);
            this.tableLayoutPanel2.Controls.Add(this.btnShow);
            this.tableLayoutPanel2.Controls.Add(this.btnCancel);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Controls.Add(this.lblSearch);
            this.tableLayoutPanel1.Controls.Add(this.gb1);
            this.tableLayoutPanel1.Controls.Add(this.gp2);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2);
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // Browse_AlameTasviyehFactor
            // 
            this.Name = "Browse_AlameTasviyehFactor";
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Load += new System.EventHandler(this.Browse_AlameTasviyehFactor_Load);
            this.Shown += new System.EventHandler(this.Browse_AlameTasviyehFactor_Shown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.gp2.ResumeLayout(false);
            this.gb1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
