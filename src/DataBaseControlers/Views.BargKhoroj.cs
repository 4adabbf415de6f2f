using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq.Mapping;
using System.Linq;
using DataBaseControlers;
using DataBaseControlers.Class.F_ReportBargKhorojKala.View;

namespace DataBaseControlers
{
    // goods exit slip report: an invoice's code, days, total and whether it is archived, under the names the dialog reads
    public partial class ViewFactorAmaliat
    {
        [Column] public int CheckArchive { get; set; }
        public string Code { get { return sh_F; } }
        public string FactorDate { get { return Date_Factor; } }
        public string FactorTaDate { get { return Date_Factor; } }
        public decimal Finalf { get { return Price_Factor; } }
    }

    /// <summary>An account's code and name as a lookup finds it.</summary>
    public class View_Hesab
    {
        public decimal CodeHesab { get; set; }
        public string NameHesab { get; set; }
    }

    public partial class user
    {
        /// <summary>The number of the user logged in (0 before the login).</summary>
        public static int CurrentUserID
        {
            get { return Elsanex.Program.User == null ? 0 : Elsanex.Program.User.ID; }
        }
    }
}

namespace DataBaseControlers.Class
{
    /// <summary>The accounts of the chart as the dialogs look them up.</summary>
    public partial class Hesab
    {
        public static readonly Hesab objInstance = new Hesab();

        /// <summary>The account of that code (null where there is none).</summary>
        public View_Hesab FindHesabByCode(decimal code, int userID)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var found = db.hesabs.Where(h => h.code == code).ToList().FirstOrDefault();
                return found == null ? null : new View_Hesab { CodeHesab = found.code, NameHesab = found.title };
            }
        }
    }
}

namespace clsDataBase
{
    /// <summary>The saved exit slip rows of the invoices found (by their codes) within the days.</summary>
    public static class GetDSearchFactor
    {
        public static DataTable RepReportBargKhorojKala(List<DataBaseControlers.ViewFactorAmaliat> factors, string azTarikh, string taTarikh)
        {
            var codes = new HashSet<string>(factors.Select(f => f.Code));
            using (var db = new LinqDataBaseDataContext())
                return ClsViewReportBargKhorojKala.ToTable(db.GetTable<ClsViewReportBargKhorojKala>().ToList()
                    .Where(r => codes.Contains(r.FactorCode) && r.InDays(azTarikh, taTarikh)));
        }
    }
}
