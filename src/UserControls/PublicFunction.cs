using System.Collections.Generic;
using DataBaseControlers;
using DataBaseControlers.Class.F_Cost;
using Stubs.Reports;

namespace UserControls
{
    /// <summary>The reports that the list screens print, and the company values their headers carry.</summary>
    public static class PublicFunction
    {
        /// <summary>Whether the company's reports are made for its accountant.</summary>
        public static bool IsHesabDar(company recordCompany)
        {
            return recordCompany != null && recordCompany.HesabDar;
        }

        /// <summary>Sales by service type: the lines given, under the date range and the company's values (preview: a window, else printed).</summary>
        public static void RptForoushWithTypeService(List<clsViewForoushWithTypeService> lst, string azTarikh, string taTarikh,
            bool isHesabDar, int groupNerkhCode, long codeShobe, bool preview = true)
        {
            var report = new PlainReport { Title = "گزارش فروش بر حسب نوع سرویس" };
            report.SetParameter("AzTarikh", azTarikh);
            report.SetParameter("TaTarikh", taTarikh);
            report.SetParameter("IsHesabDar", isHesabDar);
            report.SetParameter("GroupNerkhCode", groupNerkhCode);
            report.SetParameter("CodeShobe", codeShobe);
            report.AddData("ForoushWithTypeService", lst);
            clsCnfPrintList.Show(report, preview);
        }

        /// <summary>The Shamsi date a month before the date (its day kept, or the previous month's last day); the text as given when it is no date.</summary>
        public static string ShamPrevios(string date)
        {
            Utilities.PersianDate d;
            if (!Utilities.PersianDate.TryParse(date, out d))
                return date;
            int year = d.Month == 1 ? d.Year - 1 : d.Year, month = d.Month == 1 ? 12 : d.Month - 1;
            return new Utilities.PersianDate(year, month, System.Math.Min(d.Day, Utilities.PersianDate.MonthDays(year, month))).ToString();
        }

        /// <summary>The streets that sold most: the rows given, under the branch, the title, the date range and warehouse, and the company's values (preview: a window, else printed).</summary>
        public static void RptMaxPathBazaryab(string nameShobe, List<clsViewMaxPathBazaryab> lst, string title, string azTarikh, string taTarikh,
            int codeAnbar, string nameAnbar, bool isHesabDar, int groupNerkhCode, long codeShobe, bool preview = true)
        {
            var report = new PlainReport { Title = string.IsNullOrEmpty(title) ? "بیشترین فروش مسیر بازاریاب" : title };
            report.SetParameter("NameShobe", nameShobe);
            report.SetParameter("AzTarikh", azTarikh);
            report.SetParameter("TaTarikh", taTarikh);
            report.SetParameter("CodeAnbar", codeAnbar);
            report.SetParameter("NameAnbar", nameAnbar);
            report.SetParameter("IsHesabDar", isHesabDar);
            report.SetParameter("GroupNerkhCode", groupNerkhCode);
            report.SetParameter("CodeShobe", codeShobe);
            report.AddData("MaxPathBazaryab", lst);
            clsCnfPrintList.Show(report, preview);
        }

        /// <summary>A report's sub-title: the branch it is made for.</summary>
        public static string GetSub(int codeShobe)
        {
            return "شعبه " + codeShobe;
        }

        /// <summary>A date for a report's header: a Gregorian date as its Shamsi date, a Shamsi date as given.</summary>
        public static string RptGeorgianToPersian(string date)
        {
            System.DateTime d;
            if (System.DateTime.TryParse(date, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out d) && d.Year > 1700)
                return Utilities.PersianDate.ToShamsi(d);
            return date;
        }
    }
}
