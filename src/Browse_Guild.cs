/*
 * A modal guild picker: a grid over a BindingSource, filled with guild rows sorted by name once
 * the form is shown. Control+S takes the current row into ClienteleClubGuild and closes with OK.
 * Escape closes without a choice. Any bubble-bar click reloads the list, and closing the form
 * saves the grid's settings.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using UserControls;

namespace Elsanex
{
    public partial class Browse_Guild : Amin8Form
    {
        private System.ComponentModel.IContainer components;
        NewAmin8DataGridView dataGridView1;
        /// <summary>
        /// The grid's data source and the single point for navigation: DoEnd, DoHome and
        /// DoSelectRow work through its position and Current.
        /// </summary>
        private BindingSource ds;
        public UCLabel lab_Search;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private DevComponents.DotNetBar.BubbleButton mbtnDeleteAll;
        private Panel panel1;
        /// <summary>
        /// Replaced with a new list on each fetch, not cleared, so the old binding stays intact
        /// until the new one is assigned.
        /// </summary>
        Amin8BindingList<guild> AListGuild;
        private NewUCGroupPanel amin8GroupPanel1;
        guild selectedGuild;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The grid is added first so that it fills what the other docked controls leave. The
        /// bubble bar docks at the very top, lab_Search under it, and panel1 at the bottom.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataGridView1 = new NewAmin8DataGridView();
            this.ds = new BindingSource(this.components);
            this.lab_Search = new UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.mbtnDeleteAll = new DevComponents.DotNetBar.BubbleButton();
            this.panel1 = new Panel();
            this.amin8GroupPanel1 = new NewUCGroupPanel();
            this.SuspendLayout();

            this.mbtnDeleteAll.Name = "mbtnDeleteAll";
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.bubbleBarTab1.Buttons.Add(this.mbtnDeleteAll);
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = DockStyle.Top;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.amin8BubbleBar1_ButtonClick);

            this.lab_Search.Name = "lab_Search";
            this.lab_Search.Dock = DockStyle.Top;

            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.DataSource = this.ds;

            this.amin8GroupPanel1.Name = "amin8GroupPanel1";
            this.amin8GroupPanel1.Dock = DockStyle.Fill;
            this.panel1.Name = "panel1";
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Height = 40;
            this.panel1.Controls.Add(this.amin8GroupPanel1);

            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lab_Search);
            this.Controls.Add(this.amin8BubbleBar1);
            this.KeyPreview = true;
            this.Name = "Browse_Guild";
            this.Text = "اصناف";
            this.ClientSize = new System.Drawing.Size(600, 420);
            this.Load += new EventHandler(this.Browse_Guild_Load);
            this.Shown += new EventHandler(this.Browse_Guild_Shown);
            this.KeyDown += new KeyEventHandler(this.Browse_Guild_KeyDown);
            this.KeyUp += new KeyEventHandler(this.Browse_Guild_KeyUp);
            this.FormClosing += new FormClosingEventHandler(this.Browse_Guild_FormClosing);
            this.ResumeLayout(false);
        }

        // propertys
        public DataBaseControlers.guild ClienteleClubGuild
        { get; set; }

        // metodes

        public Browse_Guild(EnSetrr pESetrr, DataBaseControlers.user pCurrentUser)
        {
            // InitializeComponent runs first so that the base-form members are set on a fully
            // built form.
            InitializeComponent();
            ESetrr = pESetrr;
            this.CurrentUser = pCurrentUser;
        }
        private void Browse_Guild_Load(object sender, EventArgs e)
        {
           
        }
        private void Browse_Guild_Shown(object sender, EventArgs e)
        {
            // Runs on Shown rather than Load, so the columns and data are set up after the form
            // first appears.
            SetGrid();
            fetch();
        }
        private void Browse_Guild_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form see keys before the grid does. Setting Handled stops the
            // grid from also acting on Home, End or Control+A.
            if (e.Control && e.KeyCode == Keys.A) { e.Handled = true; DoSelectAll(); return; }
            if (e.Control && e.KeyCode == Keys.R) { e.Handled = true; DoReverseSelect(); return; }
            if (e.Control && e.KeyCode == Keys.S) { e.Handled = true; DoSelectRow(); return; }
            if (e.KeyCode == Keys.Escape) { e.Handled = true; DoExit(); return; }
            if (e.KeyCode == Keys.End) { e.Handled = true; DoEnd(); return; }
            if (e.KeyCode == Keys.Home) { e.Handled = true; DoHome(); return; }
        }        
        private void Browse_Guild_KeyUp(object sender, KeyEventArgs e)
        {
        }
        private void Browse_Guild_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every way the form closes, whether Escape, selection or the window's close
            // box.
            dataGridView1.SaveSetting();
        }
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            // Every button on the bar, whichever it is, reloads the list.
            Evaluate();
        }       
        private void Evaluate()
        {
            fetch();
        }
        /// <summary>The guilds that match the search, by name.</summary>
        private void fetch()
        {
            // The wait cursor is put back in finally, even when the load throws.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                AListGuild = new Amin8BindingList<guild>();
                using (LinqDataBaseDataContext dbContext = new LinqDataBaseDataContext())
                {
                    // The whole table is read and then filtered in memory by IsGuildMatch, then
                    // ordered by Name.
                    foreach (var item in dbContext.GetTable<guild>().ToList().Where(IsGuildMatch).OrderBy(g => g.Name))
                        AListGuild.Add(item);
                }
                // If anything above throws, the catch skips this assignment and the grid keeps
                // showing the previous list.
                ds.DataSource = AListGuild;
                dataGridView1.ForceRefresh();
            }
            catch
            {
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        public System.Linq.Expressions.Expression<Func<guild, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            return null;
        }
        private void SetGrid()
        {
            try
            {
                // captioned as the substations list captions its code and name
                dataGridView1.SetGridColumnsTitle(new System.Collections.Generic.List<ClsColumnProperties> { new ClsColumnProperties("ID", "کد صنف"), new ClsColumnProperties("Name", "نام صنف") });
                UISetting.GetSetting(this, dataGridView1);
                // Set before RestoreSetting so that binding does not add its own columns on top of
                // the configured ones. An exception in this block is swallowed and the grid keeps
                // its current state.
                dataGridView1.AutoGenerateColumns = false;
                dataGridView1.RestoreSetting();
            }
            catch
            {
            }
        }
        private void DoSort()
        {
        }
        private void DoSearch()
        {
        }
        private void DoPrint(bool Preview)
        {
            // Both branches end in DoPrintWithOutPreview.
            if (Preview)
                DoPrintWithPreview();
            else
                DoPrintWithOutPreview();
        }
        private void DoPrintWithPreview()
        {
            DoPrintWithOutPreview();
        }
        private void DoPrintWithOutPreview()
        {
        }
        private void DoExit()
        {
            Close();
        }
        private void DoEnd()
        {
            // Moving the BindingSource position moves the grid's current row with it.
            ds.MoveLast();
        }
        private void DoHome()
        {
            ds.MoveFirst();
        }
        /// <summary>The current guild is the one chosen (ClienteleClubGuild).</summary>
        private void DoSelectRow()
        {
            selectedGuild = ds.Current as guild;
            // Assigned even when null, so a call with no current row clears any earlier choice and
            // leaves the form open.
            ClienteleClubGuild = selectedGuild;
            if (selectedGuild == null)
                return;
            DialogResult = DialogResult.OK;
            Close();
        }
        private void DoSelectAll()
        {
            dataGridView1.SelectAll();
        }
        private void DoReverseSelect()
        {
            // Inverts each row on its own: with rows 1 and 3 of 3 selected, only row 2 ends up
            // selected.
            foreach (DataGridViewRow r in dataGridView1.Rows)
                r.Selected = !r.Selected;
        }
        private void DefineKey()
        {

        }
        
        private bool IsGuildMatch(guild z)
        {
            return true;
        }
    }
}
