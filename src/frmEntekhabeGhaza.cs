/*
 * Implements a dialog that picks food or medicine lines: the user enters a warehouse code, an item
 * code and a weight, and each accepted set becomes a row in a grid bound to a data set passed in
 * by the caller. The two constructors differ in the type of that data set and the form type
 * recorded. Both then run SetDefault, SetGrid and FillBindingSource in that order. Leaving the
 * code boxes looks up the warehouse title and the item name. AddRow checks all three inputs before
 * AddNew, whose AddingNew handler builds the row from the current input values.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using Utilities;
using UserControls;
using DataBaseControlers;
using clsDataBase;


namespace Elsanex
{
    public class frmEntekhabeGhaza : Amin8Form
    {
        #region Controls
        private IContainer components;
        private BindingSource bsFeedingStructureFoods;
        private NewUCGroupPanel newAmin8GroupPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        public UCLabel lblCodeAnbar;
        internal Amin8TextBox txtCodeAnbar;
        public UCLabel labNameAnbar;
        private Amin8DataGridView amin8DataGridView1;
        private TableLayoutPanel tableLayoutPanel1;
        private UCButton btnDeleteRow;
        private UCButton btnAddRow;
        private UCTableLayoutPanel ucTableLayoutPanel1;
        public UCLabel ucLabel1;
        internal Amin8TextBox TxtWeight;
        public UCLabel LabTopicCodeCala;
        internal Amin8TextBox txtCodeCala;
        public UCLabel LabNameCala;
        private UCButton ucButton1;
        #endregion

        #region Fields
        decimal TypeCode;
        EnStoreType EStoreType;

        /// <summary>
        /// Records which constructor built the form: برنامه for the feeding structure set, آمار for
        /// the daily status set.
        /// </summary>
        FormType currentFormType;
        /// <summary>
        /// Set by SetDefault from the isFood flag passed to either constructor.
        /// </summary>
        clsDBFishery.ObjectType foodOrMedicine;
        /// <summary>
        /// LoadAnbar uses this to fetch the warehouse title for the typed code.
        /// </summary>
        Selects objSelects = new Selects();
        /// <summary>
        /// True while the grid has focus. Because KeyPreview sends keys to the form first, this
        /// flag stops Escape inside the grid from closing the form, so the grid's own handler can
        /// move focus back to the item code instead.
        /// </summary>
        bool isDataGridActive;
        #endregion        

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            bsFeedingStructureFoods = new BindingSource(components);
            newAmin8GroupPanel1 = new NewUCGroupPanel();
            tableLayoutPanel2 = new TableLayoutPanel();
            lblCodeAnbar = new UCLabel { Text = "کد انبار" };
            txtCodeAnbar = new Amin8TextBox { Name = "txtCodeAnbar" };
            labNameAnbar = new UCLabel { Name = "labNameAnbar" };
            ucTableLayoutPanel1 = new UCTableLayoutPanel();
            LabTopicCodeCala = new UCLabel { Text = "کد کالا" };
            txtCodeCala = new Amin8TextBox { Name = "txtCodeCala" };
            LabNameCala = new UCLabel { Name = "LabNameCala" };
            ucLabel1 = new UCLabel { Text = "وزن" };
            TxtWeight = new Amin8TextBox { Name = "TxtWeight" };
            amin8DataGridView1 = new Amin8DataGridView { Name = "amin8DataGridView1", Dock = DockStyle.Fill, AllowUserToAddRows = false };
            tableLayoutPanel1 = new TableLayoutPanel { ColumnCount = 3, Dock = DockStyle.Bottom, Height = 34 };
            btnAddRow = new UCButton { Name = "btnAddRow", Text = "افزودن", Dock = DockStyle.Fill };
            btnDeleteRow = new UCButton { Name = "btnDeleteRow", Text = "حذف", Dock = DockStyle.Fill };
            ucButton1 = new UCButton { Name = "ucButton1", Text = "تایید", Dock = DockStyle.Fill };
            SuspendLayout();
            // the warehouse, then the item and its weight, over the items picked
            tableLayoutPanel2.ColumnCount = 3;
            tableLayoutPanel2.Dock = DockStyle.Top;
            tableLayoutPanel2.Height = 30;
            tableLayoutPanel2.Controls.Add(lblCodeAnbar, 0, 0);
            tableLayoutPanel2.Controls.Add(txtCodeAnbar, 1, 0);
            tableLayoutPanel2.Controls.Add(labNameAnbar, 2, 0);
            ucTableLayoutPanel1.ColumnCount = 5;
            ucTableLayoutPanel1.Dock = DockStyle.Top;
            ucTableLayoutPanel1.Height = 30;
            ucTableLayoutPanel1.Controls.Add(LabTopicCodeCala, 0, 0);
            ucTableLayoutPanel1.Controls.Add(txtCodeCala, 1, 0);
            ucTableLayoutPanel1.Controls.Add(LabNameCala, 2, 0);
            ucTableLayoutPanel1.Controls.Add(ucLabel1, 3, 0);
            ucTableLayoutPanel1.Controls.Add(TxtWeight, 4, 0);
            tableLayoutPanel1.Controls.Add(btnAddRow, 0, 0);
            tableLayoutPanel1.Controls.Add(btnDeleteRow, 1, 0);
            tableLayoutPanel1.Controls.Add(ucButton1, 2, 0);
            newAmin8GroupPanel1.Dock = DockStyle.Fill;
            newAmin8GroupPanel1.Controls.Add(amin8DataGridView1);
            newAmin8GroupPanel1.Controls.Add(ucTableLayoutPanel1);
            newAmin8GroupPanel1.Controls.Add(tableLayoutPanel2);
            txtCodeAnbar.Leave += txtCodeAnbar_Leave;
            txtCodeCala.Leave += txtCodeCala_Leave;
            txtCodeCala.KeyDown += txtCodeCala_KeyDown;
            amin8DataGridView1.DataError += amin8DataGridView1_DataError;
            amin8DataGridView1.CellValidating += amin8DataGridView1_CellValidating;
            amin8DataGridView1.Enter += amin8DataGridView1_Enter;
            amin8DataGridView1.Leave += amin8DataGridView1_Leave;
            amin8DataGridView1.KeyDown += amin8DataGridView1_KeyDown;
            bsFeedingStructureFoods.AddingNew += bsFeedingStructureFoods_AddingNew;
            btnAddRow.Click += btnAddRow_Click;
            btnDeleteRow.Click += btnDeleteRow_Click;
            ucButton1.Click += ucButton1_Click;
            Controls.Add(newAmin8GroupPanel1);
            Controls.Add(tableLayoutPanel1);
            ClientSize = new System.Drawing.Size(620, 400);
            KeyPreview = true;
            Name = "frmEntekhabeGhaza";
            RightToLeft = RightToLeft.Yes;
            Shown += frmEntekhabeGhaza_Shown;
            KeyDown += frmEntekhabeGhaza_KeyDown;
            FormClosing += frmEntekhabeGhaza_FormClosing;
            ResumeLayout(false);
        }

        #region Properties
        /// <summary>
        /// Returns 0 when the text is empty or not an integer, so "12a" reads as warehouse 0.
        /// </summary>
        public int CodeAnabar
        {
            get
            {
                int code;
                return int.TryParse(txtCodeAnbar.Text, out code) ? code : 0;
            }
            set
            {
                txtCodeAnbar.Text = value.ToString();
            }
        }

        public string nameAnbar
        {
            get
            {
                return labNameAnbar.Text;
            }
            set
            {
                labNameAnbar.Text = value;
            }
        }

        /// <summary>
        /// Returns 0 for text that is not a number. CheckAndSetCala casts this to int, so "12.7" is
        /// looked up as item 12.
        /// </summary>
        public decimal CodeCala
        {
            get
            {
                decimal code;
                return decimal.TryParse(txtCodeCala.Text, out code) ? code : 0;
            }
            set
            {
                txtCodeCala.Text = value.ToString();
            }
        }

        public string nameCala
        {
            get
            {
                return LabNameCala.Text;
            }
            set
            {
                LabNameCala.Text = value;
            }
        }

        /// <summary>
        /// Unparsable text reads as 0, which AddRow treats as a missing weight.
        /// </summary>
        public double MF_Weight
        {
            get
            {
                double weight;
                return double.TryParse(TxtWeight.Text, out weight) ? weight : 0;
            }
            set
            {
                TxtWeight.Text = value.ToString();
            }
        }
        #endregion
        /// <summary>
        /// SetGrid must run before FillBindingSource: it turns off AutoGenerateColumns and builds
        /// the fixed columns before the grid receives its data source.
        /// </summary>
        public frmEntekhabeGhaza(user pCurrentUser, Utilities.EnSetrr pESetrr, clsDBFeedingStructure.FeedingStructurePropertiesSet foodList, string dataMember, bool isFood)
            : base(pCurrentUser, pESetrr)
        {
            InitializeComponent();
            currentFormType = FormType.برنامه;
            SetDefault(isFood);
            SetGrid();
            FillBindingSource(dataMember, feedingStructureFoodsProperties: foodList);
        }

        /// <summary>
        /// Uses the base form's parameterless constructor and binds to a daily status set rather
        /// than a feeding structure set.
        /// </summary>
        public frmEntekhabeGhaza(clsDBDailyStatus.DailyStatusPropertiesSet foodList, string dataMember, bool isFood)
        {
            InitializeComponent();
            currentFormType = FormType.آمار;
            SetDefault(isFood);
            SetGrid();
            FillBindingSource(dataMember, biometriFoodsProperties: foodList);
        }

        /// <summary>
        /// Passing true fills the warehouse name from any preset code without showing an error when
        /// the code is unknown.
        /// </summary>
        private void frmEntekhabeGhaza_Shown(object sender, EventArgs e)
        {
            LoadAnbar(true);
            txtCodeAnbar.Focus();
        }

        private void frmEntekhabeGhaza_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape && !isDataGridActive)
                DoExit();
        }

        /// <summary>
        /// Commits any pending edit to the bound list however the form is closed, including the
        /// window's close button.
        /// </summary>
        private void frmEntekhabeGhaza_FormClosing(object sender, FormClosingEventArgs e)
        {
            bsFeedingStructureFoods.EndEdit();
        }

        private void amin8DataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Suppresses the grid's exception dialog for values that cannot be converted. Weight
            // cells are already checked in CellValidating.
            e.ThrowException = false;
        }

        private void amin8DataGridView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // a weight is a number above zero
            double weight;
            // Only the Weight column can be edited, since SetGrid makes the others read-only. For
            // example, "0" or "abc" cancels validation and keeps focus in the cell.
            if (amin8DataGridView1.Columns[e.ColumnIndex].DataPropertyName == "Weight"
                && (!double.TryParse(Convert.ToString(e.FormattedValue), out weight) || weight <= 0))
                e.Cancel = true;
        }

        private void amin8DataGridView1_Enter(object sender, EventArgs e)
        {
            isDataGridActive = true;
        }


        private void amin8DataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete removes the current row in the same way as the delete button.
            if (e.KeyCode == Keys.Delete)
                DeleteSelectedRow();
            else if (e.KeyCode == Keys.Escape)
                txtCodeCala.Focus();
        }

        private void amin8DataGridView1_Leave(object sender, EventArgs e)
        {
            isDataGridActive = false;
        }

        private void txtCodeAnbar_Leave(object sender, EventArgs e)
        {
            LoadAnbar(false);
        }

        private void txtCodeCala_Leave(object sender, EventArgs e)
        {
            // Refreshes the item name quietly, so an unknown code only clears the name label.
            CheckAndSetCala(ChekMode.ByCode, false);
        }

        private void txtCodeCala_KeyDown(object sender, KeyEventArgs e)
        {
            // Focus moves to the weight box only when the code matches an item. Otherwise the
            // error message is shown and focus stays here.
            if (e.KeyCode == Keys.Enter && CheckAndSetCala(ChekMode.ByCode, true))
                TxtWeight.Focus();
        }
                        
        /// <summary>
        /// بررسی درست یا نادرست بودن کد کالا
        /// </summary>
        private bool CheckAndSetCala(ChekMode mode, bool showMessage)
        {
            // Looks up the item name by idKala. A code that is not found clears the name label.
            // The method returns whether an item was found, and callers use that result to decide
            // focus.
            int code = (int)CodeCala;
            string name;
            using (var db = new LinqDataBaseDataContext())
                name = db.Kalas.Where(k => k.idKala == code).Select(k => k.NameKala).FirstOrDefault();
            nameCala = name ?? string.Empty;
            if (name == null && showMessage)
                MsgBox.ShowError("کد کالا درست نیست");
            return name != null;
        }

        private void bsFeedingStructureFoods_AddingNew(object sender, AddingNewEventArgs e)
        {
            // The new row copies the current input fields, so AddRow must validate them and
            // refresh the names before calling AddNew.
            e.NewObject = new clsDBFishery.FoodOrMedicineProperties { CodeAnbar = CodeAnabar, NameAnbar = nameAnbar, CodeCala = CodeCala, NameCala = nameCala, Weight = MF_Weight };
        }
        /// <summary>
        /// حذف سطر جاری 
        /// </summary>       
        private void btnDeleteRow_Click(object sender, EventArgs e)
        {
            DeleteSelectedRow();
        }

        /// <summary>
        /// افزودن سطر جدید به جدول
        /// </summary>       
        private void btnAddRow_Click(object sender, EventArgs e)
        {
            AddRow();
        }

        /// <summary>
        /// بارگزاری انبار
        /// </summary>
        private void LoadAnbar(bool IsLoad)
        {
            // No error is shown on the initial load or when the box is empty; it appears only for
            // a typed code that has no title.
            nameAnbar = objSelects.GetTitleAnbar(CodeAnabar);
            if (!IsLoad && nameAnbar.Length == 0 && txtCodeAnbar.Text.Length > 0)
                MsgBox.ShowError("کد انبار درست نیست");
        }

        private void SetDefault(bool isFood)
        {
            foodOrMedicine = isFood ? clsDBFishery.ObjectType.Food : clsDBFishery.ObjectType.Medicine;
            Text = isFood ? "انتخاب غذا" : "انتخاب دارو";
            LabTopicCodeCala.Text = isFood ? "کد غذا" : "کد دارو";
        }

        /// <summary>
        /// Checks the warehouse, then the item, then the weight, and stops at the first failure
        /// with focus on that field.
        /// </summary>
        private void AddRow()
        {
            // a known warehouse and item, and a weight above zero
            LoadAnbar(true);
            if (nameAnbar.Length == 0)
            {
                MsgBox.ShowError("کد انبار درست نیست");
                txtCodeAnbar.Focus();
                return;
            }
            if (!CheckAndSetCala(ChekMode.ByCode, true))
            {
                txtCodeCala.Focus();
                return;
            }
            if (MF_Weight <= 0)
            {
                MsgBox.ShowError("وزن را وارد کنید");
                TxtWeight.Focus();
                return;
            }
            bsFeedingStructureFoods.AddNew();
            // Commits the new row to the underlying list right away.
            bsFeedingStructureFoods.EndEdit();
            // The warehouse is kept so that several items can be added to it in a row.
            txtCodeCala.Text = TxtWeight.Text = nameCala = string.Empty;
            txtCodeCala.Focus();
        }

        void SetGrid()
        {
            amin8DataGridView1.AutoGenerateColumns = false;
            amin8DataGridView1.Columns.Clear();
            // Each column's Name and DataPropertyName are the same property name, which matches
            // the fields set in the AddingNew handler.
            foreach (var column in new[] { new[] { "CodeAnbar", "کد انبار" }, new[] { "NameAnbar", "انبار" }, new[] { "CodeCala", "کد کالا" },
                new[] { "NameCala", "نام کالا" }, new[] { "Weight", "وزن" } })
                amin8DataGridView1.Columns.Add(new DataGridViewTextBoxColumn { Name = column[0], DataPropertyName = column[0], HeaderText = column[1], ReadOnly = column[0] != "Weight" });
        }

        void FillBindingSource(string dataMember, clsDBFeedingStructure.FeedingStructurePropertiesSet feedingStructureFoodsProperties = null, clsDBDailyStatus.DailyStatusPropertiesSet biometriFoodsProperties = null)
        {
            // Binds to whichever set is non-null. The cast to object lets ?? choose between the
            // two unrelated set types, and dataMember then selects the list inside that set.
            bsFeedingStructureFoods.DataSource = (object)feedingStructureFoodsProperties ?? biometriFoodsProperties;
            bsFeedingStructureFoods.DataMember = dataMember;
            amin8DataGridView1.DataSource = bsFeedingStructureFoods;
        }

        void DeleteSelectedRow()
        {
            // Current is null when the list is empty, so the delete key or button then does
            // nothing.
            if (bsFeedingStructureFoods.Current != null)
                bsFeedingStructureFoods.RemoveCurrent();
        }
        
        void DoExit()
        {
            CloseForm();
        }

        /// <summary>
        /// Commits the pending edit before returning OK, so the caller's set includes the last
        /// change.
        /// </summary>
        void CloseForm()
        {
            bsFeedingStructureFoods.EndEdit();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void ucButton1_Click(object sender, EventArgs e)
        {
            DoExit();
        }

        public enum FormType { برنامه, آمار }
    }
}
