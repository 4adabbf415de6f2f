/*
 * Shows the FactorType entity table in a grid and lets the user add, edit, delete, search, sort
 * and pick rows, with bubble-bar buttons routed by name through amin8BubbleBar1_ButtonClick to the
 * Do methods. Load runs SetDefault and then the Shown pipeline, which syncs the database, loads
 * the table into dt and the shared view dv, builds and sizes the grid, and switches checkboxes
 * from selectCode. With selectCode "m0" one code is picked through an input box; with "m1" the
 * ticked rows are gathered. The results are left in SelectedRows, dtSelected and
 * dtSelectedListNotSortAndOnlyCode for the caller to read after the form closes. Add, Delete and
 * an Edit whose row is found call fetch again and regroup the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using UserControls;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    public partial class Browse_FactorType : Amin8Form
    {
        /// <summary>
        /// Row index handed in by the caller and passed to fillGridItem each time the Shown
        /// pipeline runs; DoEnd overwrites it with the current row before selecting.
        /// </summary>
        int activeRow;
        /// <summary>
        /// FactorType table as last loaded by fetch; each fetch replaces it.
        /// </summary>
        DataTable dt;//element of class
        /// <summary>
        /// View the grid is bound to. fetch builds it only while it is still null, so later fetches
        /// keep this same object, and DoEdit opens its edit window only while the grid's DataSource
        /// is this instance. It is public, and DoExit clears its filter before closing.
        /// </summary>
        public DataView dv;//element of class
        /// <summary>
        /// finalFilter keeps the filter string that filterDataView returned from the last search or
        /// exit.
        /// </summary>
        string searchExpr, finalFilter;//element of class
        /// <summary>
        /// Column names given to the grid's search in dataGridView1_DataSourceChanged; fetch fills
        /// them before SetGrid binds the grid, so they are set when that event fires.
        /// </summary>
        string[] searchFields;//element of class
        /// <summary>
        /// "m0" means pick one code and "m1" means tick several rows; any other value makes a
        /// double click open the editor instead of selecting.
        /// </summary>
        string selectCode;//element of class

        List<long> m_SelectedRows;
        /// <summary>
        /// DoSelect clears and refills this list but never creates it, so it must already hold a
        /// list when a select runs; after the form closes it holds the chosen value or the FI
        /// values of the ticked rows.
        /// </summary>
        public List<long> SelectedRows
        {
            get { return m_SelectedRows; }
            set { m_SelectedRows = value; }
        }
        DataTable m_dtSelected;
        /// <summary>
        /// Built afresh by each multi-select with the columns FI, FT_Code, Name and AccountingCode,
        /// filled by position from the first four items of each ticked row.
        /// </summary>
        public DataTable dtSelected
        {
            get { return m_dtSelected; }
            set { m_dtSelected = value; }
        }
        List<int> m_dtSelectedListNotSortAndOnlyCode;
        /// <summary>
        /// FI values of the ticked rows parsed as int, in the same order as the rows of dtSelected.
        /// </summary>
        public List<int> dtSelectedListNotSortAndOnlyCode
        {
            get { return m_dtSelectedListNotSortAndOnlyCode; }
            set { m_dtSelectedListNotSortAndOnlyCode = value; }
        }

        private IContainer components;
        private Amin8DataGridView dataGridView1;
        public UCLabel lblSearch;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab3;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab4;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab5;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab6;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab7;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab8;
        private DevComponents.DotNetBar.BubbleButton bubbleButton4;
        private DevComponents.DotNetBar.BubbleButton bubbleButton3;
        private DevComponents.DotNetBar.BubbleButton bubbleButton1;
        private DevComponents.DotNetBar.BubbleButton bubbleButton2;
        private DevComponents.DotNetBar.BubbleButton bubbleButton5;
        private DevComponents.DotNetBar.BubbleButton bubbleButton6;
        private DevComponents.DotNetBar.BubbleButton bubbleButton10;
        private DevComponents.DotNetBar.BubbleButton bubbleButton8;
        private DevComponents.DotNetBar.BubbleButton bubbleButton9;
        private DevComponents.DotNetBar.BubbleButton bubbleButton7;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab9;
        private DevComponents.DotNetBar.BubbleButton bubbleButton11;
        private DevComponents.DotNetBar.BubbleButton bubbleButton12;
        private DevComponents.DotNetBar.BubbleButton bubbleButton13;
        private DevComponents.DotNetBar.BubbleButton bubbleButton14;
        private DevComponents.DotNetBar.BubbleButton bubbleButton15;
        private DevComponents.DotNetBar.BubbleButton bubbleButton16;
        private DevComponents.DotNetBar.BubbleButton bubbleButton17;
        private DevComponents.DotNetBar.BubbleButton bubbleButton18;
        private DevComponents.DotNetBar.BubbleButton bubbleButton36;
        private DevComponents.DotNetBar.BubbleButton bubbleButton35;
        private DevComponents.DotNetBar.BubbleButton bubbleButton34;
        private DevComponents.DotNetBar.BubbleButton bubbleButton33;
        private DevComponents.DotNetBar.BubbleButton bubbleButton32;
        private DevComponents.DotNetBar.BubbleButton bubbleButton31;
        private DevComponents.DotNetBar.BubbleButton bubbleButton30;
        private DevComponents.DotNetBar.BubbleButton bubbleButton29;
        private DevComponents.DotNetBar.BubbleButton bubbleButton19;
        private DevComponents.DotNetBar.BubbleButton bubbleButton20;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab2;
        private NewUCGroupPanel gp;

        /// <summary>
        /// InitializeComponent must run first because DefineKey reaches into the bubble bar tabs it
        /// creates; FRole is set here so SetGrid can pass it on with the user ID.
        /// </summary>
        public Browse_FactorType(user pCurrentUser,
                                    EnSetrr pESetrr,
                                    string selectCode, int activeRow)
        {
            InitializeComponent();

            this.FRole = FormsRoles.em_Browse_Factor_Type;

            this.WindowState = FormWindowState.Maximized;
            this.m_CurrentUser = pCurrentUser;
            this.activeRow = activeRow;
            this.m_ESetrr = pESetrr;
            this.selectCode = selectCode;

            DefineKey();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Initialize
        /// <summary>
        /// Binds shortcut keys from KeyManagement.klst to buttons by tab and button position, so
        /// moving a tab or button in the designer moves the shortcut with the position rather than
        /// with the action.
        /// </summary>
        private void DefineKey()
        {
            amin8BubbleBar1.Tabs[1].Buttons[0].Shortcut = KeyManagement.klst["MI_Browse_Factor_Type_Add"]; ;//add
            amin8BubbleBar1.Tabs[1].Buttons[1].Shortcut = KeyManagement.klst["MI_Browse_Factor_Type_Modify"];//edit
            amin8BubbleBar1.Tabs[1].Buttons[2].Shortcut = KeyManagement.klst["MI_Browse_Factor_Type_Delete"];    //delete
            amin8BubbleBar1.Tabs[3].Buttons[0].Shortcut = KeyManagement.klst["MI_Browse_Factor_Type_Search"];    //search
            amin8BubbleBar1.Tabs[4].Buttons[0].Shortcut = KeyManagement.klst["MI_Browse_Factor_Type_select"];//select
            amin8BubbleBar1.Tabs[4].Buttons[1].Shortcut = KeyManagement.klst["MI_Browse_Factor_Type_Exit"];//exit
            amin8BubbleBar1.Tabs[5].Buttons[0].Shortcut = KeyManagement.klst["MI_Browse_Factor_Type_Sort"];//sort

        }
        /// <summary>
        /// Clears the grid's columns so SetGrid can add its own four, and collapses the bubble bar;
        /// Load runs it once before the Shown pipeline.
        /// </summary>
        private void SetDefault()
        {
            this.Icon = (Icon)rm.GetObject("Icons_folders");
            this.lblSearch.Text = "";
            dataGridView1.HeaderText = CS.languageItems("Browse_FactorType_005");

            dataGridView1.Columns.Clear();
            dataGridView1.SetSuggestedinitialSettings();

            DGVGroupManagment.SetDefault(gp, dataGridView1);
            amin8BubbleBar1.Expanded = false;
        }
        /// <summary>
        /// Each column gets the name it is searched and grouped on, a translated caption and a
        /// DataPropertyName equal to its name, so the grid shows those fields of dv; user rights
        /// are applied last, once the columns exist.
        /// </summary>
        private void SetGrid()
        {
            string[] colNames = {
                                    "FI",
                                    "FT_Code",
                                    "Name",
                                    "AccountingCode"
                                };
            DataGridViewColumn[] cols = {
                                   new DataGridViewTextBoxColumn(),
                                   new DataGridViewTextBoxColumn(),
                                   new DataGridViewTextBoxColumn(),
                                   new DataGridViewTextBoxColumn()
                                                            };
            dataGridView1.Columns.AddRange(cols);
            for (int i = 0; i < cols.Length; i++)
            {
                dataGridView1.Columns[i].Name = colNames[i];
                // the captions its sort dialog names these columns by, in the same order
                dataGridView1.Columns[i].HeaderText = CS.languageItems(new[] { "Browse_Factor_007", "Browse_Factor_008", "Browse_Factor_009", "Browse_Customer_O001" }[i]);
            }
            dataGridView1.Columns[0].DataPropertyName = "FI";//FactorTypeInput (سند ورود)
            dataGridView1.Columns[1].DataPropertyName = "FT_Code";//FactorTypeCode(سند کد)
            dataGridView1.Columns[2].DataPropertyName = "Name";//FactorTypeName(سند نام)
            dataGridView1.Columns[3].DataPropertyName = "AccountingCode";// کد حسابداری
            // Binding the view raises DataSourceChanged, which hands searchFields to the grid.
            dataGridView1.DataSource = dv;
            dataGridView1.AllowUserToAddRows = false;
            dataGridView1.AllowUserToDeleteRows = false;
            dataGridView1.AllowUserToResizeRows = false;
            dataGridView1.ExSetAppertinenceColumn(CurrentUser.ID, FRole);
        }
        /// <summary>
        /// p1 is the label's Location point, read in the label's own coordinates and turned into
        /// form coordinates. gp.Location.Y cancels out of the sum, so the height is
        /// ClientSize.Height minus p1.Y, gp.Height and lblSearch.Height; with a 600-pixel client
        /// area, p1.Y 80, gp.Height 30 and a 20-pixel label the grid gets 470 pixels. Each call,
        /// including every resize, also adds 5 more pixels to the header height.
        /// </summary>
        private void SetGridSize()
        {
            Point p1 = this.PointToClient(lblSearch.PointToScreen(new Point(lblSearch.Location.X, lblSearch.Location.Y)));
            dataGridView1.ColumnHeadersHeight += 5;
            dataGridView1.Update();
            int h = this.ClientSize.Height - (gp.Location.Y + gp.Height + lblSearch.Height + (p1.Y - gp.Location.Y));
            dataGridView1.Height = h;
            dataGridView1.Refresh();
        }
        /// <summary>
        /// Reloads the FactorType entity into dt on every call; the search fields use the same four
        /// names as the grid columns, and the grid is regrouped at the end.
        /// </summary>
        private void fetch()
        {
            dt = DataBase.Amin8Entity("FactorType");
            dv = dv ?? new DataView(dt);
            searchFields = new string[] { "FI", "FT_Code", "Name", "AccountingCode"  };
            DGVGroupManagment.SetGroupColumn(gp, dataGridView1);
        }
        /// <summary>
        /// Values other than "m0" and "m1" leave the checkbox setting unchanged.
        /// </summary>
        private void SetSelect()
        {
            if (selectCode == "m1") dataGridView1.CheckBoxes = true;
            else if (selectCode == "m0")
            {
                dataGridView1.CheckBoxes = false;
            }
        }
        #endregion Initialize
        #region ExecMethod
        /// <summary>
        /// Both branches stop without closing when the grid has no rows. For "m0" it lists every FI
        /// of the underlying table, not only the filtered rows, in an input box; a result of -1
        /// returns with the form still open, and any other result becomes the only entry of
        /// SelectedRows before the form closes.
        /// </summary>
        private void DoSelect()
        {
            if (selectCode == "m0")//یک انتخاب
            {
                //میزان طول همه داده های گرید
                int totRowCount = dataGridView1.VH.totalRowsCount(false);
                if (totRowCount == 0) return;

                // The grid's data source is cast to DataView, so the grid must still be bound to a
                // view here.
                DataView dv = (DataView)dataGridView1.DataSource;
                DataTable dt = dv.Table;
                List<string> str = new List<string>();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    str.Add(dt.Rows[i]["FI"].ToString());
                }
                long val = ControlLib.InputBox(this.CS.languageItems("Browse_Factor_002"), this.CS.languageItems("Browse_Factor_004"), str, 0, 0);
                amin8BubbleBar1.Expanded = false;

                if (val == -1)
                    return;

                SelectedRows.Clear();
                SelectedRows.Add(val);
                this.Close();
            }
            else //چند انتخاب
            {
                //لیست موقت از داده های انتخاب شده کاربر
                dtSelected = new DataTable();
                // A fresh table each run, so rows ticked in an earlier selection don't carry over;
                // its column order must match the first four items of the source rows, since rows
                // are copied by position.
                dtSelected.Columns.Add("FI");
                dtSelected.Columns.Add("FT_Code");
                dtSelected.Columns.Add("Name");
                dtSelected.Columns.Add("AccountingCode");
                dtSelectedListNotSortAndOnlyCode = new List<int>();

                int index = -1;
                // Cleared before the empty check, so on an empty grid the caller sees no selection
                // and the form stays open.
                SelectedRows.Clear();
                int rowCounter = 0;

                //میزان طول همه داده های گرید
                int totRowCount = dataGridView1.VH.totalRowsCount(false);
                if (totRowCount == 0) return;

                DataView dv = (DataView)dataGridView1.DataSource;
                DataTable dt = dv.Table;
                    // Walks every row of the underlying table and calls ActionWhenSelectedChanged
                    // on each one before its Selected value is read. The table must carry a
                    // boolean Selected column with no nulls, or the cast throws, and each ticked
                    // FI must parse as an int.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        dataGridView1.VH.ActionWhenSelectedChanged(i);
                        if ((bool)dt.Rows[i]["Selected"] == true)
                        {
                            
                            SelectedRows.Add(
                                int.Parse(dt.Rows[i]["FI"].ToString())
                                );                                
                            dtSelected.Rows.Add(dt.Rows[i].ItemArray[0], dt.Rows[i].ItemArray[1], dt.Rows[i].ItemArray[2],dt.Rows[i].ItemArray[3]);
                            rowCounter++;
                        }
                    }
                    // When nothing is ticked the user is asked for a value with no list. A result
                    // of -1 returns and keeps the form open; any other result becomes the only
                    // entry of SelectedRows, while dtSelected and the code list stay empty.
                    if (rowCounter == 0)
                    {
                        long val = ControlLib.InputBox(this.CS.languageItems("Browse_Factor_002"), this.CS.languageItems("Browse_Factor_004"), null, 0, 0);
                        amin8BubbleBar1.Expanded = false;

                        if (val == -1)
                        {
                            return;
                        }

                        SelectedRows.Clear();
                        SelectedRows.Add(val);

                    }
                    index = -1;
                    // The code list is filled in dtSelected order. Example: FI values 5, 7 and 9
                    // with 7 and 9 ticked give SelectedRows [7, 9], dtSelected rows 7 and 9, and
                    // the list [7, 9].
                    for (int i = 0; i < dtSelected.Rows.Count; i++)
                        dtSelectedListNotSortAndOnlyCode.Add(int.Parse(dtSelected.Rows[i].ItemArray[0].ToString()));
                
                    // For each table row, l stops the inner loop from taking a later match, so
                    // index becomes the first dtSelected row with the same FI; index is not reset
                    // between table rows, and that slot is rewritten with the code of the same
                    // dtSelected row. In the example row 5 finds nothing and index stays -1, row 7
                    // writes 7 to slot 0 and row 9 writes 9 to slot 1, so the list keeps its
                    // order.
                    for (int j = 0; j < dt.Rows.Count; j++)
                    {
                        int k;
                        int l = 0;
                        for (k = 0; k < dtSelected.Rows.Count; k++)
                        {
                            if (l == 0)
                                if (dt.Rows[j]["FI"].ToString() == dtSelected.Rows[k][0].ToString())
                                {
                                    index = k;
                                    l = 1; //بدست آمد Index برای این که مقدار 
                                }
                        }
                        if (index != -1)
                        {
                            dtSelectedListNotSortAndOnlyCode[index] = int.Parse(dtSelected.Rows[index][0].ToString());
                        }
                    }

                this.Close();
            }
        }
        /// <summary>
        /// Offers the current search text as the default; the VB InputBox returns an empty string
        /// on cancel, which clears the filter. The text is applied to dv and shown in lblSearch.
        /// </summary>
        private void DoSearch()
        {
            lblSearch.Text = Microsoft.VisualBasic.Interaction.InputBox(CS.languageItems("Browse_Factor_004"), Text, lblSearch.Text);
            finalFilter = dataGridView1.VH.filterDataView(lblSearch.Text, dv);
        }
        /// <summary>
        /// The entries of columnOptions follow the grid column order, so the chosen index is also
        /// the column index.
        /// </summary>
        private void DoSort()
        {
            List<object> columnOptions = new List<object>
                                         {
                                            CS.languageItems("Browse_Factor_007"),
                                            CS.languageItems("Browse_Factor_008"),
                                            CS.languageItems("Browse_Factor_009"),
                                            CS.languageItems("Browse_Customer_O001")
                                         };

            List<object> orderOptions = new List<object>
                                 {
                                    ControlLib.SortAscendingExpr,
                                    ControlLib.SortDescendingExpr,
                                    CS.languageItems("OneFosting_O053")
                                 };
            // Columns 0 and 1 are sorted ascending as soon as they are picked, so cancelling the
            // second prompt leaves them ascending. The fourth option, AccountingCode, matches none
            // of the branches below and leaves the order as it was.
            long sortColumn = ControlLib.InputBox(CS.languageItems("Browse_Factor_010"), CS.languageItems("Browse_Factor_004"), columnOptions, 0, 0);
            if (sortColumn != -1)
            {
                if (sortColumn == 0)
                {
                    dataGridView1.Sort(dataGridView1.Columns[0], ListSortDirection.Ascending);
                }
                if (sortColumn == 1)
                {
                    dataGridView1.Sort(dataGridView1.Columns[1], ListSortDirection.Ascending);
                }
                long sortOrder = ControlLib.InputBox(CS.languageItems("Browse_Factor_010"), CS.languageItems("master_001"), orderOptions, 0, 0);
                // The third order option sorts ascending, like the first. Example: column 2 with
                // order 1 sorts Name descending.
                if (sortOrder != -1)
                {
                    if (sortColumn == 0 && sortOrder == 0)
                        dataGridView1.Sort(dataGridView1.Columns[0], ListSortDirection.Ascending);
                    if (sortColumn == 0 && sortOrder == 1)
                        dataGridView1.Sort(dataGridView1.Columns[0], ListSortDirection.Descending);
                    if (sortColumn == 0 && sortOrder == 2)
                        dataGridView1.Sort(dataGridView1.Columns[0], ListSortDirection.Ascending);
                    if (sortColumn == 1 && sortOrder == 0)
                        dataGridView1.Sort(dataGridView1.Columns[1], ListSortDirection.Ascending);
                    if (sortColumn == 1 && sortOrder == 1)
                        dataGridView1.Sort(dataGridView1.Columns[1], ListSortDirection.Descending);
                    if (sortColumn == 1 && sortOrder == 2)
                        dataGridView1.Sort(dataGridView1.Columns[1], ListSortDirection.Ascending);
                    if (sortColumn == 2 && sortOrder == 0)
                        dataGridView1.Sort(dataGridView1.Columns[2], ListSortDirection.Ascending);
                    if (sortColumn == 2 && sortOrder == 1)
                        dataGridView1.Sort(dataGridView1.Columns[2], ListSortDirection.Descending);
                    if (sortColumn == 2 && sortOrder == 2)
                        dataGridView1.Sort(dataGridView1.Columns[2], ListSortDirection.Ascending);
                }
            }
            amin8BubbleBar1.Expanded = false;
        }
        /// <summary>
        /// Works on the grid's current row, whose first cell is FI. After confirmation the record
        /// is deleted through db; on success the matching row is removed from the cached FactorType
        /// entity and the entities are written back. Success or not, fetch reloads dt and the grid
        /// is regrouped.
        /// </summary>
        private void DoDelete()
        {
            if (ControlLib.getGridSelectedRowCurrent(dataGridView1) == -1)
            {
                ControlLib.showUserMessage(this.CS.languageItems("No_Item_message010"), this.CS.languageItems("Browse_Factor_004"));
                return;
            }
            DialogResult DR = ControlLib.showUserQuestion(CS.languageItems("Browse_Factor_011"), CS.languageItems("Browse_Factor_012"), EnDialogButtonCaption.sbc_OkCancel);
            if (DR == DialogResult.OK)
            {
                amin8BubbleBar1.Expanded = false;
                {
                    object[] keyVal1 = new object[1];
                    keyVal1[0] = dataGridView1.CurrentRow.ExGetValue(0);
                    bool re = db.Delete_AccAccSanad(keyVal1, 1, 1);// را کد حسابداری نوع سند حذف می کند (ELSANEX درSanadType بانک اطلاعاتی و رکورد های مربوطه در جدول) @p1حذف سند مالی. مقدار 
                    if (re == false)
                        MsgBox.MsgWarning(CS.languageItems("Transite_message018"));
                    else
                    {
                        // Only the first matching row is deleted, and the change stays in memory
                        // until sync_Amin8Entities runs.
                        DataRow[] rowsFactorInput = DataBase.Amin8Entity("FactorType").Select("FI= " + keyVal1[0]);                        
                        //---------------------------------------------------------------
                        if (rowsFactorInput.Length > 0)//اگر سند ورودی وجود داشته باشد 
                        {
                            //نوع سند ورودی مربوط به رکورد سند ورودی که ایتم این سند انتخاب گردیده است حذف می شود
                            rowsFactorInput[0].Delete();
                        }

                        //schema به روز کردن جدول
                        DataBase.sync_Amin8Entities(DataBase.AccessToDataBase.Update);
                        amin8BubbleBar1.Expanded = false;
                        MsgBox.MsgInformation(CS.languageItems("Browse_Factor_014"));
                    }
                }
                fetch();
                DGVGroupManagment.SetGroupColumn(gp, dataGridView1);
            }
        }
        /// <summary>
        /// The first cell of the current row is cast to decimal, so it must hold a boxed decimal or
        /// the cast throws. db.SetFactorType receives that code before the edit window is built
        /// from db.newFactorType.Code.
        /// </summary>
        private void DoEdit()
        {
            if (ControlLib.getGridSelectedRowCurrent(dataGridView1) == -1)
            {
                ControlLib.showUserMessage(this.CS.languageItems("No_Item_message010"), this.CS.languageItems("Browse_Factor_004"));
                return;
            }
            else
            {
                zalmerex_financialYearEntity selectedrow = new zalmerex_financialYearEntity();
                selectedrow.Code = (decimal)dataGridView1.CurrentRow.ExGetValue(0);//FC
                db.SetFactorType(selectedrow);// در سیستم با کد حسابداری مشخص AVC_Factor_Type انتخاب نوع سند
                amin8BubbleBar1.Expanded = false;
                // The edit window opens only when the grid is bound to the view of dt.
                if (dataGridView1.DataSource == dv)
                {
                    // FindEntity searches dt, and a negative result shows a message. The found
                    // index is also used as a grid row index to pass that row's height. Show does
                    // not wait for the window, so fetch runs right after it opens, not after the
                    // edit is saved.
                    long Index = ControlLib.FindEntity((decimal)dataGridView1.CurrentRow.ExGetValue(0), CS.languageItems("Browse_Factor_015"), dt);
                    if (Index >= 0)
                    {
                        Transite_FactorType T = new Transite_FactorType(m_CurrentUser, m_ESetrr, db.newFactorType.Code, Index, dataGridView1.Rows[(int)Index].Height, 3);
                        T.ESetrr = m_ESetrr;
                        T.Show();
                        fetch();
                        DGVGroupManagment.SetGroupColumn(gp, dataGridView1);
                    }
                    else
                    {
                        ControlLib.showUserMessage(this.CS.languageItems("Browse_Factor_016"), this.CS.languageItems("Browse_Factor_004"));
                        return;
                    }
                }
            }
        }
        /// <summary>
        /// Opens the editor with code "0", row 0 and a row height of 30; Show returns at once, so
        /// the grid is refetched before the new record is entered.
        /// </summary>
        private void DoAdd()
        {
            amin8BubbleBar1.Expanded = false;
            {
                int iAddedRows = 0;
                Transite_FactorType T = new Transite_FactorType(this.m_CurrentUser, this.m_ESetrr, "0", iAddedRows, 30, 1);
                T.ESetrr = m_ESetrr;
                T.Show();
            }
            fetch();
            DGVGroupManagment.SetGroupColumn(gp, dataGridView1);

        }
        /// <summary>
        /// Clears the filter on the public view before closing, so dv is not left filtered.
        /// </summary>
        private void DoExit()
        {
            finalFilter = dataGridView1.VH.filterDataView("", dv);
            this.Hide();
            this.Close();
        }
        /// <summary>
        /// Remembers the current row in a local that hides the field, then reloads the data, clears
        /// the search, reopens the group panel and reruns the Shown pipeline, which still passes
        /// the field to fillGridItem. The remembered row is restored afterwards, but only when the
        /// grid has rows.
        /// </summary>
        private void DoEnter()
        {
            base.CSSetControlsLanguage(this.Controls, amin8BubbleBar1);


            int activeRow = ControlLib.getGridSelectedRowCurrent(dataGridView1);
            this.fetch();
            dataGridView1.VH.filterDataView("", dv);
            lblSearch.Text = "";
            gp.OpenedPanel();
            this.Browse_FactorType_Shown(this, null);
            if (dataGridView1.Rows.Count > 0)
                ControlLib.updateGrid(dataGridView1, activeRow);
        }
        /// <summary>
        /// When the bubble bar is expanded it is only collapsed. Otherwise the current row's index
        /// is stored in activeRow and DoSelect runs; CurrentRow is read without a check, so a
        /// current row must exist.
        /// </summary>
        private void DoEnd()
        {
            if (amin8BubbleBar1.Expanded == true)
            {
                amin8BubbleBar1.Expanded = false;
                return;
            }
            activeRow = dataGridView1.CurrentRow.Index;
            DoSelect();
        }
        private void DoHome()
        {
            if (amin8BubbleBar1.Expanded == true)
            {
                amin8BubbleBar1.Expanded = false;
            }
        }
        #endregion ExecMethod
        #region Handles
        /// <summary>
        /// Sizes the form from panel1's height plus ControlLib.TrayTop, sets defaults and then
        /// calls the Shown handler directly.
        /// </summary>
        private void Browse_FactorType_Load(object sender, EventArgs e)
        {
            CS.CSDoRulerToForm(this, panel1.Height +ControlLib.TrayTop);
            SetDefault();

            this.Browse_FactorType_Shown(sender, e);
        }
        /// <summary>
        /// The order matters: fetch must run before SetGrid binds dv, the grid must exist before it
        /// is sized and filled at activeRow, and SetSelect sets checkboxes on the finished grid.
        /// </summary>
        private void Browse_FactorType_Shown(object sender, EventArgs e)
        {
            SyncDataBase();

            fetch();
            SetGrid();
            dataGridView1.VH.dgvProperties();

            SetGridSize();
            ControlLib.fillGridItem(dataGridView1, activeRow);
            SetSelect();
            dataGridView1.Refresh();
        }
        private void Browse_FactorType_SizeChanged(object sender, EventArgs e)
        {
            SetGridSize();
        }

        /// <summary>
        /// Clears any selection left by binding and hands the search fields to the grid.
        /// </summary>
        private void dataGridView1_DataSourceChanged(object sender, EventArgs e)
        {
            dataGridView1.ClearSelection();
            dataGridView1.SetSearchColumns(searchFields);
        }
        /// <summary>
        /// Dispatches on the button's Name, so renaming a button in the designer cuts it off from
        /// its action; names with no case do nothing.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            switch (e.Button.Name)
            {
                case "Add": this.DoAdd(); break;
                case "Edit": this.DoEdit(); break;
                case "Delete": this.DoDelete(); break;
                case "Search": this.DoSearch(); break;
                case "Select": this.DoSelect(); break;
                case "Exit": this.DoExit(); break;
                case "Sort": this.DoSort(); break;
            }
        }
        #endregion Handles

        #region StatusBhv

        /// <summary>
        /// In either select mode a double click selects; with any other selectCode it opens the
        /// editor.
        /// </summary>
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            {
                if (selectCode == "m1" || selectCode == "m0")
                    DoSelect();
                else
                    DoEdit();
            }
        }

        #endregion
    }
}
