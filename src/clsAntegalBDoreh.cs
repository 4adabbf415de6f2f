using System.Windows.Forms;
using Utilities;
using DataBaseControlers;
using System.Linq.Expressions;
using FastMember;
using Elsanex;

namespace Elsanex
{
    public class clsAntegalBDoreh
    {
        public void bastanHesabMovgat(EnSetrr ESetrr)
        {
        }

        /// <summary>
        /// Opens the permanent closing of the user's fiscal year: its accounts' balances are carried into
        /// the next period's opening voucher. Returns how the screen was left.
        /// </summary>
        public DialogResult bastanHesabDaem(EnSetrr ESetrr)
        {
            user currentUser = Program.User;
            int year = PersianDate.Today.Year;
            string start = string.IsNullOrEmpty(currentUser.StartDate) ? new PersianDate(year, 1, 1).ToString() : currentUser.StartDate;
            string end = string.IsNullOrEmpty(currentUser.EndDate) ? new PersianDate(year, 12, PersianDate.MonthDays(year, 12)).ToString() : currentUser.EndDate;
            var dbNewSal = new LinqDataBaseDataContext { CurrentUser = "سال مالی " + (year + 1) };
            using (var form = new frmBastanHesabDaem(ESetrr, currentUser, dbNewSal, dbNewSal.CurrentUser, true, start, end, null, currentUser.Moassese_Name, false))
                return form.ShowDialog();
        }
    }

}
