/*
 * Shows a customer-club points history in a grid, filtered by the customer, date range, points
 * range and titles passed to the constructor. The constructor only stores these filters, and
 * nothing is read until the Shown event. Shown first restores the grid layout through SetGrid,
 * then calls fetch to load the matching rows into the BindingSource ds behind dataGridView1.
 * Toolbar buttons and keys route to small Do methods that move the ds position, change the row
 * selection, close the form or reload. The grid layout is saved again when the form closes.
 */
namespace Elsanex.MiriTro.Menu__ClienteleClub
{
    using DataBaseControlers;
    using DevComponents.DotNetBar;
    using Janus.Windows.GridEX;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Windows.Forms;
    using UserControls;
    using Utilities;
    public class Browse_ClienteleClubDossierPrestige : Amin8Form
    {
        /// <summary>
        /// Customer whose records are shown; 0 shows the records of every customer.
        /// </summary>
        private long CodeCustomer;
        private string nameCustomer;
        /// <summary>
        /// Date bounds compared as text against each row's Tarikh; null or empty drops that bound.
        /// </summary>
        private string MaxDate;
        private string MinDate;
        /// <summary>
        /// Inclusive points bounds that are always applied; with both at 0, only rows whose
        /// Prestige is exactly 0 are shown.
        /// </summary>
        private double MinPrestige;
        private double MaxPrestige;
        /// <summary>
        /// Only its first column is read, as the titles to keep; null, no columns or no rows all
        /// mean every title.
        /// </summary>
        private System.Data.DataTable dtSelectedTitle;
        private Amin8BubbleBar amin8BubbleBar1;
        private BubbleBarTab bubbleBarTab1;
        private BubbleButton mbtnDeleteAll;
        private NewUCGroupPanel amin8GroupPanel1;
        private NewAmin8DataGridView dataGridView1;
        private BindingSource ds;
        private IContainer components;
        public UCLabel lab_Search;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Rebuilt from scratch on each fetch and bound to ds only when the load succeeds.
        /// </summary>
        private DataBaseControlers.Amin8BindingList<clsViewClienteleClubDossierPrestige> AListclsViewClienteleClubDossierPrestige;

        public clsViewClienteleClubDossierPrestige clsViewClienteleClubDossierPrestige
        {
            get;
            set;
        }

        /// <summary>
        /// Only stores the filters; loading waits for the Shown event, so the grid layout is
        /// restored before rows arrive.
        /// </summary>
        public Browse_ClienteleClubDossierPrestige(EnSetrr pESetrr, user pCurrentUser, long CodeCustomer, string nameCustomer, string MaxDate, string MinDate, double MinPrestige, double MaxPrestige, DataTable dtSelectedTitle)
        {
            InitializeComponent();
            ESetrr = pESetrr;
            this.CurrentUser = pCurrentUser;
            this.CodeCustomer = CodeCustomer;
            this.nameCustomer = nameCustomer;
            this.MaxDate = MaxDate;
            this.MinDate = MinDate;
            this.MinPrestige = MinPrestige;
            this.MaxPrestige = MaxPrestige;
            this.dtSelectedTitle = dtSelectedTitle;
        }
        /// <summary>
        /// Dispatches by the clicked button's Name; only the matching test acts. The mbtnDeleteAll
        /// button deletes nothing: it goes through Evaluate to a fresh fetch.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            if (e.Button.Name == "mbtnClose")
                DoExit();
            if (e.Button.Name == "mbtnPrint")
                DoPrint(false);
            if (e.Button.Name == "mbtnPrintPreview")
                DoPrint(true);
            if (e.Button.Name == "mbtnHome")
                DoHome();
            if (e.Button.Name == "mbtnEnd")
                DoEnd();
            if (e.Button.Name == "mbtnSelectAll")
                DoSelectAll();
            if (e.Button.Name == "mbtnReverseSelect")
                DoReverseSelect();
            if (e.Button.Name == "mbtnDeleteAll")
                Evaluate();
        }

        /// <summary>
        /// Saves the grid layout that SetGrid restores on the next opening.
        /// </summary>
        private void Browse_ClienteleClubDossierPrestige_FormClosing(object sender, FormClosingEventArgs e)
        {
            dataGridView1.SaveSetting();
        }

        /// <summary>
        /// KeyPreview is set, so these keys reach the form before the focused grid, and setting
        /// Handled keeps the grid from acting on the same keystroke.
        /// </summary>
        private void Browse_ClienteleClubDossierPrestige_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.A) { e.Handled = true; DoSelectAll(); return; }
            if (e.Control && e.KeyCode == Keys.R) { e.Handled = true; DoReverseSelect(); return; }
            if (e.KeyCode == Keys.Escape) { e.Handled = true; DoExit(); return; }
            if (e.KeyCode == Keys.End) { e.Handled = true; DoEnd(); return; }
            if (e.KeyCode == Keys.Home) { e.Handled = true; DoHome(); return; }
        }

        private void Browse_ClienteleClubDossierPrestige_KeyUp(object sender, KeyEventArgs e)
        {
        }

        private void Browse_ClienteleClubDossierPrestige_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// SetGrid runs first so AutoGenerateColumns is already off when fetch binds rows, and the
        /// bound data adds no columns of its own.
        /// </summary>
        private void Browse_ClienteleClubDossierPrestige_Shown(object sender, EventArgs e)
        {
            SetGrid();
            fetch();
        }

        private void DefineKey()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Moving the position of ds moves the grid's current row with it; DoHome does the same
        /// toward the first row.
        /// </summary>
        private void DoEnd()
        {
            ds.MoveLast();
        }

        private void DoExit()
        {
            Close();
        }

        private void DoHome()
        {
            ds.MoveFirst();
        }

        private void DoPrint(bool Preview)
        {
            if (Preview)
                DoPrintWithPreview();
            else
                DoPrintWithOutPreview();
        }

        private void DoPrintWithOutPreview()
        {
        }

        private void DoPrintWithPreview()
        {
            DoPrintWithOutPreview();
        }

        /// <summary>
        /// Toggles each row on its own, so selected rows become unselected and the rest become
        /// selected.
        /// </summary>
        private void DoReverseSelect()
        {
            foreach (DataGridViewRow r in dataGridView1.Rows)
                r.Selected = !r.Selected;
        }

        private void DoSearch()
        {
        }

        private void DoSelectAll()
        {
            dataGridView1.SelectAll();
        }

        private void DoSelectRow()
        {
        }

        private void DoSort()
        {
        }

        /// <summary>
        /// Reloads with the same stored filters; nothing on this form changes them.
        /// </summary>
        private void Evaluate()
        {
            fetch();
        }

        /// <summary>
        /// The points records of the customer (0: every customer) dated from MinDate to MaxDate, with
        /// points from MinPrestige to MaxPrestige, of the titles chosen (none chosen: every title).
        /// </summary>
        private void fetch()
        {
            // The cursor is put back in finally, whether the load succeeds or fails.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Convert.ToString turns a DBNull cell into an empty string, which then matches
                // only rows whose Title is empty.
                var titles = dtSelectedTitle == null || dtSelectedTitle.Columns.Count == 0 ? new System.Collections.Generic.List<string>()
                    : dtSelectedTitle.Rows.Cast<DataRow>().Select(r => Convert.ToString(r[0])).ToList();
                AListclsViewClienteleClubDossierPrestige = new DataBaseControlers.Amin8BindingList<clsViewClienteleClubDossierPrestige>();
                using (LinqDataBaseDataContext dbContext = new LinqDataBaseDataContext())
                {
                    // The whole view is read into memory by ToList and filtered there. Dates
                    // compare character by character, so bounds hold only for equal-width text:
                    // MinDate '0105' keeps '0110', since at the first differing character '1' is
                    // above '0', yet '9' would sort after '10'. Ties on Tarikh are ordered by Id.
                    var rows = dbContext.GetTable<clsViewClienteleClubDossierPrestige>().ToList().Where(r =>
                        (CodeCustomer == 0 || r.CodeCustomer == CodeCustomer)
                        && (string.IsNullOrEmpty(MinDate) || string.CompareOrdinal(r.Tarikh, MinDate) >= 0)
                        && (string.IsNullOrEmpty(MaxDate) || string.CompareOrdinal(r.Tarikh, MaxDate) <= 0)
                        && r.Prestige >= MinPrestige && r.Prestige <= MaxPrestige
                        && (titles.Count == 0 || titles.Contains(r.Title)))
                        .OrderBy(r => r.Tarikh).ThenBy(r => r.Id);
                    foreach (var item in rows)
                        AListclsViewClienteleClubDossierPrestige.Add(item);
                }
                // Reached only after the whole query succeeds; on an exception the empty catch
                // below leaves the grid showing its previous rows, with no message.
                ds.DataSource = AListclsViewClienteleClubDossierPrestige;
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

        public System.Linq.Expressions.Expression<Func<clsViewClienteleClubDossierPrestige, bool>> filterMethod(string propertyName, string filterString, FilterOperand filterOperand)
        {
            return null;
        }

        /// <summary>
        /// WinForms docks controls from the last added to the first, so the bubble bar takes the
        /// top edge, lab_Search sits under it, panel1 takes the bottom, and the grid fills what
        /// remains.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.dataGridView1 = new NewAmin8DataGridView();
            this.ds = new BindingSource(this.components);
            this.lab_Search = new UCLabel();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new BubbleBarTab(this.components);
            this.mbtnDeleteAll = new BubbleButton();
            this.panel1 = new System.Windows.Forms.Panel();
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
            this.Name = "Browse_ClienteleClubDossierPrestige";
            this.Text = "پرونده امتیاز مشتریان";
            this.ClientSize = new System.Drawing.Size(760, 480);
            this.Load += new EventHandler(this.Browse_ClienteleClubDossierPrestige_Load);
            this.Shown += new EventHandler(this.Browse_ClienteleClubDossierPrestige_Shown);
            this.KeyDown += new KeyEventHandler(this.Browse_ClienteleClubDossierPrestige_KeyDown);
            this.KeyUp += new KeyEventHandler(this.Browse_ClienteleClubDossierPrestige_KeyUp);
            this.FormClosing += new FormClosingEventHandler(this.Browse_ClienteleClubDossierPrestige_FormClosing);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Any exception from loading or restoring the layout is swallowed, and the form still goes
        /// on to load its rows.
        /// </summary>
        private void SetGrid()
        {
            try
            {
                UISetting.GetSetting(this, dataGridView1);
                dataGridView1.AutoGenerateColumns = false;
                dataGridView1.RestoreSetting();
            }
            catch
            {
            }
        }
    }
}
