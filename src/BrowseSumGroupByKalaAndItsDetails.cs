/*
 * Lists the invoice lines of a single account for a period, using the same sale-or-purchase, date
 * range, goods group, warehouse and SynehKar filters as the goods summary. The DAL fetch returns
 * all of its items, and only the rows whose CodeHesab equals codeHesab are kept, ordered by Tarikh
 * and then by Code. The result is bound to a read-only grid with a fixed set of seven columns,
 * under a header line describing the period.
 */
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;

namespace Elsanex
{
    /// <summary>The detail of one account in the summary of quantities per goods: its invoice lines of the period, with
    /// the same filters as the summary.</summary>
    public class BrowseSumGroupByKalaAndItsDetails : Amin8Form
    {
        /// <summary>
        /// The grid is read-only and allows no row adds or deletes, and a click selects the whole
        /// row.
        /// </summary>
        private readonly DataGridView dataGridView1 = new DataGridView
        {
            Dock = DockStyle.Fill, Name = "dataGridView1", ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            RightToLeft = RightToLeft.Yes, SelectionMode = DataGridViewSelectionMode.FullRowSelect
        };
        private readonly TextBox txtSharh = new TextBox { Dock = DockStyle.Top, ReadOnly = true, Name = "txtSharh" };

        public BrowseSumGroupByKalaAndItsDetails(ScreenSetrr pESetrr, user pCurrentUsers, string ForushOrKharid, string AzTarikh, string TaTarikh, int codeHesab,
            int CodeGorouhKala, int codeAnbar, string onvan, string NameGrohKala, string CodeKala2, string NameKala2, string nameAnbar, string TitleLevelAfloat,
            string codeExp, int SynehKar, string nameSynehKar)
            : base(pESetrr.Setrr, pCurrentUsers)
        {
            Text = onvan;
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            StartPosition = FormStartPosition.Manual;
            ClientSize = new System.Drawing.Size(700, 500);
            // When nameAnbar is null or empty, the warehouse suffix is left off, so the line ends
            // at TaTarikh.
            txtSharh.Text = onvan + " - " + AzTarikh + " تا " + TaTarikh + (string.IsNullOrEmpty(nameAnbar) ? "" : " - " + nameAnbar);
            Controls.Add(dataGridView1);
            Controls.Add(txtSharh);
            // With auto-generation off, only the seven columns built below are shown, even if the
            // items carry more properties.
            dataGridView1.AutoGenerateColumns = false;
            // Each triple gives the property name (used both as the column Name and as its
            // DataPropertyName), the header, and the format. For example, 1234.56 displays as
            // "1,234.56" under "#,0.###" and as "1,235" under "#,0".
            foreach (var c in new[] { new[] { "Tarikh", "تاریخ", "" }, new[] { "Code", "کد کالا", "" }, new[] { "Name", "نام کالا", "" },
                new[] { "Tedad", "تعداد", "#,0.###" }, new[] { "Ghatee", "قطعه", "#,0.###" }, new[] { "Tanzil", "تنزیل", "#,0" }, new[] { "Asli", "مبلغ اصلی", "#,0" } })
            {
                var column = new DataGridViewTextBoxColumn { Name = c[0], DataPropertyName = c[0], HeaderText = c[1] };
                column.DefaultCellStyle.Format = c[2];
                dataGridView1.Columns.Add(column);
            }
            // The filter by account and the sort both run in memory on the fetched list, and
            // ToList keeps a fixed snapshot of it.
            var lines = new BrowseSumTedadGroupByKalaDAL(ForushOrKharid, AzTarikh, TaTarikh, CodeGorouhKala, codeAnbar, SynehKar).fetch()
                .boItem.ListBoItem.Where(o => o.CodeHesab == codeHesab).OrderBy(o => o.Tarikh).ThenBy(o => o.Code).ToList();
            dataGridView1.DataSource = lines;
            // Registers Close under the Escape key's name, so Escape closes this detail form.
            PreviewKeysToDice[Keys.Escape.ToString()] = Close;
        }
    }
}
