using System;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>The list's own actions: the settlement date of an account's row, the captions it shows.</summary>
    public partial class BrowseListBedBes
    {
        /// <summary>The date the balance column is for: the end of the period.</summary>
        private string topicTrazMandehDate
        {
            get { return date2.Str_To_ShamFarsiDate_Str(); }
        }

        /// <summary>What the search looks for: a detail account.</summary>
        private string topicTafsili
        {
            get { return "تفصیلی"; }
        }

        private void Focus_On_grid()
        {
            amin8DataGridView1.Focus();
        }

        /// <summary>
        /// Writes in the row the account's last settlement date: the last voucher date (up to the end of the
        /// period) on which its running balance came to zero ("dd/MM/yyyy"); empty when it never did.
        /// </summary>
        private void Select_Oveiateh_Tashkhis_Import(DataGridViewRow row)
        {
            if (row.IsNewRow)
                return;
            decimal code = row.Cells["ColumnCode"].Value.CheckStringToInt64();
            string end = date2.Replace("-", "/");
            decimal balance = 0;
            string settled = "";
            using (var db = new LinqDataBaseDataContext())
                foreach (var day in db.ExecuteQuery<VoucherLineAmount>("SELECT r.[code], r.[bedeh], r.[bestan], h.[Date] FROM [dbo].[rooz] r INNER JOIN [dbo].[roozheader] h ON h.[CodeRooz] = r.[CodeRooz] WHERE r.[code] = {0}", code)
                    .Where(l => string.CompareOrdinal(l.Date, end) <= 0).GroupBy(l => l.Date).OrderBy(g => g.Key, StringComparer.Ordinal))
                {
                    balance += day.Sum(l => l.bedeh - l.bestan);
                    if (balance == 0 && PersianDate.TryParse(day.Key, out PersianDate date))
                        settled = date.ToDateTime().ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
                }
            row.Cells["ColumnLastDateTasvi"].Value = settled;
        }
    }
}
