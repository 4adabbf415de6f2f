/*
 * A Windows Forms browse window that lists clsViewVajNagadVaChekAshkhas rows for one date range, a
 * set of viewhesab accounts and three flags, all passed to the constructor. On Load, SetGrid binds
 * an empty list through the ds BindingSource and then calls fetch. Shown, Ctrl+E and the Fetch
 * bubble button call fetch again through Evaluate. fetch refills the shared AListViewCityTownships
 * list, rebinds ds and the navigator, reapplies the grid's sort through DoSort, and restores the
 * current cell. Typing in the search box searches that same list, and the selection keys mark rows
 * by setting xSelected on its items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using Utilities;
using DataBaseControlers;

using UserControls;

using Janus.Windows.GridEX;

using PosInterface;

namespace Elsanex
{
    public class BrowseVajNagadVaChekAshkhas : Amin8Form
    {
        /// <summary>
        /// Row list shared by fetch, DoSort, DoSearch and the selection methods; it is bound to the
        /// grid through ds.
        /// </summary>
        Amin8BindingList<clsViewVajNagadVaChekAshkhas> AListViewCityTownships;
        clsViewVajNagadVaChekAshkhas objViewVajNagadVaChekAshkhas;
        public List<viewhesab> ListViewHesab { get; set; }
        /// <summary>
        /// The query arguments are fixed at construction, so every reload repeats the same query.
        /// </summary>
        readonly string azTarikh;
        readonly string taTarikh;
        bool ShowOnlyHavMandeh;
        bool WithBuy;
        bool WithSale;

        private System.ComponentModel.IContainer components = null;
        private NewAmin8DataGridView dataGridView1;
        private System.Windows.Forms.BindingSource ds;
        public UserControls.UCLabel lab_Search;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private DevComponents.DotNetBar.BubbleButton mbtnDeleteAll;
        private System.Windows.Forms.Panel panel1;
        private UserControls.NewUCGroupPanel amin8GroupPanel1;
        private UserControls.UCTableLayoutPanel TLPanelTel;
        private UserControls.UCLabel ucLabel1;
        private UserControls.UCLabel labMem;
        private UserControls.UCLabel ucLabel3;
        private UserControls.UCLabel labTel;
        private Amin8TextBox txt_Search;
        private UserControls.UCBindingNavigator BindingNavigator1;

        /// <summary>
        /// Only stores the query arguments; no data is read until the Load event runs SetGrid.
        /// </summary>
        public BrowseVajNagadVaChekAshkhas(EnSetrr pESetrr, user pCurrentUser,string azTarikh, string taTarikh, List<viewhesab> ListViewHesab,bool ShowOnlyHavMandeh, bool WithBuy, bool WithSale)
        {
            InitializeComponent();
            ESetrr = pESetrr;
            CurrentUser = pCurrentUser;
            this.ListViewHesab = ListViewHesab;
            this.azTarikh = azTarikh;
            this.taTarikh = taTarikh;
            this.ShowOnlyHavMandeh = ShowOnlyHavMandeh;
            this.WithBuy = WithBuy;
            this.WithSale = WithSale;
        }

        private void BrowseVajNagadVaChekAshkhas_Load(object sender, EventArgs e)
        {
            
            // Each handler below can use ESetrr because the constructor sets it before Load runs.
            amin8BubbleBar1.DoShow(ESetrr);
            // The search label's font is two points smaller than the form's font, in the same
            // family.
            lab_Search.Font = new System.Drawing.Font(this.Font.FontFamily, this.Font.Size - 2, FontStyle.Regular);
            SetGrid();
            TLPanelTel.Visible = false;
            // When the hidden info panel loses focus, input goes back to the search box.
            TLPanelTel.GetFocus += new LocalGotFocusEventHandler(TLPanelTel_GetFocus);
            TLPanelTel.LooseFocus += new LocalLooseFocusEventHandler(TLPanelTel_LooseFocus);
        }

        void TLPanelTel_LooseFocus(object sender, LooseFocusEventArgs e)
        {
            txt_Search.Focus();
        }

        void TLPanelTel_GetFocus(object sender, GetFocusEventArgs e)
        {
            MyEditControls c = (MyEditControls)e.container;
            if (c == null) return;

            switch (c.Name)
            {
                case "txt_caseName":
                    ;
                    break;
                default:
                    break;
            }
        }

        private void BrowseVajNagadVaChekAshkhas_Shown(object sender, EventArgs e)
        {
            Evaluate();
        }

        /// <summary>
        /// KeyPreview is set to true, so these shortcuts reach the form before the focused control.
        /// Each Ctrl case needs Control alone: Ctrl+Shift+E does not match.
        /// </summary>
        private void BrowseVajNagadVaChekAshkhas_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.E:
                    if (e.Modifiers == Keys.Control)
                        Evaluate();
                    break;
                case Keys.F:
                    if (e.Modifiers == Keys.Control)
                        txt_Search.Focus();
                    break;
                case Keys.P:
                    if (e.Modifiers == Keys.Control)
                        this.DoPrintWithPreview();
                    break;
                case Keys.Q:
                    if (e.Modifiers == Keys.Control)
                        this.DoExit();
                    break;
                case Keys.Z:
                    if (e.Modifiers == Keys.Alt)
                        TLPanelTel.Visible = !TLPanelTel.Visible;
                    break;
                
                // Down and Up act as Tab and Shift+Tab. The key is suppressed so the grid does not
                // also move its row.
                case Keys.Down:
                    this.SendKeys("{TAB}", false);
                    e.SuppressKeyPress = true; // eat key
                    break;
                case Keys.Up:
                    this.SendKeys("+{TAB}", false);
                    e.SuppressKeyPress = true; // eat key
                    break;
            }
        }

        /// <summary>
        /// These keys act on release. Escape closes the form, and Insert and Delete change the row
        /// selection.
        /// </summary>
        private void BrowseVajNagadVaChekAshkhas_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.F4:
                    txt_Search.Focus();
                    e.Handled = true;
                    break;
                case Keys.Insert:
                    this.DoSelectAll();
                    break;
                case Keys.Delete:
                    this.DoSelectRow();
                    break;
                case Keys.XButton1:
                    DoHome();
                    break;
                case Keys.XButton2:
                    DoEnd();
                    break;
                case Keys.Escape:
                    this.DoExit();
                    break;
            }
        }

        private void BrowseVajNagadVaChekAshkhas_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            switch (e.Button.Name)
            {
                case Names.bbtn_PrintWithPreview:
                    DoPrintWithPreview();
                    break;
                case Names.bbtn_Exit:
                    DoExit();
                    break;
                case Names.bbtn_Fetch:
                    Evaluate();
                    break;

            }
        }

        private void Evaluate()
        {
           fetch();
        }
        private void fetch()
        {
            // SetGrid assigns an empty list before its first fetch, so that call refills the list
            // in place. The create branch runs only if the field is still null.
            if (AListViewCityTownships == null)
                AListViewCityTownships = Elsanex.Global.gLoginForm.ado.GetClsViewVajNagadVaChekAshkhasBindingList(azTarikh, taTarikh, ListViewHesab, ShowOnlyHavMandeh, WithBuy, WithSale);
            else
                AListViewCityTownships.Fill(azTarikh, taTarikh, ListViewHesab, ShowOnlyHavMandeh, WithBuy, WithSale);

            // Swapping to the type and back makes the next assignment a change even when the same
            // list instance was refilled, which forces ds to rebind.
            ds.DataSource = typeof (clsViewVajNagadVaChekAshkhas);
            ds.DataSource = AListViewCityTownships;
            BindingNavigator1.Bindingsource = ds;

            // The cell address is taken before sorting. A restored cell therefore keeps its row
            // and column position, not its record.
            Point oldP = dataGridView1.CurrentCellAddress;

            DoSort();

            // CurrentCellAddress is (-1,-1) when there is no current cell. Example: old cell (2,5)
            // with only 4 rows left fails 4 > 5, so no cell is set.
            if ((oldP.X >= 0) && (oldP.Y >= 0) && (ds.Count > oldP.Y) && (ds.Count > 0))
            {
                dataGridView1.CurrentCell = dataGridView1.Rows[oldP.Y].Cells[oldP.X];
                DefineKey();
            }
        }

        /// <summary>
        /// Builds a predicate expression over the row type from a property name, an operand and
        /// filter text, using StaticMethods.GetExpression.
        /// </summary>
        public System.Linq.Expressions.Expression<Func<clsViewVajNagadVaChekAshkhas, bool>> filterMethod(string propertyName, String filterString, FilterOperand filterOperand)
        {
            return Elsanex.StaticMethods.GetExpression<clsViewVajNagadVaChekAshkhas>("", propertyName, filterOperand, filterString);
        }


        private void SetGrid()
        {
            try
            {
                // With this off, binding ds adds no column for each property of the row type.
                this.dataGridView1.AutoGenerateColumns = false;
                this.AListViewCityTownships = new Amin8BindingList<clsViewVajNagadVaChekAshkhas>();

                ClsCont.SetGridObjectNameProperty(dataGridView1, typeof(clsViewVajNagadVaChekAshkhas).Name, ESetrr);
                ClsCont.SetCtrlValue<clsViewVajNagadVaChekAshkhas>(panel1, objViewVajNagadVaChekAshkhas, ESetrr);

                ds.DataSource = this.AListViewCityTownships;
                dataGridView1.DataSource = ds;

                // ---- Set Data To Grid ---------
                fetch();
            }
            catch (Exception exp)
            {
                LogManager.AddToExceptionLog(exp.ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name);
                MessageBox.Show(exp.ToString());
            }
        }

        private void DoSort()
        {
            // Queries the rows again with the same arguments; SortByGenericMultipleColumns uses
            // this fresh list to rebuild the bound one.
            List<DataBaseControlers.clsViewVajNagadVaChekAshkhas> ADataBaseControlerList =
                Elsanex.Global.gLoginForm.ado.GetclsViewVajNagadVaChekAshkhasList(azTarikh, taTarikh, ListViewHesab, ShowOnlyHavMandeh, WithBuy, WithSale);
            
            // Takes the first sortable column that shows a sort glyph and maps its
            // DataPropertyName to a property name. Example: a descending column for property X
            // gives " X Descending", and an ascending one gives " X ".
            string order = (from col in dataGridView1.Columns.Cast<DataGridViewColumn>()
                            where col.SortMode != DataGridViewColumnSortMode.NotSortable
                            && col.HeaderCell.SortGlyphDirection != System.Windows.Forms.SortOrder.None
                            select " " + Elsanex.StaticMethods.GetpropertyName<clsViewVajNagadVaChekAshkhas>("", (Elsanex.StaticMethods.GetexplicitColumnFromPropertyDescription<clsViewVajNagadVaChekAshkhas>("", col.DataPropertyName))) + " " + (col.HeaderCell.SortGlyphDirection == System.Windows.Forms.SortOrder.Descending ? "Descending" : "")).FirstOrDefault();

            // If no column shows a glyph, the first grid column's property is used, ascending.
            if (order == null)
                order = Elsanex.StaticMethods.GetpropertyName<clsViewVajNagadVaChekAshkhas>("", (Elsanex.StaticMethods.GetexplicitColumnFromPropertyDescription<clsViewVajNagadVaChekAshkhas>("", dataGridView1.Columns[0].DataPropertyName)));
            order = order.Trim();


            // The list is passed by ref, so the sort call can replace the field that ds and the
            // other methods use.
            dataGridView1.SortByGenericMultipleColumns<clsViewVajNagadVaChekAshkhas>(ref AListViewCityTownships, ADataBaseControlerList, order);
        }

        private void DoSearch()
        {
            Point p = this.dataGridView1.CurrentCellAddress;

            // The search runs over the bound list on every change of the search text, since
            // TextChanged calls DoSearch.
            AListViewCityTownships.Search(txt_Search.Text, SetPropToSearch);

            // The old cell is restored only if its row index still exists after the search.
            if ((p.X >= 0) && (p.Y >= 0) && (ds.Count > p.Y) && (ds.Count > 0))
            {
                dataGridView1.CurrentCell = dataGridView1.Rows[p.Y].Cells[p.X];
                DefineKey();
            }
        }

        private void DoPrint(bool Preview)
        {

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

        private void DoEnd()
        {
        }

        private void DoHome()
        {
        }

        private void DoSelectRow()
        {
            // Clears every mark first, so at most one row stays selected after this.
            dataGridView1.UnselectAllRows(ref AListViewCityTownships);

            if (dataGridView1.CurrentRow == null) return;

            int intHeaderIndex = dataGridView1.CurrentRow.Index;
            try
            {
                // The row's "Row" cell maps the grid row to an index in the list, which can differ
                // once the rows are sorted. If the read or the int cast fails, the error is logged
                // and the grid row index is kept.
                intHeaderIndex = (int)(dataGridView1.Rows[intHeaderIndex]).Cells[Elsanex.StaticMethods.GetpropertyName<clsViewVajNagadVaChekAshkhas>("", (Elsanex.StaticMethods.GetexplicitColumnFromPropertyDescription<clsViewVajNagadVaChekAshkhas>("", "Row")))].Value;

            }
            catch (Exception exp)
            {
                LogManager.AddToExceptionLog(exp.ToString(), System.Reflection.MethodInfo.GetCurrentMethod().Name);
            }

            if (intHeaderIndex > -1)
            {
                // Example: grid row 3 whose Row cell holds 7 marks list item 7.
                AListViewCityTownships[intHeaderIndex].xSelected = true;
                // ResetBindings(false) refreshes the displayed values without rebuilding the
                // grid's columns.
                ds.ResetBindings(false);
                this.dataGridView1.SelectRow(dataGridView1.CurrentCell.RowIndex);
            }
        }

        private void DoSelectAll()
        {
            // The list goes by ref so the grid helper can set the marks on its items; the reset
            // then repaints them.
            dataGridView1.SelectAllRows(ref AListViewCityTownships);
            ds.ResetBindings(false);
        }

        private void DoReverseSelect()
        {
            // Inverts the mark on each row in the same way as DoSelectAll.
            dataGridView1.ReverseSelectRows(ref AListViewCityTownships);
            ds.ResetBindings(false);
        }

        /// <summary>
        /// Registers key combinations with the grid after fetch or DoSearch sets its current cell.
        /// </summary>
        private void DefineKey()
        {
            Keys F2Keys = new Keys();
            Keys F3Keys = new Keys();
            
            // The first value is the bitwise OR of the F1 and F2 key values.
            F2Keys = Keys.F1; F2Keys = F2Keys | Keys.F2;
            F3Keys = Keys.F3;

            

            this.dataGridView1.AddClickableKey(F2Keys);
            this.dataGridView1.AddClickableKey(F3Keys);
            this.dataGridView1.AddClickableKey(Keys.Control | Keys.A);
            this.dataGridView1.AddClickableKey(Keys.Control | Keys.D);
            this.dataGridView1.AddClickableKey(Keys.Control | Keys.R);
        }

        #region { Enden d o } تغییر پایان سلول فعال جدول
        private void dataGridView1_CurrentCellChanged(object sender, EventArgs e)
        {
            if (ds.Count <= 0) return;
        }
        #endregion

        /// <summary>
        /// Disposes the components container, which owns ds and bubbleBarTab1, before the base form
        /// is disposed.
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
        /// Creates and docks the controls and wires every event handler in this class. It sets
        /// KeyPreview so the form's key handlers run first, and makes the search box call DoSearch
        /// on each text change.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataGridView1 = new NewAmin8DataGridView();
            this.ds = new System.Windows.Forms.BindingSource(this.components);
            this.lab_Search = new UserControls.UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.mbtnDeleteAll = new DevComponents.DotNetBar.BubbleButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.amin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.TLPanelTel = new UserControls.UCTableLayoutPanel();
            this.ucLabel1 = new UserControls.UCLabel();
            this.labMem = new UserControls.UCLabel();
            this.ucLabel3 = new UserControls.UCLabel();
            this.labTel = new UserControls.UCLabel();
            this.txt_Search = new Amin8TextBox();
            this.BindingNavigator1 = new UserControls.UCBindingNavigator();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            this.panel1.SuspendLayout();
            this.amin8GroupPanel1.SuspendLayout();
            this.TLPanelTel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.CurrentCellChanged += new System.EventHandler(this.dataGridView1_CurrentCellChanged);
            // 
            // lab_Search
            // 
            this.lab_Search.Dock = System.Windows.Forms.DockStyle.Top;
            this.lab_Search.Name = "lab_Search";
            // 
            // mbtnDeleteAll
            // 
            this.mbtnDeleteAll.Name = "mbtnDeleteAll";
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Buttons.AddRange(new DevComponents.DotNetBar.BubbleButton[] { this.mbtnDeleteAll });
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);
            // 
            // ucLabel1
            // 
            this.ucLabel1.Name = "ucLabel1";
            // 
            // labMem
            // 
            this.labMem.Name = "labMem";
            // 
            // ucLabel3
            // 
            this.ucLabel3.Name = "ucLabel3";
            // 
            // labTel
            // 
            this.labTel.Name = "labTel";
            // 
            // TLPanelTel
            // 
            this.TLPanelTel.Controls.Add(this.ucLabel1);
            this.TLPanelTel.Controls.Add(this.labMem);
            this.TLPanelTel.Controls.Add(this.ucLabel3);
            this.TLPanelTel.Controls.Add(this.labTel);
            this.TLPanelTel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TLPanelTel.Name = "TLPanelTel";
            // 
            // amin8GroupPanel1
            // 
            this.amin8GroupPanel1.Controls.Add(this.TLPanelTel);
            this.amin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amin8GroupPanel1.Name = "amin8GroupPanel1";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.amin8GroupPanel1);
            this.txt_Search.Dock = System.Windows.Forms.DockStyle.Top;
            this.txt_Search.Name = "txt_Search";
            this.txt_Search.TextChanged += (s, e) => DoSearch();
            this.panel1.Controls.Add(this.txt_Search);
            this.panel1.Controls.Add(this.lab_Search);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Name = "panel1";
            // 
            // BrowseVajNagadVaChekAshkhas
            // 
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.BindingNavigator1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BindingNavigator1.Name = "BindingNavigator1";
            this.Controls.Add(this.BindingNavigator1);
            this.KeyPreview = true;
            this.Name = "BrowseVajNagadVaChekAshkhas";
            this.Load += new System.EventHandler(this.BrowseVajNagadVaChekAshkhas_Load);
            this.Shown += new System.EventHandler(this.BrowseVajNagadVaChekAshkhas_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.BrowseVajNagadVaChekAshkhas_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.BrowseVajNagadVaChekAshkhas_KeyUp);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BrowseVajNagadVaChekAshkhas_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.TLPanelTel.ResumeLayout(false);
            this.amin8GroupPanel1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
