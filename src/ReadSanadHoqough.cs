using System.Collections.Generic;
using System.Linq;
using DataBaseControlers;

namespace Elsanex
{
    /// <summary>
    /// The payroll voucher of an employee's pay month: one line per payroll-to-accounting setting, with the
    /// employee's amount of that payroll parameter in the current month, on the setting's account, side and levels.
    /// </summary>
    public static class ReadSanadHoqough
    {
        public class SanadLine
        {
            public string Parameter { get; set; }
            public decimal ValueParameter { get; set; }
            public bool IsBed { get; set; }
            public string AccountNo { get; set; }
            public long DetailNo1 { get; set; }
            public long DetailNo2 { get; set; }
            public string comment { get; set; }
        }

        /// <summary>The voucher lines of the employee (by ID) under the settings given, else those saved.</summary>
        public static List<SanadLine> CreateOrUpdateSanadPersonnelMonthOrService(int personnelId, clsDB_settingsanadhoghough.SettingsanadhoghoughPropertiesList p = null, bool writeSanad = true)
        {
            var settings = (p ?? new clsDB_settingsanadhoghough().getSettings()).lst_Settingsanadhoghough;
            var month = Prs.GetCurrentMonth();
            using (var db = new LinqDataBaseDataContext())
            {
                var entries = month == null ? new List<_personalmonth>()
                    : db.personalmonths.Where(m => m.PersonalId == personnelId && m.Year == month.Year && m.Month == month.Month).ToList();
                var parameters = db.GetTable<_parameter>().ToList();
                return settings.Select(s =>
                {
                    var ofCode = parameters.Where(x => x.ParameterCode.ToString() == s.CodeHoghogh).ToList();
                    return new SanadLine
                    {
                        Parameter = ofCode.Select(x => x.ParameterName).FirstOrDefault() ?? s.CodeHoghogh,
                        ValueParameter = entries.Where(m => ofCode.Any(x => x.ID == m.ParameterId)).Sum(m => m.PersonalAmount1),
                        IsBed = s.Bedehkar,
                        AccountNo = s.CodeHesabdari,
                        DetailNo1 = s.IDLevelAfloat1,
                        DetailNo2 = s.IDLevelAfloat2,
                        comment = s.Comment,
                    };
                }).ToList();
            }
        }
    }
}
