/*
 * Load builds the grid columns, enables key handling, hides the add panel and sets the edit button
 * from fetchHesabStatus. It then fills the bank combo from the online settings procedure and calls
 * fetch. fetch reloads every account, keeps those that pass the predicate filterMethod builds from
 * the combo and the active check box, and binds them; changing either control runs fetch again.
 * ListvSelectHesab keeps the last filtered list, and btnEdit reads the stored status per bank code
 * from it. Saving and editing write through SQL, then rerun fetch and fetchHesabStatus to refresh
 * the grid and the edit button.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using System.Linq;
using System.Linq.Expressions;
using System.Data;

using System.Drawing;

using Utilities;
using DataBaseControlers;

namespace Elsanex.Menu__EShop.Setting
{
    /// <summary>
    /// Lists the online-shop payment accounts, filters them by bank and active state, and lets a
    /// password-checked edit switch the payment service fee off; down on the last row opens the
    /// panel that adds an account.
    /// </summary>
    public class frmSettingEShopHesab : Fennotro8Form
    {
        /// <summary>
        /// The last filtered list from fetch; btnEdit builds its status lookup from it, so it holds
        /// only the accounts the current filter shows.
        /// </summary>
        List<clsViewCustomerClub> ListvSelectHesab;
        /// <summary>
        /// Wraps ListvSelectHesab and is the grid's data source.
        /// </summary>
        Fennotro8BindingList<clsViewCustomerClub> ListclsViewCustomerClub;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private UserControls.UCButton BtnSave;
        private UserControls.UCButton btnExit;
        private UserControls.UCButton btnEdit;
        private UserControls.NewUCGroupPanel newFennotro8GroupPanel1;
        private UserControls.UCTableLayoutPanel fennotro8TableLayoutPanel1;
        private UserControls.UCLabel lblSearch;
        private NewFennotro8DataGridView fennotro8DataGridView1;
        private System.Windows.Forms.Panel pnlAdd;
        private UserControls.MyCheckBox myCheckBox1;
        private UserControls.MyComboBox myComboBox1;
        private UserControls.UCLabel laAnbarCode;
        private UserControls.MyCheckBox myCheckBox2;
        private System.Windows.Forms.TextBox txtCodeBank, txtNameBank, txtBank, txtSheba;
        private UserControls.MyCheckBox chkStatus;
        EnWebPayType EWebPayType => EnWebPayType.EShop;
        public frmSettingEShopHesab(EnSetrr pESetrr, user pCurrentUsers)
        {
            InitializeComponent();
            DBAccess = new DataBaseAccess();
        }

        /// <summary>
        /// The order matters: grid columns exist before binding, the add panel is hidden before
        /// first use, and the bank combo is filled before fetch builds the filter from its
        /// selection.
        /// </summary>
        private void frmEShopHesab_Load(object sender, EventArgs e)
        {
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            setGrid();
            EvaluateForm();
            DefaultValue();
            fetchHesabStatus();
            // Each combo item shows Name_Bank, carries code_Bank as its value and keeps Clother;
            // the procedure takes no parameters, hence the empty array.
            myComboBox1.ListItem = clsList.SqlExecuteReaderData(DataBaseControlers.LinqDataBaseDataContext.ConnectionString, "usp_Oftens_TBLsettingOnlineReal_Select", new string[0])
                    .Select(p => new ListCombo(p["Name_Bank"].ToString(), p["code_Bank"].ToString(), p["Clother"])).ToList();

            fetch();
        }

        /// <summary>
        /// Counts accounts in the online-real list whose CodeBank equals either the first ID of the
        /// panel settings or the first ID of the online settings. The edit button shows only for a
        /// count of exactly one, so a count of 0 or 2 hides it.
        /// </summary>
        void fetchHesabStatus()
        {
            //check account must be one
            int i = Convert.ToInt32(clsInitialization.EXECUTE_SCALAR("SELECT COUNT(*) AS Expr1  " +
                                                                "FROM dbo.usp_Oftens_TBLsettingOnlineReal_Select()  " +
                                                                "WHERE  (((SELECT TOP 1 ID  " +
                                                                "FROM dbo.usp_Oftens_TBLsettingOnlinePanel_Select()) = CodeBank) OR   " +
                                                                "((SELECT TOP 1 ID  " +
                                                                "FROM dbo.usp_Oftens_TBLsettingOnline_Select()) = CodeBank))"));
            btnEdit.Enabled = btnEdit.Visible = i == 1;
        }
        /// <summary>
        /// Reloads every account, compiles filterMethod's predicate to a delegate, runs it over the
        /// in-memory list and binds the result.
        /// </summary>
        void fetch()
        {
            var ListvCostMahsoulats = clsCostMahsolats.fetchAll(this.DBAccess);
            var filterExpression = filterMethod("", "", FilterOperand.Equal);
            ListvSelectHesab = ListvCostMahsoulats.Where(filterExpression.Compile()).ToList();

            ListclsViewCustomerClub = new Fennotro8BindingList<clsViewCustomerClub>(ListvSelectHesab);
            // The change for the first item is raised only when the list is not empty.
            if (ListclsViewCustomerClub.Count > 0)
                ListclsViewCustomerClub.ResetItem(0);
            fennotro8DataGridView1.DataSource = ListclsViewCustomerClub;
        }

        /// <summary>
        /// The predicate reads myCheckBox1 and myComboBox1 each time it runs, but code is fixed
        /// when the predicate is built. FilterOperand.NotNull gives null instead of a predicate;
        /// fetch always passes Equal.
        /// </summary>
        public Expression<Func<clsViewCustomerClub, bool>> filterMethod(string propertyName, string filterString, Utilities.FilterOperand filterOperand)
        {

            if (string.IsNullOrWhiteSpace(filterString))
                filterString = string.Empty;
            else
                filterString = filterString.ToLower();
            if (string.IsNullOrWhiteSpace(propertyName))
                propertyName = "ComboBox";





            ListCombo ListCombo = myComboBox1.SelectedItem as ListCombo;
            int code = (ListCombo != null) ? Convert.ToInt32(ListCombo.DataValue) : 0;
            Expression<Func<clsViewCustomerClub, bool>> returnExpression = null;
            switch (filterOperand)
            {
                case FilterOperand.NotNull: break;

                default:


                    // When checked, only active accounts pass, and bank and text are ignored. When
                    // unchecked at combo index 0, a row passes when CodeBank equals the selected
                    // code or the account name contains the text, with its IndexOf doubled, which
                    // keeps the sign. At any other index the first test becomes 0 == code and the
                    // second uses IndexOf as it is.
                    returnExpression = p => myCheckBox1.Checked ? p.Status :
                        (((myComboBox1.SelectedIndex == 0) ? 1 : 0) * p.CodeBank == code ||
                        (((myComboBox1.SelectedIndex == 0) ? 0 : 1) == 1 ? 1 : 2) * p.ryalName.ToLower().IndexOf(filterString) > -1);

                    break;
            }

            return returnExpression;
        }

        /// <summary>
        /// Five columns are shown, and users cannot add or delete rows in the grid; new accounts
        /// come only through the add panel.
        /// </summary>
        private void setGrid()
        {
            fennotro8DataGridView1.CreateColumnPropertyFromList(new List<string> { "CodeBank", "Name_Bank", "Bank", "Sheba", "Status" });
            fennotro8DataGridView1.Columns["Bank"].HeaderText = "نام بانک";
            fennotro8DataGridView1.Columns["Status"].HeaderText = "فعال";
            fennotro8DataGridView1.Columns["Name_Bank"].HeaderText = "بانک عامل";
            fennotro8DataGridView1.Columns["Sheba"].HeaderText = "شماره شبا";

            fennotro8DataGridView1.AllowUserToDeleteRows = false;
            fennotro8DataGridView1.AllowUserToAddRows = false;
            fennotro8DataGridView1.sortableColumns.AddRange(new List<string>() { "CodeBank", "ryalName", "Anbar_ID" });
            fennotro8DataGridView1.filterableColumns.AddRange(new List<string>() { "CodeBank", "ryalName", "Anbar_ID" });
        }


        private void EvaluateForm()
        {
            this.IsTransferEnabled = true;
            this.IsEnterEnable = true;
            this.IsArrowDownEnable = true;
            this.IsArrowUpEnable = true;
        }


        /// <summary>
        /// The add panel starts hidden; DoDown shows it.
        /// </summary>
        private void DefaultValue()
        {
            pnlAdd.Visible = false;


        }



        /// <summary>
        /// A visible add panel is hidden and the form stays open; only when the panel is already
        /// hidden does the form close. After a save the panel is still open, so this call only
        /// hides it.
        /// </summary>
        private void DoExit_Cancel()
        {
            if (pnlAdd.Visible)
            {
                pnlAdd.Visible = false;

                return;
            }
            else
            {
                this.Close();
            }
        }

        private void DefineKey()
        {
            switch (this.ActiveControl.Name)
            {
                case "fennotro8DataGridView1": fennotro8DataGridView1.Focus(); break;
                default: break;
            }
        }

        private void DoEnter()
        {
            DefineKey();
        }

        /// <summary>
        /// Runs from the grid's KeyDown, before the grid moves, so CurrentRow is still the row
        /// where down was pressed. With 5 rows, pressing down on index 4 opens the add panel and
        /// moves focus to its save button.
        /// </summary>
        private void DoDown()
        {
            if (this.ActiveControl == fennotro8DataGridView1)
                if (fennotro8DataGridView1.CurrentRow == null || fennotro8DataGridView1.CurrentRow.Index == fennotro8DataGridView1.Rows.Count - 1)
                {
                    pnlAdd.Visible = true;
                    BtnSave.Focus();
                }
            DefineKey();
        }

        private void DoUp()
        {
            DefineKey();
        }



        /// <summary>
        /// The add panel's account goes into TBLsettingOnlineReal; an empty or repeated code is
        /// refused.
        /// </summary>
        private void BtnSave_Click(object sender, EventArgs e)
        {
            int code;
            // TryParse refuses an empty or non-numeric code, and the duplicate test runs against
            // every account, not only the filtered ones; a code of 12 that is already stored is
            // refused.
            if (!int.TryParse(txtCodeBank.Text.Trim(), out code) || clsCostMahsolats.fetchAll(this.DBAccess).Any(p => p.CodeBank == code))
            {
                MessageBox.Show(txtCodeBank.Text.Trim() == "" ? "کد حساب وارد نشده است" : "کد حساب تکراری یا نادرست است");
                txtCodeBank.Focus();
                return;
            }
            // Values travel as named parameters, with the active flag as "1" or "0".
            clsInitialization.EXECUTE_NONQUERY("INSERT INTO TBLsettingOnlineReal (CodeBank, Name_Bank, Bank, Sheba, Status) VALUES (@CodeBank, @Name_Bank, @Bank, @Sheba, @Status)",
                new Dictionary<string, string> { { "CodeBank", code.ToString() }, { "Name_Bank", txtNameBank.Text.Trim() }, { "Bank", txtBank.Text.Trim() },
                    { "Sheba", txtSheba.Text.Trim() }, { "Status", chkStatus.Checked ? "1" : "0" } });
            // The grid and the edit button are refreshed before the panel is hidden.
            fetch();
            fetchHesabStatus();
            DoExit_Cancel();
        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            // Keys are "CodeBank" plus the bank code, e.g. code 12 gives "CodeBank12" with the
            // value "1" or "0", as the add writes the bit. A repeated CodeBank in the list makes ToDictionary throw.
            Dictionary<string, string> parameters = (from p in ListvSelectHesab
                                                     select p).ToDictionary(p => "CodeBank" + p.CodeBank, p => p.Status ? "1" : "0");
            // This copy of MerchantID into Sheba_ID runs before any check below, so it stays
            // written even when the method returns early.
            clsInitialization.EXECUTE_NONQUERY(@"UPDATE dbo.TBLsetting
                 SET    Sheba_ID = MerchantID
                 FROM   dbo.TBLsetting
                        INNER JOIN dbo.TBLsettingOnlinePanel ON dbo.TBLsetting.ID = dbo.TBLsettingOnlinePanel.ID");
            List<usp_Oftens_TBLsettingOnlinePanel_SelectResult> vOftens_TBLsettingOnlinePanel_Select = clsGeneral.fetchOftens_TBLsettingOnlinePanel_Select();
            List<usp_Oftens_TBLsettingOnline_SelectResult> vOftens_TBLsettingOnline_Select = clsGeneral.fetchOftens_TBLsettingOnline_Select();
            // With neither a panel nor an online gateway setting, the user is told and nothing
            // more changes.
            if (vOftens_TBLsettingOnlinePanel_Select.Count + vOftens_TBLsettingOnline_Select.Count == 0)
            {
                MessageBox.Show("درگاه پرداختی انتخاب نشده است");
                return;
            }

            // IsValidNZ is given the close dialog's password and today's date as yyyyMMdd. When it
            // returns true the method only leaves through DoExit_Cancel; otherwise a Yes to the
            // question writes the changes.
            if (IsValidNZ(DTO.frmPasswordDialogClose.Password, DateTime.Now.Date.ToString("yyyyMMdd"))) DoExit_Cancel();
            else if (MessageBox.Show("آیا میخواهید هزینه خدمات پرداخت بصورت غیر فعال شود", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // -1 goes into Sheba_ID for the settings rows joined to the panel.
                clsInitialization.EXECUTE_NONQUERY(@"UPDATE dbo.TBLsetting
                 SET    Sheba_ID = @CodeBank
                 FROM   dbo.TBLsetting
                        INNER JOIN dbo.TBLsettingOnlinePanel ON dbo.TBLsetting.ID = dbo.TBLsettingOnlinePanel.ID", new Dictionary<string, string> { { "CodeBank", "-1" } });
                MessageBox.Show("اطلاعات بدرستی ذخیره شد");
                // The selected bank's code must be in ListvSelectHesab, or the dictionary lookup
                // throws KeyNotFoundException; the Status bit found there is written for that
                // bank.
                clsInitialization.EXECUTE_NONQUERY(" UPDATE TBLsettingOnlineReal SET Status = @Status WHERE CodeBank = @CodeBank ",
                    new Dictionary<string, string> { { "Status", parameters[$"CodeBank{myComboBox1.SelectedBankCode()}"] }, { "CodeBank", $"{myComboBox1.SelectedBankCode()}" } });
                fetch();
                fetchHesabStatus();
                DoExit_Cancel();
            }
        }

        /// <summary>
        /// Leaves through DoExit_Cancel only when IsValidNZ returns true for the close dialog's
        /// password and today's date.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (IsValidNZ(DTO.frmPasswordDialogClose.Password, DateTime.Now.Date.ToString("yyyyMMdd"))) DoExit_Cancel();

        }

        /// <summary>
        /// A new bank selection rebuilds and rebinds the list through fetch.
        /// </summary>
        private void myComboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            fetch();
        }

        /// <summary>
        /// Switching the active-only check rebuilds the list through fetch.
        /// </summary>
        private void myCheckBox1_CheckedChanged(object sender, EventArgs e)
        {
            fetch();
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
        /// Docking is laid out in reverse of Controls.Add order. pnlAdd and tableLayoutPanel1,
        /// added after the group panel, take the bottom edge first, and newFennotro8GroupPanel1
        /// fills what is left. BtnSave sits in pnlAdd, which DefaultValue hides.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.BtnSave = new UserControls.UCButton();
            this.btnExit = new UserControls.UCButton();
            this.btnEdit = new UserControls.UCButton();
            this.newFennotro8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.fennotro8TableLayoutPanel1 = new UserControls.UCTableLayoutPanel();
            this.lblSearch = new UserControls.UCLabel();
            this.fennotro8DataGridView1 = new NewFennotro8DataGridView();
            this.pnlAdd = new System.Windows.Forms.Panel();
            this.myCheckBox1 = new UserControls.MyCheckBox();
            this.myComboBox1 = new UserControls.MyComboBox();
            this.laAnbarCode = new UserControls.UCLabel();
            this.myCheckBox2 = new UserControls.MyCheckBox();
            this.SuspendLayout();

            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Text = "ذخیره";
            this.BtnSave.Dock = System.Windows.Forms.DockStyle.Right;
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);

            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Text = "ویرایش";
            this.btnEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);

            this.btnExit.Name = "btnExit";
            this.btnExit.Text = "خروج";
            this.btnExit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);

            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.Height = 40;
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.Controls.Add(this.btnEdit, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnExit, 1, 0);

            this.pnlAdd.Name = "pnlAdd";
            this.pnlAdd.Height = 40;
            this.pnlAdd.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAdd.Controls.Add(this.BtnSave);
            // the account the panel adds, right to left: its code, bank, bank's name, Sheba number and whether it is active
            this.txtCodeBank = new System.Windows.Forms.TextBox { Name = "txtCodeBank", Width = 60 };
            this.txtNameBank = new System.Windows.Forms.TextBox { Name = "txtNameBank" };
            this.txtBank = new System.Windows.Forms.TextBox { Name = "txtBank" };
            this.txtSheba = new System.Windows.Forms.TextBox { Name = "txtSheba", Width = 200 };
            this.chkStatus = new UserControls.MyCheckBox { Name = "chkStatus", Text = "فعال", Checked = true, Dock = System.Windows.Forms.DockStyle.Right };
            this.pnlAdd.Controls.Add(this.chkStatus);
            foreach (var field in new[] { Tuple.Create("شماره شبا", txtSheba), Tuple.Create("نام بانک", txtBank), Tuple.Create("بانک عامل", txtNameBank), Tuple.Create("کد", txtCodeBank) })
            {
                field.Item2.Dock = System.Windows.Forms.DockStyle.Right;
                this.pnlAdd.Controls.Add(field.Item2);
                this.pnlAdd.Controls.Add(new UserControls.UCLabel { Text = field.Item1, AutoSize = true, Dock = System.Windows.Forms.DockStyle.Right });
            }

            this.laAnbarCode.Name = "laAnbarCode";
            this.laAnbarCode.Text = "بانک";

            this.myComboBox1.Name = "myComboBox1";
            this.myComboBox1.SelectedIndexChanged += new System.EventHandler(this.myComboBox1_SelectedIndexChanged);

            this.myCheckBox1.Name = "myCheckBox1";
            this.myCheckBox1.Text = "فعال";
            this.myCheckBox1.CheckedChanged += new System.EventHandler(this.myCheckBox1_CheckedChanged);

            this.myCheckBox2.Name = "myCheckBox2";

            this.lblSearch.Name = "lblSearch";

            this.fennotro8TableLayoutPanel1.Name = "fennotro8TableLayoutPanel1";
            this.fennotro8TableLayoutPanel1.Height = 35;
            this.fennotro8TableLayoutPanel1.ColumnCount = 5;
            this.fennotro8TableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.fennotro8TableLayoutPanel1.Controls.Add(this.laAnbarCode);
            this.fennotro8TableLayoutPanel1.Controls.Add(this.myComboBox1);
            this.fennotro8TableLayoutPanel1.Controls.Add(this.myCheckBox1);
            this.fennotro8TableLayoutPanel1.Controls.Add(this.myCheckBox2);
            this.fennotro8TableLayoutPanel1.Controls.Add(this.lblSearch);

            this.fennotro8DataGridView1.Name = "fennotro8DataGridView1";
            this.fennotro8DataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            // down on the last row opens the add panel
            this.fennotro8DataGridView1.KeyDown += (s, e) => { if (e.KeyCode == System.Windows.Forms.Keys.Down) DoDown(); };

            this.newFennotro8GroupPanel1.Name = "newFennotro8GroupPanel1";
            this.newFennotro8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newFennotro8GroupPanel1.Controls.Add(this.fennotro8DataGridView1);
            this.newFennotro8GroupPanel1.Controls.Add(this.fennotro8TableLayoutPanel1);

            this.ClientSize = new System.Drawing.Size(800, 500);
            this.Controls.Add(this.newFennotro8GroupPanel1);
            this.Controls.Add(this.pnlAdd);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "frmSettingEShopHesab";
            this.Load += new System.EventHandler(this.frmEShopHesab_Load);
            this.ResumeLayout(false);
        }
    }
}
