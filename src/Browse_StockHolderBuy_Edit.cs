/*
 * Both the constructor and DoSave work through Current, the caller's row at curIndex. The
 * constructor loads every shareholder into the combo and copies the row into the boxes unless
 * adding. On delete it locks every box and the combo. DoSave checks the input, then changes
 * dbo.stockholderbuy through its own short-lived data context. It then applies the same change to
 * the caller's binding list and moves curIndex, so the caller's grid follows without reloading.
 * Fill is the one place where box values are written into a record.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>
    /// Adds, edits or deletes one shareholder purchase of the list that Browse_StockHolderBuy shows: the row at curIndex
    /// (for a new one, the shareholder of that row, else the first; another is chosen in the shareholder box). On OK the row is saved in dbo.stockholderbuy, the list follows,
    /// RecIndexBuy holds the row's number and the dialog closes with OK; a purchase without goods name, or with a
    /// quantity or price that is not a number, is refused.
    /// </summary>
    public class Browse_StockHolderBuy_Edit : Amin8Form
    {
        private readonly FormState state;
        private readonly Amin8BindingList<ViewStockHolderBuy> list;
        private readonly TextBox txtNameGood = new TextBox(), txtCode = new TextBox(), txtUnitNumber = new TextBox(), txtPriceBuy = new TextBox();
        private readonly Button btnOk = new Button(), btnCancel = new Button();
        private readonly ComboBox cmbStockHolder = new ComboBox { Name = "cmbStockHolder", DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Fld_NameMember", Location = new Point(15, 140), Size = new Size(225, 22) };

        public Browse_StockHolderBuy_Edit(EnSetrr setrr, EnStockHolderBuy kind, FormState state, Amin8BindingList<ViewStockHolderBuy> list, int curIndex)
            : base(setrr, state)
        {
            // state is stored before InitializeComponent, which reads it to choose the OK button's
            // caption.
            this.state = state;
            this.list = list;
            this.curIndex = curIndex;
            InitializeComponent();
            var row = Current;
            using (var db = new LinqDataBaseDataContext())
                cmbStockHolder.Items.AddRange(db.GetTable<stockholder>().ToArray());
            // If there is no row, or its shareholder is not in the table, the first shareholder is
            // selected. With an empty table nothing is selected, and Fill then keeps the record's
            // own shareholder.
            cmbStockHolder.SelectedItem = cmbStockHolder.Items.Cast<stockholder>().FirstOrDefault(s => row != null && s.ID == row.ID_StockHolder) ?? cmbStockHolder.Items.Cast<stockholder>().FirstOrDefault();
            cmbStockHolder.Enabled = state != FormState.Delete;
            if (row != null && state != FormState.Add)
            {
                txtNameGood.Text = row.NameGood;
                txtCode.Text = row.CodeFarsiLetter;
                txtUnitNumber.Text = row.UnitNumber.ToString();
                txtPriceBuy.Text = row.PriceBuy.ToString();
            }
            foreach (var t in new[] { txtNameGood, txtCode, txtUnitNumber, txtPriceBuy }) t.ReadOnly = state == FormState.Delete;
        }

        /// <summary>The row the dialog ends on in the caller's list.</summary>
        public int curIndex { get; private set; }

        /// <summary>The number of the row saved (empty until OK).</summary>
        public List<int> RecIndexBuy { get; private set; } = new List<int>();

        /// <summary>The name of the screen that opened the dialog.</summary>
        public string CallerName { get; private set; }

        public void Browse_StockHolderBuy_Edit_Name(string name) { CallerName = name; }

        /// <summary>
        /// This is null when the list is missing or curIndex is out of range, as it is at -1 after
        /// the last row is deleted.
        /// </summary>
        private ViewStockHolderBuy Current => list != null && curIndex >= 0 && curIndex < list.Count ? list[curIndex] : null;

        private void InitializeComponent()
        {
            Text = "خرید سهامدار";
            RightToLeft = RightToLeft.Yes;
            ClientSize = new Size(360, 232);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            var captions = new[] { "نام کالا", "کد حرفی", "تعداد", "مبلغ خرید" };
            var boxes = new[] { txtNameGood, txtCode, txtUnitNumber, txtPriceBuy };
            for (int i = 0; i < boxes.Length; i++)
            {
                Controls.Add(new Label { Text = captions[i], Location = new Point(250, 15 + i * 32), Size = new Size(95, 22) });
                boxes[i].Name = new[] { "txtNameGood", "txtCode", "txtUnitNumber", "txtPriceBuy" }[i];
                boxes[i].Location = new Point(15, 12 + i * 32);
                boxes[i].Size = new Size(225, 22);
                Controls.Add(boxes[i]);
            }
            btnOk.Text = state == FormState.Delete ? "حذف" : "تایید";
            Controls.Add(new Label { Text = "سهامدار", Location = new Point(250, 143), Size = new Size(95, 22) });
            Controls.Add(cmbStockHolder);
            btnOk.Location = new Point(180, 182);
            btnOk.Click += (s, e) => DoSave();
            btnCancel.Text = "انصراف";
            btnCancel.Location = new Point(80, 182);
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }

        /// <summary>Saves the purchase as the dialog's state says; false (and a message) where it is refused.</summary>
        public bool DoSave()
        {
            var row = Current;
            // Only adding may go ahead without a current row.
            if (state != FormState.Add && row == null) { UserControls.UCMessageBox.Show("ردیفی انتخاب نشده است", Text); return false; }
            decimal unitNumber = 0, priceBuy = 0;
            if (state != FormState.Delete)
            {
                if (txtNameGood.Text.Trim().Length == 0) { UserControls.UCMessageBox.Show("نام کالا را وارد کنید", Text); txtNameGood.Focus(); return false; }
                // Both numbers are parsed with the current culture, and either failure refuses the
                // save. Delete skips parsing, and the zeros are never used.
                if (!decimal.TryParse(txtUnitNumber.Text, out unitNumber) || !decimal.TryParse(txtPriceBuy.Text, out priceBuy))
                { UserControls.UCMessageBox.Show("تعداد و مبلغ باید عدد باشند", Text); return false; }
            }
            using (var db = new LinqDataBaseDataContext())
            {
                var table = db.GetTable<ViewStockHolderBuy>();
                if (state == FormState.Add)
                {
                    // A new record takes its ID_Setrr from the form's ESetrr before the other
                    // fields are filled.
                    var added = new ViewStockHolderBuy { ID_Setrr = ESetrr };
                    Fill(added, unitNumber, priceBuy);
                    table.InsertOnSubmit(added);
                    db.SubmitChanges();
                    list.Add(added);
                    // A new record is appended, so the dialog ends on the last row.
                    curIndex = list.Count - 1;
                    row = added;
                }
                else
                {
                    // Single throws unless exactly one stored record has this RecIndex.
                    var saved = table.Single(p => p.RecIndex == row.RecIndex);
                    if (state == FormState.Delete)
                    {
                        table.DeleteOnSubmit(saved);
                        db.SubmitChanges();
                        list.RemoveAt(curIndex);
                        // The index is clamped after removal: with 3 rows, deleting index 2 leaves
                        // curIndex 1, and deleting the only row leaves -1.
                        curIndex = Math.Min(curIndex, list.Count - 1);
                    }
                    else
                    {
                        // The fetched record is filled and saved first. The list's row is then
                        // filled the same way, and ResetItem makes the bound grid redraw it.
                        Fill(saved, unitNumber, priceBuy);
                        db.SubmitChanges();
                        Fill(row, unitNumber, priceBuy);
                        list.ResetItem(curIndex);
                    }
                }
            }
            // After a delete, row still refers to the removed record, so RecIndexBuy holds the
            // number of the row deleted.
            RecIndexBuy = new List<int> { row.RecIndex };
            DialogResult = DialogResult.OK;
            Close();
            return true;
        }

        private void Fill(ViewStockHolderBuy row, decimal unitNumber, decimal priceBuy)
        {
            row.NameGood = txtNameGood.Text.Trim();
            row.CodeFarsiLetter = txtCode.Text.Trim();
            row.UnitNumber = unitNumber;
            row.PriceBuy = priceBuy;
            // When no shareholder is selected, the record keeps the shareholder it already had.
            row.ID_StockHolder = (cmbStockHolder.SelectedItem as stockholder)?.ID ?? row.ID_StockHolder;
        }
    }
}
