using System.Linq;
using DataBaseControlers;

namespace Elsanex
{
    /// <summary>Reads for the screens' titles: the company whose name and logo head them.</summary>
    public static class Linq1
    {
        /// <summary>The company (its name), or null when none is set up.</summary>
        public static CompanyLogoResult CompanyLogo()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var company = db.GetTable<company>().OrderBy(c => c.ID).FirstOrDefault();
                return company == null ? null : new CompanyLogoResult { Name = company.Moassese_Name };
            }
        }
    }

    public class CompanyLogoResult
    {
        public string Name { get; set; }
    }
}
