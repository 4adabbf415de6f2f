/*
 * Shows cost-allocation entries in a grid and, on confirm, stores them and runs a database command
 * for each qualifying column of the call table. On load, DefineKey sets the keys and Fetch reads
 * the stored entries into lda. SetGrid then styles the grid and appends one entry to lda for each
 * column of dstCallFactor.DTableCall after the first, so Fetch must run first. SetGridSize adds
 * further column settings when the form is shown and again whenever the grid is resized.
 * btnShow_Click can be reached by the button, Enter or F12; it copies the grid into the call
 * table, replaces the stored rows with lda, then walks the table's columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using System.Data.Linq;

namespace Elsanex
{
    /// <summary>
    /// Builds one cost-allocation row per column of dstCallFactor.DTableCall. On confirm it writes the
    /// grid's rows back into TblTafsili_Masraf_Tajmi, writes entries for qualifying columns and closes.
    /// </summary>
    public partial class BrowseMasrafTajmi : Amin8Form
    {
        private System.ComponentModel.IContainer components;
        private NewAmin8DataGridView dgv;
        private UserControls.UCButton btnShow;
        private UserControls.UCButton btnCancel;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        /// <summary>
        /// Entries behind the grid. Fetch replaces the list, SetGrid appends to it and
        /// btnShow_Click inserts each entry, so it must be set before SetGrid runs.
        /// </summary>
        private List<clsViewMasrafTajmi> lda;
        /// <summary>
        /// The caller's object. SetGrid reads its DTableCall, and btnShow_Click writes the grid's
        /// edits back into that same table.
        /// </summary>
        private DstFactor dstCallFactor;
        public BrowseMasrafTajmi(DstFactor dstCallFactor)
        {
            InitializeComponent();
            this.dstCallFactor = dstCallFactor;
        }
        /// <summary>
        /// Returns the very list the grid shows. Assigning a new list only replaces the field and
        /// does not rebind the grid.
        /// </summary>
        public List<clsViewMasrafTajmi> VMasrafTajmi { get { return lda; } set { lda = value; } }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the grid, button, bubble-bar and form events. The grid's
        /// DataSourceChanged and CellValueChanged handlers are empty.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.dgv = new NewAmin8DataGridView();
            this.btnShow = new UserControls.UCButton();
            this.btnCancel = new UserControls.UCButton();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.newAmin8GroupPanel1.SuspendLayout();
            this.SuspendLayout();

            this.dgv.Name = "dgv";
            this.dgv.Dock = DockStyle.Fill;
            this.dgv.DataSourceChanged += this.amin8DataGridView1_DataSourceChanged;
            this.dgv.SizeChanged += this.amin8DataGridView1_SizeChanged;
            this.dgv.CellValueChanged += this.amin8DataGridView1_CellValueChanged;

            this.btnShow.Name = "btnShow";
            this.btnShow.Text = "نمایش";
            this.btnShow.Dock = DockStyle.Bottom;
            this.btnShow.Click += this.btnShow_Click;

            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Text = "انصراف";
            this.btnCancel.Dock = DockStyle.Bottom;
            this.btnCancel.Click += this.btnCancel_Click;

            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            this.newAmin8GroupPanel1.Dock = DockStyle.Fill;
            this.newAmin8GroupPanel1.Controls.Add(this.dgv);
            this.newAmin8GroupPanel1.Controls.Add(this.btnShow);
            this.newAmin8GroupPanel1.Controls.Add(this.btnCancel);

            this.bubbleBarTab1.Name = "bubbleBarTab1";

            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = DockStyle.Bottom;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += this.amin8BubbleBar1_ButtonClick;

            this.Controls.Add(this.newAmin8GroupPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Name = "BrowseMasrafTajmi";
            this.Text = "مصارف تجمیعی";
            this.ClientSize = new System.Drawing.Size(900, 450);
            this.Load += this.BrowseMasrafTajmi_Load;
            this.Shown += this.BrowseMasrafTajmi_Shown;
            this.newAmin8GroupPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Escape and Back close through the cancel handler, and Home does the same by way of
        /// DoHome. Enter calls the confirm handler with null arguments, which that handler never
        /// reads.
        /// </summary>
        private void DefineKey()
        {
            DefineKeyDown(Keys.Escape, () => { DoExit(); });
            DefineKeyDown(Keys.Back, () => { DoExit(); });
            DefineKeyDown(Keys.Home, () => { DoHome(); });
            DefineKeyDown(Keys.Down, () => { DoDown(); });
            DefineKeyDown(Keys.Up, () => { DoUp(); });
            DefineKeyDown(Keys.Enter, () => { btnShow_Click(null, null); });
        }

        private void DoExit()
        {
            btnCancel_Click(null, null);
        }

        /// <summary>
        /// Loads every row of the clsViewMasrafTajmi view and keeps those Exp accepts; the
        /// filtering runs in memory after AsEnumerable. The result replaces lda and is bound to the
        /// grid through a new BindingSource.
        /// </summary>
        void Fetch()
        {
            dgv.SuspendLayout();
            lda = (from c in LinqDataBaseDataContext.CurrentContext.clsViewMasrafTajmi.AsEnumerable() where Exp.Compile()(c) select c).ToList();
            dgv.DataSource = new BindingSource { DataSource = lda };
            dgv.ResumeLayout();
        }

        /// <summary>
        /// Maps a grid header to a filter expression over the view. Only the one header in the
        /// switch is known, and it filters on NameHesab; any other name yields null.
        /// </summary>
        public Expression<Func<clsViewMasrafTajmi, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            switch (propertyName)
            {
                case "نام حساب":
                    return filter<clsViewMasrafTajmi>(c => c.NameHesab, filterString, filterOperand);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Sets each column's editability by header text and hides the three code columns. Every
        /// header named here must exist, since the column indexer returns null for an unknown name.
        /// </summary>
        private void SetGridAcces()
        {
            dgv.Columns["علامت"].ReadOnly = false;
            dgv.Columns["عنوان حساب"].ReadOnly = true;
            dgv.Columns["نوع هزینه"].ReadOnly = false;
            dgv.Columns["نوع گروه تفصیلی"].ReadOnly = false;
            dgv.Columns["نوع گروه تفصیلی مشتری"].ReadOnly = false;
            dgv.Columns["تفصیلی دلخواه"].ReadOnly = false;

            dgv.Columns["حساب بستانکار"].ReadOnly = false;
            dgv.Columns["حساب بدهکار"].ReadOnly = false;
            dgv.Columns["درصد هزینه"].ReadOnly = false;

            dgv.Columns["توضیح"].ReadOnly = false;
            dgv.Columns["کد حساب"].Visible = false;
            dgv.Columns["کد حساب بدهکار"].Visible = false;
            dgv.Columns["کد حساب بستانکار"].Visible = false;
        }

        private void SetGrid()
        {
            // Two styles with the same settings: the percentage and description columns use this
            // one, and every other column uses StGrid1.
            StyleGrid StGrid = new StyleGrid();
            StGrid.EditColor = this.BackColor;
            StGrid.TopRedioTitle = 70;
            StGrid.MergeGap = 8;
            StGrid.MergeYPostion += 2;
            StGrid.ReadOnly = true;
            StGrid.TopTitle = 2;


            StyleGrid StGrid1 = new StyleGrid();
            StGrid1.EditColor = this.BackColor;
            StGrid1.TopRedioTitle = 70;
            StGrid1.MergeGap = 8;
            StGrid1.MergeYPostion += 2;
            StGrid1.ReadOnly = true;
            StGrid1.TopTitle = 2;


            List<DataGridView> lstDgv = new List<DataGridView>();
            lstDgv.Add(dgv);

            
            ClsColumnProperties ColMark = new ClsColumnProperties("علامت", "marksign", 50, StGrid1);
            
            
            ClsColumnProperties ColCaption = new ClsColumnProperties("عنوان حساب", "Caption", 150, StGrid1);
            ClsColumnProperties ColCostTypeName = new ClsColumnProperties("عنوان نوع هزینه", "CodeCostType", 180, StGrid1);
            
            ClsColumnProperties ColGrohType = new ClsColumnProperties("نوع گروه تفصیلی", "typekolkol", 120, StGrid1);
            ClsColumnProperties ClsColGrohTypeM = new ClsColumnProperties("نوع گروه تفصیلی مشتری", "typekolkolM", 120, StGrid1);
            ClsColumnProperties ColDelkhah = new ClsColumnProperties("تفصیلی دلخواه", "TafsiliDelKhah", 100, StGrid1);
            ClsColumnProperties ColHesabBes = new ClsColumnProperties("ح. بس.", "hesabbes", 90, StGrid1);
            ClsColumnProperties ColHesabBed = new ClsColumnProperties("ح. بده.", "hesabbed", 90, StGrid1);
            ClsColumnProperties ColDarsd= new ClsColumnProperties("درصد هزینه", "DarsadCost", 60, StGrid);
            ClsColumnProperties ColTozihat = new ClsColumnProperties("توضیحات", "Toziyhat", 100, StGrid);


            ColMark.CadEnAccess = EnAccess.Writable;
            ColCaption.CadEnAccess = EnAccess.Readonly;
            ColCostTypeName.CadEnAccess = EnAccess.Readonly;
            ColCostTypeName.CadStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            ColGrohType.CadEnAccess = EnAccess.Readonly;
            ClsColGrohTypeM.CadEnAccess = EnAccess.Readonly;
            ColDelkhah.CadEnAccess = EnAccess.Readonly;
            ColHesabBes.CadEnAccess = EnAccess.Writable;
            ColHesabBed.CadEnAccess = EnAccess.Writable;
            // Percentages show two decimals, so 12.5 appears as 12.50.
            ColDarsd.CadStyle.Format = "0.00";
            ColDarsd.CadEnAccess = EnAccess.Writable;
            ColTozihat.CadEnAccess = EnAccess.Writable;


            // These grid-wide calls run before the per-column settings below are handed to the
            // grid.
            ReadOnlyGrid(lstDgv );
            AutoGenerateColumn(lstDgv, false);
            ChangeStyleCellOfGrid(lstDgv);


            // Each assignment to CadColumn hands one column's settings to the grid, so these ten
            // lines register ten columns.
            dgv.CadColumn = ColMark;
            dgv.CadColumn = ColCaption;
            dgv.CadColumn = ColCostTypeName;
            dgv.CadColumn = ColGrohType;
            dgv.CadColumn = ClsColGrohTypeM;
            dgv.CadColumn = ColDelkhah;
            dgv.CadColumn = ColHesabBes;
            dgv.CadColumn = ColHesabBed;
            dgv.CadColumn = ColDarsd;
            dgv.CadColumn = ColTozihat;




            // This is the caller's table object. SetGrid only reads its column names and makes
            // rows from it; it never adds those rows to the table.
            DataTable dtTemp = dstCallFactor.DTableCall;


            #region-------- asa good
            // The loop starts at 1, so column 0 never gets an entry; a table with four columns
            // yields three entries.
            for (int i = 1; i < dtTemp.Columns.Count; i++)
            {
                clsViewMasrafTajmi viewMasrafTajmi = new clsViewMasrafTajmi();
                // This row is never added to dtTemp. It only supplies default values for the
                // conversions below and holds the marker while the entry is built.
                var row = dtTemp.NewRow();


                // The marker is the column's name, unless the name is one of the eight setting
                // columns tested below; those get x1 instead.
                row["علامت"] = dtTemp.Columns[i].ColumnName.ToString();


                if (dtTemp.Columns[i].ColumnName.ToString().Equals("تخریب کد حسا بدهکار"))
                {
                    row["علامت"] = "x1";
                }
                else if (dtTemp.Columns[i].ColumnName.ToString().Equals("تخریب کد حسا بدستانکار"))
                {
                    row["علامت"] = "x1";
                }
                else if (dtTemp.Columns[i].ColumnName.ToString().Equals("نوع تفصیلی"))
                {
                    row["علامت"] = "x1";
                }
                else if (dtTemp.Columns[i].ColumnName.ToString().Equals("نوع تفصیلی مشتری"))
                {
                    row["علامت"] = "x1";
                }
                else if (dtTemp.Columns[i].ColumnName.ToString().Equals("تفصیلی"))
                {
                    row["علامت"] = "x1";
                }
                else if (dtTemp.Columns[i].ColumnName.ToString().Equals("نوع هزینه"))
                {
                    row["علامت"] = "x1";
                }
                else if (dtTemp.Columns[i].ColumnName.ToString().Equals("درصد هزینه"))
                {
                    row["علامت"] = "x1";
                }
                else if (dtTemp.Columns[i].ColumnName.ToString().Equals("txt_toz"))
                {
                    row["علامت"] = "x1";
                }

                                    

                // Apart from the marker, every field is read from the row that was never added, so
                // each one is a default value converted to the field's type.
                viewMasrafTajmi.marksign = Convert.ToString(row["علامت"]);
                viewMasrafTajmi.Caption = Convert.ToString(row["عنوان حساب"]);
                viewMasrafTajmi.CodeCostType = Convert.ToInt64(row["نوع هزینه"]);
                viewMasrafTajmi.typekolkol = Convert.ToInt64(row["نوع گروه تفصیلی"]);
                viewMasrafTajmi.typekolkolM = Convert.ToInt64(row["نوع گروه تفصیلی مشتری"]);
                viewMasrafTajmi.TafsiliDelKhah = Convert.ToInt64(row["تفصیلی دلخواه"]);
                viewMasrafTajmi.hesabbes = Convert.ToInt64(row["حساب بستانکار"]);
                viewMasrafTajmi.hesabbed = Convert.ToInt64(row["حساب بدهکار"]);
                viewMasrafTajmi.DarsadCost = Convert.ToDecimal(row["درصد هزینه"]);
                viewMasrafTajmi.Toziyhat = Convert.ToString(row["توضیح"]);

                viewMasrafTajmi.codeTafHesabNew = Convert.ToInt64(row["کد حساب"]);
                viewMasrafTajmi.codeTafHesabbedNew = Convert.ToInt64(row["کد حساب بدهکار"]);
                viewMasrafTajmi.codeTafHesabbesNew = Convert.ToInt64(row["کد حساب بستانکار"]);




                lda.Add(viewMasrafTajmi);
            }
            #endregion
            // Rebinds the grid so it shows the appended entries after Fetch's rows.
            dgv.DataSource = new BindingSource { DataSource = lda };

            DatagridView_Sorting(dgv);
        }

        /// <summary>
        /// Registers eight more column settings on the grid. This runs once when the form is first
        /// shown and again on every grid resize.
        /// </summary>
        private void SetGridSize()
        {
            ClsColumnProperties ColPro_Row = new ClsColumnProperties("Row", "ردیف", 60);
            ColPro_Row.CadStyle.ForeColor = Color.Blue;
            // The pattern '#####' shows 7 as 7 and shows 0 as an empty cell.
            ColPro_Row.CadStyle.Format = "#####";
            ClsColumnProperties ColPro_kTafHesab = new ClsColumnProperties("क0तफहैसँ", "کد حساب", 100);
            ColPro_kTafHesab.CadStyle.ForeColor = Color.Blue;
            ClsColumnProperties ColPro_CaptionHes = new ClsColumnProperties("Captionतफहैसँ", "عنوان", 170);
            ClsColumnProperties ColPro_KTafHesabBes = new ClsColumnProperties("क0तफहैसबे", "کد حساب بس.", 100);
            ClsColumnProperties ColPro_CTafHesabBes = new ClsColumnProperties("Captionतफहैसबे", "عنوان بس.", 170);
            ClsColumnProperties ColPro_CTafHesabBed = new ClsColumnProperties("Captionतफहैसबद", "عنوان بد.", 170);
            ClsColumnProperties ColPro_KTafHesabBed = new ClsColumnProperties("क0तफहैसबद", "کد حساب بد.", 100);

            ClsColumnProperties ColPro_Mark = new ClsColumnProperties("markign", "علامت", 60);

            dgv.CadColumn = ColPro_Row;
            dgv.CadColumn = ColPro_kTafHesab;
            dgv.CadColumn = ColPro_CaptionHes;
            dgv.CadColumn = ColPro_KTafHesabBes;
            dgv.CadColumn = ColPro_CTafHesabBes;
            dgv.CadColumn = ColPro_CTafHesabBed;
            dgv.CadColumn = ColPro_KTafHesabBed;
            dgv.CadColumn = ColPro_Mark;
        }

        /// <summary>
        /// Home closes the form the same way Cancel does.
        /// </summary>
        private void DoHome()
        {
            btnCancel_Click(null, null);
        }

        private void DoEnd()
        {
            dgv.Focus();
        }
        private void Exit()
        {
            Close();
        }

        /// <summary>
        /// The order matters here: Fetch must set lda before SetGrid appends entries to it.
        /// </summary>
        private void BrowseMasrafTajmi_Load(object sender, EventArgs e)
        {
            DefineKey();
            Fetch();
            SetGrid();
        }

        /// <summary>
        /// Column sizes from SetGridSize are applied once the form is on screen, after the grid was
        /// set up during load.
        /// </summary>
        private void BrowseMasrafTajmi_Shown(object sender, EventArgs e)
        {
            SetGridSize();
        }

        private void amin8DataGridView1_DataSourceChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Every grid resize applies SetGridSize again.
        /// </summary>
        private void amin8DataGridView1_SizeChanged(object sender, EventArgs e)
        {
            SetGridSize();
        }

        private void amin8DataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Moves the current row up or down inside the grid's BindingSource. The as-cast yields
        /// null if the grid is bound to anything else.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            switch (e.Button.Name)
            {
                case "bble_Menu_Tranfer_Radif_UP":
                    RadifUp(dgv, dgv.DataSource as BindingSource);
                    break;
                case "bble_Menu_Tranfer_Radif_DOWN":
                    RadifDown(dgv, dgv.DataSource as BindingSource);
                    break;
            }
        }

        /// <summary>
        /// Nothing happens if the grid has no rows or CheckDataGrid returns false. Otherwise the
        /// entries are stored, each qualifying column runs its command, and the form closes.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            if (dgv.RowCount > 0)
            {
                if (CheckDataGrid(dgv))
                {

                    clsExQuery objclsExQuery = new clsExQuery();

                    // The new empty table is replaced at once, so dtDataTable and
                    // dstCallFactor.DTableCall are the same object. Edit_DataTable therefore
                    // writes into the caller's table.
                    DataTable dtDataTable = new DataTable();
                    dtDataTable = dstCallFactor.DTableCall;
                    Edit_DataTable(dgv, dtDataTable);

                    ///////////////////////////////////////ثبت مصارف تجمیعی///////////////////////////////
                    objclsExQuery.StrQuery = "Delete From TblTafsili_Masraf_Tajmi";
                    // Every row of TblTafsili_Masraf_Tajmi is deleted first, then the grid's rows,
                    // with the user's edits and in the grid's order, are written back.
                    LinqDataBaseDataContext.CurrentContext.ExecuteQuery<char>(objclsExQuery.StrQuery);
                    // Each entry becomes one insert, and LINQ to SQL sends its placeholders as
                    // parameters. Null strings are stored as empty strings.
                    foreach (var r in lda)
                        LinqDataBaseDataContext.CurrentContext.ExecuteCommand("insert into TblTafsili_Masraf_Tajmi (marksign, Caption, NameHesab, CodeCostType, typekolkol, typekolkolM, TafsiliDelKhah, hesabbes, hesabbed, DarsadCost, Toziyhat, codeTafHesabNew, codeTafHesabbedNew, codeTafHesabbesNew) values ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10}, {11}, {12}, {13})",
                            r.marksign ?? "", r.Caption ?? "", r.NameHesab ?? "", r.CodeCostType, r.typekolkol, r.typekolkolM, r.TafsiliDelKhah, r.hesabbes, r.hesabbed, r.DarsadCost, r.Toziyhat ?? "", r.codeTafHesabNew, r.codeTafHesabbedNew, r.codeTafHesabbesNew);

                    // Holds the last positive number found in a column name. It starts at 1, which
                    // the check below treats as no number found yet.
                    long code_dst = 1;

                    // Unlike the loop in SetGrid, this loop includes column 0.
                    for (int i = 0; i < dtDataTable.Columns.Count; i++)
                    {
                        long Cod_kehsabbdCalculation;
                        long Code_kolkolCalculation;
                        long Code_KolMccalculation;
                        long code_Selection;



                        long getCode_TafCal;
                        // For the eight setting columns, the five codes come from a fresh row's
                        // default values, not from the table's data.
                        if (dtDataTable.Columns[i].ColumnName.ToString() == "تخریب کد حسا بدهکار" ||
                            dtDataTable.Columns[i].ColumnName.ToString() == "تخریب کد حسا بدستانکار" ||
                            dtDataTable.Columns[i].ColumnName.ToString() == "نوع تفصیلی" ||
                            dtDataTable.Columns[i].ColumnName.ToString() == "نوع تفصیلی مشتری" ||
                            dtDataTable.Columns[i].ColumnName.ToString() == "تفصیلی" ||
                            dtDataTable.Columns[i].ColumnName.ToString() == "نوع هزینه" ||
                            dtDataTable.Columns[i].ColumnName.ToString() == "درصد هزینه" ||
                            dtDataTable.Columns[i].ColumnName.ToString() == "txt_toz"
                            )
                        {
                            getCode_TafCal = Convert.ToInt64(dtDataTable.NewRow()["تخریب کد حسا بدهکار"]);
                            Cod_kehsabbdCalculation = Convert.ToInt64(dtDataTable.NewRow()["تخریب کد حسا بدستانکار"]);
                            Code_kolkolCalculation = Convert.ToInt64(dtDataTable.NewRow()["نوع تفصیلی"]);
                            Code_KolMccalculation = Convert.ToInt64(dtDataTable.NewRow()["نوع تفصیلی مشتری"]);
                            code_Selection = Convert.ToInt64(dtDataTable.NewRow()["تفصیلی"]);

                        }
                        else
                        {
                            // For any other column, rows 0 to 4 hold, in this order, the five
                            // codes sent to the command below.
                            getCode_TafCal = Convert.ToInt64(dtDataTable.Rows[0][i]);

                            Cod_kehsabbdCalculation = Convert.ToInt64(dtDataTable.Rows[1][i]);

                            Code_kolkolCalculation = Convert.ToInt64(dtDataTable.Rows[2][i]);

                            Code_KolMccalculation = Convert.ToInt64(dtDataTable.Rows[3][i]);

                            code_Selection = Convert.ToInt64(dtDataTable.Rows[4][i]);
                        }

                        // Rows 6 and 7 are read for every column, so the table needs at least
                        // eight rows. Row 5 is never read.
                        long getCode_CostType = Convert.ToInt64(dtDataTable.Rows[6][i]);
                        decimal getDarsad_Cost = Convert.ToDecimal(dtDataTable.Rows[7][i]);



                        // A name that is no number, as the setting columns' names, leaves the
                        // previous value too.
                        long code_Column;
                        // For example, a column named 205 sets code_dst to 205, while a column
                        // named 0 or -3 leaves it as it was.
                        if (long.TryParse(dtDataTable.Columns[i].ColumnName.ToString(), out code_Column) && code_Column > 0)
                            code_dst = code_Column;

                        #region --
                        // Columns met before any name greater than 1 are skipped.
                        if (code_dst > 1)
                        {
                            // The outer test also passes on a positive cost type with a positive
                            // percentage, but only the inner condition leads to a command.
                            if ((Code_kolkolCalculation == 12 && Code_KolMccalculation == 23 && code_Selection > 0) || (getCode_CostType > 0 && getDarsad_Cost > 0))
                            {

                                // Example: after a column named 205, values 12, 23 and 9 in rows 2
                                // to 4 send all five codes to the named command. Values 12, 23 and
                                // 0 send nothing.
                                if (Code_kolkolCalculation == 12 && Code_KolMccalculation == 23 && code_Selection > 0)
                                {
                                    objclsExQuery.StrQuery = "احداث کد_حساب_تفصیلی {0},{1},{2},{3},{4}";

                                    LinqDataBaseDataContext.CurrentContext.ExecuteCommand(objclsExQuery.StrQuery,
                                                                  getCode_TafCal,
                                                                  Cod_kehsabbdCalculation,
                                                                  Code_kolkolCalculation,
                                                                  Code_KolMccalculation,
                                                                  code_Selection);
                                }

                            }
                        }
                        #endregion
                    }
                    ///////////////////////////////////////End ثبت مصارف تجمیعی///////////////////////////////
                    Exit();
                }
            }
        }

        #region ----
        /// <summary>
        /// Cancel closes the form without writing anything.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
                 Exit();
        }
        #endregion
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // F11 and F12 press the cancel and show buttons; other keys go on to the defined keys and
            // the controls.
            if (keyData == Keys.F11) clsPublicFunction.ButtonClick(this, btnCancel);
            if (keyData == Keys.F12) clsPublicFunction.ButtonClick(this, btnShow);
            // Returning true for F11 and F12 marks those keys as handled, so the base handling
            // never sees them.
            return keyData == Keys.F11 || keyData == Keys.F12 || base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
