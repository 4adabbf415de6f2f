/*
 * A modal dialog for picking one record. It loads a table from SynehKar.GetTable, shows it in a
 * read-only grid through a DataView, and lets the user sort, jump to the first or last row, delete
 * the current row, or choose it. Choosing happens on Enter, a double-click or the Enter button:
 * the chosen row's Code, Name and RecordID are copied into public fields and the form closes with
 * DialogResult.OK. Toolbar clicks and the Enter and Escape keys both lead to the same Do methods.
 * SetGrid runs again after each rebind because fetch always binds a new view.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Utilities;
using DataBaseControlers;
using RichTextBoxExtended;
using UserControls;

namespace Elsanex
{
    public partial class Browse_SelectSynehKar : Fennotro8Form
    {
        private System.ComponentModel.IContainer components;
        public UserControls.UCLabel lblSearch;
        Fennotro8DataGridView dataGridView1;
        UserControls.NewUCGroupPanel gp;
        Fennotro8BubbleBar fennotro8BubbleBar1;
        DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        /// <summary>
        /// Rebuilt on every fetch. A reference taken earlier keeps pointing at the previous table.
        /// </summary>
        public System.Data.DataView dv;
        private string searchExpr;
        private string[] searchFields;
        private string finalFilter;
        System.Data.DataTable dtSynehKar;
        /// <summary>
        /// Only DoEnter fills these three fields. If the dialog closes any other way they keep
        /// their defaults (0, null and an empty Guid), so callers should check for DialogResult.OK
        /// before reading them.
        /// </summary>
        public int codeSynehKar;
        public string nameSynehKar;
        public System.Guid RecordID;
        Enssharh Essharh;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblSearch = new UserControls.UCLabel();
            this.dataGridView1 = new Fennotro8DataGridView();
            this.gp = new UserControls.NewUCGroupPanel();
            this.fennotro8BubbleBar1 = new Fennotro8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.gp.SuspendLayout();
            this.SuspendLayout();

            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Dock = System.Windows.Forms.DockStyle.Top;

            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.DataSourceChanged += new System.EventHandler(this.dataGridView1_DataSourceChanged);
            this.dataGridView1.SizeChanged += new System.EventHandler(this.dataGridView1_SizeChanged);
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);

            this.gp.Name = "gp";
            this.gp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gp.Controls.Add(this.dataGridView1);
            this.gp.Controls.Add(this.lblSearch);

            // add, edit and delete first: the constructor disables the first three for other users
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            foreach (var name in new[] { "btnAdd", "btnEdit", "btnDelete", "btnSearch", "btnSort", "btnEnter", "btnHome", "btnEnd", "btnExit" })
                this.bubbleBarTab1.Buttons.Add(new DevComponents.DotNetBar.BubbleButton { Name = name });
            this.fennotro8BubbleBar1.Name = "fennotro8BubbleBar1";
            this.fennotro8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.fennotro8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.fennotro8BubbleBar1.SelectedTab = this.bubbleBarTab1;
            this.fennotro8BubbleBar1.ButtonClick += new DevComponents.DotNetBar.ClickEventHandler(this.fennotro8BubbleBar1_ButtonClick);

            this.Controls.Add(this.gp);
            this.Controls.Add(this.fennotro8BubbleBar1);
            this.Name = "Browse_SelectSynehKar";
            this.Text = "انتخاب سینه کار";
            this.Load += new System.EventHandler(this.Browse_SelectSynehKar_Load);
            this.Shown += new System.EventHandler(this.Browse_SelectSynehKar_Shown);
            this.gp.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Browse_SelectSynehKar(Enssharh Essharh, user pCurrentUser, EnSetrr pESetrr)
        {
            InitializeComponent();
            // Disabling works by position, so reordering the button list in InitializeComponent
            // changes which actions get locked.
            if (!ArshadKade)
            {
                fennotro8BubbleBar1.Items[0].Enabled = false;
                fennotro8BubbleBar1.Items[1].Enabled = false;
                fennotro8BubbleBar1.Items[2].Enabled = false;
            }
            // Enter and Escape are wired to the same methods as the toolbar's Enter and Exit
            // buttons.
            DefineKey();
            this.Essharh = Essharh;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DefineKey()
        {
            DefineKeyDown(Keys.Enter, DoEnter);
            DefineKeyDown(Keys.Escape, DoExit);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoSearch()
        {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoSort()
        {
            // The guard avoids an index error when the grid has fewer than two columns, for
            // example before any data is bound. Column 1 is whichever column the bound table puts
            // second.
            if (dataGridView1.Columns.Count > 1)
                dataGridView1.Sort(dataGridView1.Columns[1], ListSortDirection.Ascending);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoDelete()
        {
            // With an empty table or no selection there is nothing to delete, so no confirmation
            // is shown.
            if (dataGridView1.CurrentRow == null)
                return;
            if (MessageBox.Show("آیا از حذف ردیف اطمینان دارید؟", @"حذف رکورد جار", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
                return;
            // The RecordID cell must hold a Guid or the cast throws. The full reload that follows
            // rebuilds the view, which drops any sort and resets the current row.
            SynehKar.Delete((System.Guid)dataGridView1.CurrentRow.Cells["RecordID"].Value);
            fetch();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoEdit()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoAdd()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoExit()
        {
            Close();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoEnter()
        {
            if (dataGridView1.CurrentRow == null)
                return;
            DataGridViewRow r = dataGridView1.CurrentRow;
            // Code must hold a boxed int and RecordID a Guid, or the casts throw. Name goes
            // through Convert.ToString, so a null or DBNull value gives an empty string instead of
            // throwing.
            codeSynehKar = (int)r.Cells["Code"].Value;
            nameSynehKar = Convert.ToString(r.Cells["Name"].Value);
            RecordID = (System.Guid)r.Cells["RecordID"].Value;
            // Setting DialogResult on a form shown with ShowDialog closes it. The caller then
            // reads the three fields set above.
            DialogResult = DialogResult.OK;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoEnd()
        {
            dataGridView1.MoveLast();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DoHome()
        {
            dataGridView1.MoveFirst();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Browse_SelectSynehKar_Load(object sender, EventArgs e)
        {
            // SetGrid finds no columns at this point and returns early. The headers are applied
            // later, when fetch binds data and raises DataSourceChanged.
            SetGrid();
            SetGridSize();
            // The width is the primary monitor's width less 100 pixels, for example 1920 becomes
            // 1820.
            this.Width = SystemInformation.PrimaryMonitorSize.Width - 100;
            SetStyle();
            fetch();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetGrid()
        {
            // Columns exist only after binding, so the method returns early until the first fetch.
            // Once Code is present, the code expects RecordID and Name to be present as well.
            if (!dataGridView1.Columns.Contains("Code"))
                return;
            dataGridView1.Columns["RecordID"].Visible = false;
            dataGridView1.Columns["Code"].HeaderText = "کد سینه کار";
            dataGridView1.Columns["Name"].HeaderText = "نام سینه کار";
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetGridSize()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void fetch()
        {
            // Each call reloads the whole table and replaces dv. Assigning the DataSource raises
            // DataSourceChanged, which runs SetGrid again on the new columns.
            dtSynehKar = SynehKar.GetTable();
            dv = new DataView(dtSynehKar);
            dataGridView1.DataSource = dv;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Browse_SelectSynehKar_Shown(object sender, EventArgs e)
        {
            // Focusing the grid makes Enter and the arrow keys act on its rows as soon as the form
            // appears.
            dataGridView1.Focus();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void fennotro8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {
            switch (e.ButtonName)
            {
                case DevComponents.DotNetBar.BubbleButton.BtnDelete: DoDelete(); break;
                case DevComponents.DotNetBar.BubbleButton.BtnSort: DoSort(); break;
                case DevComponents.DotNetBar.BubbleButton.BtnEnter: DoEnter(); break;
                case DevComponents.DotNetBar.BubbleButton.BtnHome: DoHome(); break;
                case DevComponents.DotNetBar.BubbleButton.BtnEnd: DoEnd(); break;
                case DevComponents.DotNetBar.BubbleButton.BtnExit: DoExit(); break;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void dataGridView1_DataSourceChanged(object sender, EventArgs e)
        {
            // Rebinding creates the columns again, so the hidden RecordID column and the headers
            // must be set again.
            SetGrid();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void dataGridView1_SizeChanged(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // DoEnter reads CurrentRow rather than e.RowIndex, so a double-click on a column
            // header also picks whichever row is current.
            DoEnter();
        }
    }
}
