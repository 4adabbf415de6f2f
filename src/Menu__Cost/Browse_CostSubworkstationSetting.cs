/*
 * Loads the subworkstations whose parent workstation code equals the ID given to the constructor,
 * shows them in a grid with three ratio columns, and puts the column sums in labels under the
 * grid. Construction builds the column definitions in SetGrid, which calls fetch to read the rows
 * into a binding list bound to the grid and then compute sums and averages. Editing a changed row,
 * or deleting the last remaining row, reloads through fetch. Keyboard shortcuts (Home, End, F10,
 * Delete, +) and the toolbar's exit button drive navigation, deletion, new cells and closing.
 */
using DataBaseControlers;
using DataBaseControlers.Class;
using DataBaseControlers.Class.F_Cost;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Utilities;

namespace Elsanex.Menu__Cost
{
    public class Browse_CostSubworkstationSetting : Amin8Form
    {
        private IContainer components;
        private BindingSource bndCostSubworkstationSetting;
        /// <summary>
        /// Created by fetch on its first run and then kept, so the binding source always points at
        /// this one instance; later loads clear and refill it.
        /// </summary>
        private Amin8BindingList<clsViewCostSubworkstationSetting> lstbndCostSubworkstationSetting;
        private UserControls.NewUCGroupPanel gpAll;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private NewAmin8DataGridView dgvCostSubworkstationSetting;
        private UserControls.UCTableLayoutPanel amin8TableLayoutPanel1;
        private UserControls.UCLabel lab3;
        private UserControls.UCLabel la1;
        private UserControls.UCLabel lab2;
        private UserControls.UCLabel lab1;
        /// <summary>
        /// Column definitions built in SetGrid; fetch assigns Sum and Average on the three ratio
        /// columns, so they must exist before any fetch call.
        /// </summary>
        private ClsColumnProperties ColIDSub;
        private ClsColumnProperties ColWorkStationName;
        private ClsColumnProperties ColMozd;
        private ClsColumnProperties ColSarbar;
        private ClsColumnProperties ColKalamasrafi;
        /// <summary>
        /// Parent workstation code that fetch matches against ParentWorkStationCode; set once in
        /// the constructor.
        /// </summary>
        private Int64 ParentID;

        /// <summary>
        /// The order matters: InitializeComponent creates the grid and binding source that SetGrid
        /// and fetch use, and ParentID must be set before SetGrid triggers the first load.
        /// </summary>
        public Browse_CostSubworkstationSetting(Int64 pParentID, EnSetrr pESetrr, user pCurrentUsers)
        {
            InitializeComponent();

            ParentID = Convert.ToInt64(pParentID);

            SetGrid();
            DefineKey();
        }

        /// <summary>
        /// Home and End jump to the grid's first and last row; F10 closes the form the same way as
        /// the toolbar's exit button.
        /// </summary>
        private void DefineKey()
        {
            base.registerNonInheritedKeyDown(Keys.Home, new Amin8Form.aShortcutDelegate(DoHome));

            base.registerNonInheritedKeyDown(Keys.End, new Amin8Form.aShortcutDelegate(DoEnd));
            
            base.registerNonInheritedKeyDown(Keys.F10, new Amin8Form.aShortcutDelegate(DoExit));
        }

        private void fetch(bool setgrid)
        {
            base.ClearFilter();
            // The workstations under the parent, with their shares; their totals and averages under the grid.
            // (the list is bound once, while empty, and filled anew: Mono's grid fails when a filled list replaces its rows)
            if (lstbndCostSubworkstationSetting == null)
                bndCostSubworkstationSetting.DataSource = lstbndCostSubworkstationSetting = new Amin8BindingList<clsViewCostSubworkstationSetting>();
            lstbndCostSubworkstationSetting.Clear();
            // The foreach runs the query inside the using block, so all rows are read before the
            // data context is disposed.
            using (LinqDataBaseDataContext db = new LinqDataBaseDataContext())
                foreach (clsViewCostSubworkstationSetting row in System.Linq.Queryable.Where(db.GetTable<clsViewCostSubworkstationSetting>(), r => r.ParentWorkStationCode == ParentID))
                    lstbndCostSubworkstationSetting.Add(row);
            // Each average divides its sum by the row count, and with no rows it is set to 0
            // instead of dividing by zero. For example, Mozd ratios 20, 30 and 40 give Sum 90 and
            // Average 30.
            int count = lstbndCostSubworkstationSetting.Count;
            ColMozd.Sum = System.Linq.Enumerable.Sum(lstbndCostSubworkstationSetting, r => r.MozdRatio);
            ColSarbar.Sum = System.Linq.Enumerable.Sum(lstbndCostSubworkstationSetting, r => r.SarbarRatio);
            ColKalamasrafi.Sum = System.Linq.Enumerable.Sum(lstbndCostSubworkstationSetting, r => r.KalamasrafiRatio);
            ColMozd.Average = count == 0 ? 0 : ColMozd.Sum / count;
            ColSarbar.Average = count == 0 ? 0 : ColSarbar.Sum / count;
            ColKalamasrafi.Average = count == 0 ? 0 : ColKalamasrafi.Sum / count;
            // The labels show only the sums, grouped with at most two decimals: a sum of 1234.567
            // shows as 1,234.57 and 1200 as 1,200.
            lab1.Text = ColMozd.Sum.ToString("#,0.##");
            lab2.Text = ColSarbar.Sum.ToString("#,0.##");
            lab3.Text = ColKalamasrafi.Sum.ToString("#,0.##");
        }

        public System.Linq.Expressions.Expression<Func<clsViewCostSubworkstationSetting, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            return null;
        }

        private void SetGrid()
        {
            // IDSub is added with protection Deny, the workstation name with Full, and the three
            // ratios with FullProtected; the ratio cells use currency formats with 0, 2 and 0
            // decimals.
            ColIDSub = new ClsColumnProperties(new DataBaseControlers.clsDynamicProperty(clsViewCostSubworkstationSetting.__p.prIDSub, eProtectionLivel.Deny), new DataBaseControlers.clsColumnProperty(DataGridViewContentAlignment.MiddleLeft, dgvCostSubworkstationSetting));
            ColWorkStationName = new ClsColumnProperties(new DataBaseControlers.clsDynamicProperty(clsViewCostSubworkstationSetting.__p.prWorkStationName, eProtectionLivel.Full), new DataBaseControlers.clsColumnProperty(DataGridViewContentAlignment.MiddleLeft, dgvCostSubworkstationSetting));
            ColMozd = new ClsColumnProperties(new DataBaseControlers.clsDynamicProperty(clsViewCostSubworkstationSetting.__p.prmMozdRatio, eProtectionLivel.FullProtected), new DataBaseControlers.clsColumnProperty(DataGridViewContentAlignment.MiddleCenter, dgvCostSubworkstationSetting, new DataGridViewCellStyle() { Format = "c0" }));
            ColSarbar = new ClsColumnProperties(new DataBaseControlers.clsDynamicProperty(clsViewCostSubworkstationSetting.__p.prmSarbarRatio, eProtectionLivel.FullProtected), new DataBaseControlers.clsColumnProperty(DataGridViewContentAlignment.MiddleCenter, dgvCostSubworkstationSetting, new DataGridViewCellStyle() { Format = "c2" }));
            ColKalamasrafi = new ClsColumnProperties(new DataBaseControlers.clsDynamicProperty(clsViewCostSubworkstationSetting.__p.prmKalamasrafiRatio, eProtectionLivel.FullProtected), new DataBaseControlers.clsColumnProperty(DataGridViewContentAlignment.MiddleCenter, dgvCostSubworkstationSetting, new DataGridViewCellStyle() { Format = "c0" }));

            // Loading comes only after all five columns exist, since fetch assigns to the ratio
            // columns' Sum and Average.
            fetch(true);
        }

        /// <summary>
        /// SetGrid already ran in the constructor; on Load it runs again, building new column
        /// definitions and reloading the rows.
        /// </summary>
        private void frmCostSubworkstationSetting_Load(object sender, EventArgs e)
        {
            SetGrid();
        }

        private void DoHome()
        {
            dgvCostSubworkstationSetting.EnterFirstX(false);
        }

        private void DoEnd()
        {
            dgvCostSubworkstationSetting.EnterLastX(false);
        }

        private void DoExit()
        {
            // The caption is emptied before Close, as in the toolbar's exit case.
            this.Text = string.Empty;
            this.Close();
        }

        private void frmCostSubworkstationSetting_Shown(object sender, EventArgs e)
        {
        }

        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            // Button names are compared in lower case, so any casing of cmdExit closes the form;
            // other buttons do nothing here.
            switch (e.Button.Name.ToLower())
            {
                case "cmdexit":
                    {
                        this.Text = string.Empty;
                        this.Close();
                        break;
                    }
            }
        }

        private void dgvCostSubworkstationSetting_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // The RowChanged flag is read from the sender by reflection; the handler acts only
            // when it is true and a row is current.
            if (Convert.ToBoolean(sender.GetType().GetProperty("RowChanged").GetValue(sender, null)) && bndCostSubworkstationSetting.Current != null)
            {
                clsViewCostSubworkstationSetting newRow = lstbndCostSubworkstationSetting.CloneRow((clsViewCostSubworkstationSetting)bndCostSubworkstationSetting.Current);

                // The current position is reassigned to itself; fetch then clears and refills the
                // list and recomputes the totals.
                int li_rowindex = bndCostSubworkstationSetting.Position;

                bndCostSubworkstationSetting.Position = li_rowindex;


                fetch(false);
            }
        }

        private void dgvCostSubworkstationSetting_OnListChanged(EnGridSummaryCall CallAs)
        {
            // With no rows in the grid, all six summary values are reset to 0; with rows present
            // they stay as fetch set them.
            if (dgvCostSubworkstationSetting.RowCount == 0)
            {
                ColMozd.Sum = 0;
                ColMozd.Average = 0;
                ColSarbar.Sum = 0;
                ColSarbar.Average = 0;
                ColKalamasrafi.Sum = 0;
                ColKalamasrafi.Average = 0;
            }
        }

        private void dgvCostSubworkstationSetting_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Delete:
                    {
                        // Deletion needs a current row that is also selected, plus a Yes answer to
                        // a Yes/No confirmation.
                        if (dgvCostSubworkstationSetting.CurrentRow != null && dgvCostSubworkstationSetting.CurrentRow.Selected && Amin8Message.Message("X", "آیا از حذف این سطر مطمئن می باشید؟", new ShowButton[] { ShowButton.Yes, ShowButton.No }) == eMessageResult.Yes)
                        {
                            int li_rowindex = dgvCostSubworkstationSetting.CurrentRow == null ? 0 : dgvCostSubworkstationSetting.CurrentRow.Index;
                            bndCostSubworkstationSetting.Markfordelete();
                            // If nothing is left, the list is reloaded from the database.
                            // Otherwise the position stays at the old index or is clamped to the
                            // last row: deleting at index 4 with 4 rows left moves to index 3.
                            if (bndCostSubworkstationSetting.Count == 0)
                                fetch(true);
                            else
                            {
                                if (li_rowindex <= bndCostSubworkstationSetting.Count - 1)
                                    bndCostSubworkstationSetting.Position = li_rowindex;
                                else
                                    bndCostSubworkstationSetting.Position = bndCostSubworkstationSetting.Count - 1;
                            }
                        }

                        // Delete is suppressed whether or not the row was removed, so no KeyPress
                        // follows it.
                        e.SuppressKeyPress = true;

                        break;
                    }
            }
        }

        private void dgvCostSubworkstationSetting_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Every key press in the grid is passed on to the grid's EnterKeyPress.
            dgvCostSubworkstationSetting.EnterKeyPress(e);
        }

        private void Browse_CostSubworkstationSetting_KeyPress(object sender, KeyPressEventArgs e)
        {
            // KeyPreview is set on the form, so this handler sees keys before the focused control
            // does. Only + is handled, and only while the grid is the active control.
            switch (e.KeyChar.ToString())
            {
                case "+":
                    // NewCell is given a lambda that returns the current row's IDSub, along with
                    // the column name IDSub.
                    if (this.ActiveControl != null)
                        if (ActiveControl.Name == dgvCostSubworkstationSetting.Name)
                            dgvCostSubworkstationSetting.NewCell(()=>((clsViewCostSubworkstationSetting)dgvCostSubworkstationSetting.CurrentRow.DataBoundItem).IDSub,"IDSub");
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the binding source and the bubble bar
            // tab, before the base form disposes.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the toolbar docks at the top and the summary labels at the bottom. The
        /// grid fills the rest and is bound to the binding source, and the grid and form events are
        /// wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bndCostSubworkstationSetting = new System.Windows.Forms.BindingSource(this.components);
            this.gpAll = new UserControls.NewUCGroupPanel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.dgvCostSubworkstationSetting = new NewAmin8DataGridView();
            this.amin8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.lab3 = new UserControls.UCLabel();
            this.la1 = new UserControls.UCLabel();
            this.lab2 = new UserControls.UCLabel();
            this.lab1 = new UserControls.UCLabel();
            ((System.ComponentModel.ISupportInitialize)(this.bndCostSubworkstationSetting)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCostSubworkstationSetting)).BeginInit();
            this.gpAll.SuspendLayout();
            this.amin8TableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpAll
            // 
            this.gpAll.Controls.Add(this.dgvCostSubworkstationSetting);
            this.gpAll.Controls.Add(this.amin8TableLayoutPanel1);
            this.gpAll.Controls.Add(this.amin8BubbleBar1);
            this.gpAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpAll.Name = "gpAll";
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += this.amin8BubbleBar1_ButtonClick;
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            // 
            // dgvCostSubworkstationSetting
            // 
            this.dgvCostSubworkstationSetting.DataSource = this.bndCostSubworkstationSetting;
            this.dgvCostSubworkstationSetting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCostSubworkstationSetting.Name = "dgvCostSubworkstationSetting";
            this.dgvCostSubworkstationSetting.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvCostSubworkstationSetting_CellValueChanged);
            this.dgvCostSubworkstationSetting.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvCostSubworkstationSetting_KeyDown);
            this.dgvCostSubworkstationSetting.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvCostSubworkstationSetting_KeyPress);
            this.dgvCostSubworkstationSetting.OnListChanged += this.dgvCostSubworkstationSetting_OnListChanged;
            // 
            // amin8TableLayoutPanel1
            // 
            this.amin8TableLayoutPanel1.Controls.Add(this.lab1);
            this.amin8TableLayoutPanel1.Controls.Add(this.la1);
            this.amin8TableLayoutPanel1.Controls.Add(this.lab2);
            this.amin8TableLayoutPanel1.Controls.Add(this.lab3);
            this.amin8TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.amin8TableLayoutPanel1.Name = "amin8TableLayoutPanel1";
            // 
            // lab3
            // 
            this.lab3.Name = "lab3";
            // 
            // la1
            // 
            this.la1.Name = "la1";
            // 
            // lab2
            // 
            this.lab2.Name = "lab2";
            // 
            // lab1
            // 
            this.lab1.Name = "lab1";
            // 
            // Browse_CostSubworkstationSetting
            // 
            this.Controls.Add(this.gpAll);
            this.KeyPreview = true;
            this.Name = "Browse_CostSubworkstationSetting";
            this.Load += new System.EventHandler(this.frmCostSubworkstationSetting_Load);
            this.Shown += new System.EventHandler(this.frmCostSubworkstationSetting_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Browse_CostSubworkstationSetting_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.bndCostSubworkstationSetting)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCostSubworkstationSetting)).EndInit();
            this.amin8TableLayoutPanel1.ResumeLayout(false);
            this.gpAll.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
