using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;

namespace Elsanex
{
    // The parts of the daily-function settings the first commit calls and does not hold: the employees' parameter
    // entries, and saving or leaving the limits edited.
    public partial class frmSettingDailyFunction
    {
        /// <summary>Takes away the employee's parameter of that kind (6 to 10).</summary>
        private void removeAnyPersonalMonthPropeties(int personalId, int code)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.personalmonths.DeleteAllOnSubmit(db.personalmonths.Where(p => p.PersonalId == personalId && p.Code == code));
                db.SubmitChanges();
            }
        }

        /// <summary>Gives the employee the parameter of that kind, of its year and month.</summary>
        private void addAnyPersonalMonthPropeties(int personalId, string year, string month, int code, long parameterId)
        {
            int y, m;
            int.TryParse(year, out y);
            int.TryParse(month, out m);
            using (var db = new LinqDataBaseDataContext())
            {
                db.personalmonths.InsertOnSubmit(new _personalmonth { PersonalId = personalId, Year = y, Month = m, Code = code, ParameterId = parameterId });
                db.SubmitChanges();
            }
        }

        /// <summary>Saves the limits edited and closes the screen with OK.</summary>
        private void Confirm()
        {
            new clsDB_SettingDailyFunction(LinqDataBaseDataContext.ConnectionString).Save(lstSettingDailyFunctionProperties);
            foreach (var item in lstSettingDailyFunctionProperties.lst_SettingDailyFunction)
                item._DBStatus.dbs = enDBStatus.none;
            FormClosing -= frmSettingDailyFunction_FormClosing;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>Leaves the screen without saving the limits edited.</summary>
        private void Cancel()
        {
            FormClosing -= frmSettingDailyFunction_FormClosing;
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }

    /// <summary>The program's own messages.</summary>
    public static class MyProg
    {
        public static void ShowExceptionMessage(System.Exception error)
        {
            Utilities.MsgBox.ShowError(error.Message);
        }
    }
}
