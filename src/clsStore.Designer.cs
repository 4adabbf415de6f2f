using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Facets;
using Utilities;

namespace Elsanex
{
    /// <summary>
    /// The stores screen: the warehouses and showrooms in a grid; a new store takes the name typed, the current one
    /// is renamed to it or deleted. dtWork holds the current store's row.
    /// </summary>
    public partial class clsStore : Amin8Form
    {
        private DataTable dtWork = new DataTable();
        private clsFaDB objFennotroDB = new clsFaDB();
        private DataGridView dataGridViewX1;
        private Amin8TextBox txtName;
        private UserControls.UCButton btnAdd;
        private UserControls.UCButton btnEdit;
        private UserControls.UCButton btnDelete;

        /// <summary>The barcode entered last in the barcode dialog.</summary>
        private static string barc
        {
            get { return frmGetBarCode.barc; }
        }

        public clsStore(user pCurrentUser, EnSetrr pESetrr) : base(pCurrentUser, pESetrr)
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            dataGridViewX1 = new DataGridView { Name = "dataGridViewX1", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
            txtName = new Amin8TextBox { Name = "txtName", Dock = DockStyle.Fill };
            btnAdd = new UserControls.UCButton { Name = "btnAdd", Text = "انبار جدید", Dock = DockStyle.Right };
            btnEdit = new UserControls.UCButton { Name = "btnEdit", Text = "ویرایش", Dock = DockStyle.Right };
            btnDelete = new UserControls.UCButton { Name = "btnDelete", Text = "حذف", Dock = DockStyle.Right };
            var bar = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            bar.Controls.AddRange(new Control[] { txtName, btnDelete, btnEdit, btnAdd });
            Controls.Add(dataGridViewX1);
            Controls.Add(bar);
            ClientSize = new System.Drawing.Size(500, 350);
            Name = "clsStore";
            Text = "انبارها";
            dataGridViewX1.SelectionChanged += (s, e) => TakeCurrent();
            btnAdd.Click += (s, e) => AddStore();
            btnEdit.Click += (s, e) => EditStore();
            btnDelete.Click += (s, e) => DeleteStore();
            Load += Store_Load;
        }

        /// <summary>Shows the stores, in code order.</summary>
        private void Store_Load(object sender, EventArgs e)
        {
            objFennotroDB = new clsFaDB();
            var table = new DataTable("store");
            table.Columns.Add("Code", typeof(int));
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Type", typeof(int));
            foreach (var s in objFennotroDB.store.OrderBy(s => s.Code))
                table.Rows.Add(s.Code, s.Name, s.Type);
            dataGridViewX1.DataSource = table;
            dataGridViewX1.Columns["Code"].HeaderText = "کد انبار";
            dataGridViewX1.Columns["Name"].HeaderText = "نام انبار";
            dataGridViewX1.Columns["Type"].HeaderText = "نوع";
            TakeCurrent();
        }

        /// <summary>Puts the grid's current store into dtWork.</summary>
        private void TakeCurrent()
        {
            var view = dataGridViewX1.CurrentRow == null ? null : dataGridViewX1.CurrentRow.DataBoundItem as DataRowView;
            dtWork = view == null ? new DataTable() : view.Row.Table.Clone();
            if (view != null)
                dtWork.ImportRow(view.Row);
        }

        /// <summary>Adds a warehouse with the next free code and the typed name (refused without a name).</summary>
        private void AddStore()
        {
            if (string.IsNullOrWhiteSpace(txtName.Text))
            {
                UserControls.UserMessages.ShowErrorMessage("نام انبار را وارد کنید");
                return;
            }
            int code = objFennotroDB.store.Select(s => (int?)s.Code).Max() + 1 ?? 1;
            objFennotroDB.store.InsertOnSubmit(new store { Code = code, Name = txtName.Text.Trim(), Type = (int)EnStorr.Anbar });
            objFennotroDB.SubmitChanges();
            dtWork = new DataTable();
            dtWork.Columns.Add("Code", typeof(int));
            dtWork.Rows.Add(code);
            Add();
        }

        /// <summary>Renames the current store to the typed name; the edit may ask for the barcode first.</summary>
        private void EditStore()
        {
            if (dtWork.Rows.Count == 0 || string.IsNullOrWhiteSpace(txtName.Text))
                return;
            objFennotroDB.store.First(s => s.Code == (int)dtWork.Rows[0]["Code"]).Name = txtName.Text.Trim();
            if (!Edit())
                Store_Load(null, EventArgs.Empty);
        }

        private void DeleteStore()
        {
            if (dtWork.Rows.Count == 0 || ShowMsg(EnMsg.Delete) != DialogResult.OK)
                return;
            DoDelete((int)dtWork.Rows[0]["Code"], (string)dtWork.Rows[0]["Name"]);
        }
    }
}
