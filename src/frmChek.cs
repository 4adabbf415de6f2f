/*
 * Three dialogs for an order's cheques: frmChek collects new cheques in a grid, frmSinglCheck
 * fills one cheque from four text boxes, and frmListCheks shows the saved cheques of a charge code
 * and reloads them each time it is shown. ChekDialog builds the parts they share. It binds a
 * BindingList to a grid, hides every column but number, due date, bank and amount, and adds OK and
 * Cancel buttons. OK always runs the dialog's own callback first, so that a pending grid edit is
 * committed or the cheque is filled in, and only then sets DialogResult to OK.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>The cheques a customer gives for what is left of an order, typed into the grid; the caller sums their amounts.</summary>
    public class frmChek : Amin8Form
    {
        /// <summary>
        /// This list is the grid's DataSource, so each row the user completes in the grid's new row
        /// is added to it; SumFromDGV returns this same list object.
        /// </summary>
        readonly BindingList<OrderChek> cheks = new BindingList<OrderChek>();

        public frmChek(EnSetrr pESetrr, user pCurrentUser, string codeCharge) : base(pESetrr, pCurrentUser)
        {
            Name = "frmChek";
            Text = "چک های سفارش";
            // Passing true lets the user add rows; the OK button that Build adds ends the grid's
            // edit, so a cell still being typed into is counted.
            ChekDialog.Build(this, cheks, true);
        }

        /// <summary>The cheques typed into the grid.</summary>
        public IEnumerable<OrderChek> SumFromDGV
        {
            get { return cheks; }
        }
    }

    /// <summary>One cheque given for an order: its number, due date, bank and amount.</summary>
    public class frmSinglCheck : Amin8Form
    {
        readonly TextBox txtNumber = new TextBox { Name = "txtNumber" };
        readonly TextBox txtTarikh = new TextBox { Name = "txtTarikh" };
        readonly TextBox txtBank = new TextBox { Name = "txtBank" };
        readonly TextBox txtAmount = new TextBox { Name = "txtAmount" };

        public frmSinglCheck(EnSetrr pESetrr, user pCurrentUser, string codeCharge) : base(pESetrr, pCurrentUser)
        {
            Name = "frmSinglCheck";
            Text = "ثبت چک";
            // The cheque exists from the start with only CodeCharge set by this code; the other
            // fields are copied from the boxes only when OK is pressed.
            ItemChek = new OrderChek { CodeCharge = codeCharge };
            var fields = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            // With two columns the table fills row by row, so adding each caption and then its box
            // puts every pair on its own row.
            foreach (var field in new[] { new { Title = "شماره چک", Box = txtNumber }, new { Title = "تاریخ سررسید", Box = txtTarikh },
                new { Title = "بانک", Box = txtBank }, new { Title = "مبلغ", Box = txtAmount } })
            {
                fields.Controls.Add(new Label { Text = field.Title, AutoSize = true });
                fields.Controls.Add(field.Box);
            }
            Controls.Add(fields);
            // This callback runs on OK before DialogResult is set; Cancel closes the dialog
            // without running it.
            ChekDialog.AddButtons(this, () =>
            {
                ItemChek.Number = txtNumber.Text.Trim();
                ItemChek.Tarikh = txtTarikh.Text.Trim();
                ItemChek.NameBank = txtBank.Text.Trim();
                // The amount is parsed by StrLib.DoCnvTextToDouble rather than a plain parse.
                ItemChek.Amount = StrLib.DoCnvTextToDouble(txtAmount.Text);
                // Only the number and amount boxes are emptied after copying; the due date and
                // bank keep their text.
                txtNumber.Text = txtAmount.Text = "";
            });
        }

        /// <summary>The cheque as typed; the caller keeps it.</summary>
        public OrderChek ItemChek { get; set; }
    }

    /// <summary>The cheques given for an order, edited in the grid; the row the user is on is the cheque the caller saves.</summary>
    public class frmListCheks : Amin8Form
    {
        readonly BindingList<OrderChek> cheks = new BindingList<OrderChek>();
        /// <summary>
        /// The grid is kept so that EnableInsert and ItemChek can read and change it after
        /// construction.
        /// </summary>
        readonly DataGridView grid;

        public frmListCheks(user pCurrentUser, string codeCharge) : base(EnSetrr.Edit, pCurrentUser)
        {
            Name = "frmListCheks";
            Text = "چک های ثبت شده";
            // Built with insert off, so the saved cheques are only edited unless the caller sets
            // EnableInsert.
            grid = ChekDialog.Build(this, cheks, false);
            // Runs each time the form becomes visible, and returns early when it is being hidden;
            // the list is cleared first, so showing the form again replaces the rows instead of
            // appending duplicates.
            VisibleChanged += (s, e) =>
            {
                if (!Visible)
                    return;
                cheks.Clear();
                foreach (OrderChek chek in new DataBaseControlers.clsChek(LinqDataBaseDataContext.ConnectionString, CurrentUser).SelectCheks(codeCharge))
                    cheks.Add(chek);
            };
        }

        /// <summary>Whether the grid takes new cheques.</summary>
        public bool EnableInsert
        {
            get { return grid.AllowUserToAddRows; }
            set { grid.AllowUserToAddRows = value; }
        }

        /// <summary>The cheque of the row the user is on.</summary>
        public OrderChek ItemChek
        {
            // Null when the grid has no current row, or when that row's bound item is not an
            // OrderChek.
            get { return grid.CurrentRow == null ? null : grid.CurrentRow.DataBoundItem as OrderChek; }
        }
    }

    /// <summary>The parts the order's cheque dialogs share: the cheques' grid and the OK / Cancel buttons.</summary>
    static class ChekDialog
    {
        public static DataGridView Build(Form dialog, BindingList<OrderChek> cheks, bool insert)
        {
            var grid = new DataGridView { Name = "grdChek", Dock = DockStyle.Fill, AllowUserToAddRows = insert, DataSource = cheks };
            // DataBindingComplete fires after each binding pass, so the visible columns and their
            // titles are applied again whenever the grid regenerates its columns from the list.
            grid.DataBindingComplete += (s, e) =>
            {
                foreach (DataGridViewColumn column in grid.Columns)
                    column.Visible = column.Name == "Number" || column.Name == "Tarikh" || column.Name == "NameBank" || column.Name == "Amount";
                SetHeader(grid, "Number", "شماره چک");
                SetHeader(grid, "Tarikh", "تاریخ سررسید");
                SetHeader(grid, "NameBank", "بانک");
                SetHeader(grid, "Amount", "مبلغ");
            };
            dialog.Controls.Add(grid);
            AddButtons(dialog, () => grid.EndEdit());
            return grid;
        }

        /// <summary>
        /// The column is checked first, so a property missing from OrderChek leaves the grid
        /// untouched instead of throwing.
        /// </summary>
        static void SetHeader(DataGridView grid, string column, string title)
        {
            if (grid.Columns.Contains(column))
                grid.Columns[column].HeaderText = title;
        }

        public static void AddButtons(Form dialog, System.Action onOk)
        {
            var ok = new UserControls.UCButton { Name = "btnOK", Text = "تایید", Dock = DockStyle.Left };
            // Cancel closes through its own DialogResult and never calls onOk.
            var cancel = new UserControls.UCButton { Name = "btnCancel", Text = "انصراف", Dock = DockStyle.Right, DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) =>
            {
                onOk();
                dialog.DialogResult = DialogResult.OK;
            };
            var bar = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            bar.Controls.Add(ok);
            bar.Controls.Add(cancel);
            dialog.Controls.Add(bar);
            // Enter presses OK and Esc presses Cancel, both through the same buttons.
            dialog.AcceptButton = ok;
            dialog.CancelButton = cancel;
        }
    }
}
