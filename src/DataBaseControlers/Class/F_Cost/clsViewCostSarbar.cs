using System.Collections.Generic;
using System.Linq;

namespace DataBaseControlers.Class.F_Cost
{
    /// <summary>
    /// A line of the material and salary turnover statement: a cost heading (its control account) with the amount
    /// estimated for it, turned over on its offset account, the amount actually spent, turned over on its real
    /// account, and the deviation between them, in the vouchers of a cost domain's period (every voucher for none).
    /// </summary>
    public partial class clsViewCostSarbar
    {
        /// <summary>The control account's code, by which printed lines are picked.</summary>
        public decimal ID { get; set; }
        public string CodeHesabControl { get; set; }
        public string OnvanHesabControl { get; set; }
        public decimal MablaghePeseeshbini { get; set; }
        public string Sharh { get; set; }
        public decimal MablaghVagheei { get; set; }
        public decimal Enheraf { get; set; }

        private class Turnover
        {
            public decimal code { get; set; }
            public decimal Bedeh { get; set; }
            public decimal Bestan { get; set; }
        }

        /// <summary>
        /// The cost headings' lines in the cost domain (vouchers carry no goods, so the product's code only names
        /// the statement): vouchers dated within the domain's start and
        /// end (all vouchers when the domain is 0 or has no dates); the estimate is what the offset account was
        /// credited, the actual what the real account was debited, the deviation actual less estimate.
        /// </summary>
        public Amin8BindingList<clsViewCostSarbar> GetCostSarbar(int codeKala, int costDomainID)
        {
            var db = LinqDataBaseDataContext.CurrentContext;
            var domain = db.GetTable<clsViewCostDomain>().FirstOrDefault(d => d.ID == costDomainID);
            string from = string.IsNullOrEmpty(domain?.STRStartTime) ? "" : domain.STRStartTime;
            string to = string.IsNullOrEmpty(domain?.STREndTime) ? "9999/99/99" : domain.STREndTime;
            var turnover = db.ExecuteQuery<Turnover>(
                "SELECT r.[code] AS [code], SUM(r.[bedeh]) AS [Bedeh], SUM(r.[bestan]) AS [Bestan] FROM [dbo].[rooz] r " +
                "INNER JOIN [dbo].[roozheader] h ON h.[CodeRooz] = r.[CodeRooz] WHERE h.[Date] >= {0} AND h.[Date] <= {1} GROUP BY r.[code]",
                from, to).ToDictionary(t => t.code);
            var rows = new List<clsViewCostSarbar>();
            foreach (var heading in new clsViewCostRelationHesab().FetchCostRelationHesab())
            {
                Turnover real, offset;
                decimal control;
                turnover.TryGetValue(decimal.TryParse(heading.CodeHesabReal, out control) ? control : -1, out real);
                turnover.TryGetValue(decimal.TryParse(heading.CodeHesabOffset, out control) ? control : -1, out offset);
                decimal.TryParse(heading.CodeHesabControl, out control);
                var line = new clsViewCostSarbar
                {
                    ID = control,
                    CodeHesabControl = heading.CodeHesabControl,
                    OnvanHesabControl = heading.OnvanHesabControl,
                    Sharh = heading.OnvanHesabReal,
                    MablaghePeseeshbini = offset == null ? 0 : offset.Bestan - offset.Bedeh,
                    MablaghVagheei = real == null ? 0 : real.Bedeh - real.Bestan,
                };
                line.Enheraf = line.MablaghVagheei - line.MablaghePeseeshbini;
                rows.Add(line);
            }
            return new Amin8BindingList<clsViewCostSarbar>(rows);
        }
    }
}
