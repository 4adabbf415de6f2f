using System;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>
    /// The barcode label patterns: for each pattern (Recognition) the fields its labels print (Checked) and the
    /// fixed text of its label field. Saving writes the changes through the context the caller hands in.
    /// </summary>
    public class AddEditBarcodePattern : Amin8Form
    {
        private readonly LinqDataBaseDataContext patterns;
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = true, AutoGenerateColumns = false };
        private readonly BindingSource source = new BindingSource();

        public AddEditBarcodePattern(EnSetrr pESetrr, user pCurrentUser, LinqDataBaseDataContext db) : base(pESetrr, pCurrentUser)
        {
            patterns = db;
            Text = "الگوی بارکد";
            RightToLeft = RightToLeft.Yes;
            Size = new System.Drawing.Size(520, 420);
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Recognition", HeaderText = "الگو" });
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Field", HeaderText = "فیلد" });
            grid.Columns.Add(new DataGridViewCheckBoxColumn { DataPropertyName = "Checked", HeaderText = "چاپ شود" });
            grid.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Value", HeaderText = "متن" });
            source.DataSource = patterns.barcodepatternitems.OrderBy(p => p.Recognition).ThenBy(p => p.ID).ToList();
            source.AllowNew = true;
            grid.DataSource = source;
            var save = new Button { Text = "ذخیره", Dock = DockStyle.Bottom };
            save.Click += (s, e) => Save();
            Controls.Add(grid);
            Controls.Add(save);
        }

        /// <summary>Inserts the new rows and writes the edited ones.</summary>
        private void Save()
        {
            grid.EndEdit();
            foreach (barcodepatternitem item in source.List)
                if (item.ID == 0 && !string.IsNullOrEmpty(item.Field))
                    patterns.barcodepatternitems.InsertOnSubmit(item);
            patterns.SubmitChanges();
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
