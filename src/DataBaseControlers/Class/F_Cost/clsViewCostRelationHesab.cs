using System.Collections.Generic;
using System.Linq;
using Utilities;

namespace DataBaseControlers.Class.F_Cost
{
    /// <summary>
    /// A cost heading with its control, real and offset accounts and their titles, over dbo.CostRelationHesab.
    /// A row read by Fetch writes an account code set on it into its record, which the context saves.
    /// </summary>
    public partial class clsViewCostRelationHesab
    {
        /// <summary>The property names of the row, as the grid's columns are named.</summary>
        public static class MCons
        {
            public const string CODEHESABCONTROL = "CodeHesabControl", ONVANHESABCONTROL = "OnvanHesabControl",
                CODEHESABREAL = "CodeHesabReal", ONVANHESABREAL = "OnvanHesabReal",
                CODEHESABOFFSET = "CodeHesabOffset", ONVANHESABOFFSET = "OnvanHesabOffset";
        }

        private readonly user currentUser;
        private CostRelationHesab record;

        public clsViewCostRelationHesab()
        {
        }

        public clsViewCostRelationHesab(user pCurrentUser)
        {
            currentUser = pCurrentUser;
        }

        /// <summary>The heading's number (its record's ID).</summary>
        public int ID
        {
            get { return record == null ? 0 : record.ID; }
        }

        /// <summary>The kind of cost the headings are read for.</summary>
        public int TypeHazineh { get; set; }

        public EnumEditState EditStateCostRelationHesab { get; set; }

        public string CodeHesabControl
        {
            get { return Code(record?.CodeHesabControl); }
            set { record.CodeHesabControl = Code(value); }
        }

        public string CodeHesabReal
        {
            get { return Code(record?.CodeHesabReal); }
            set { record.CodeHesabReal = Code(value); }
        }

        public string CodeHesabOffset
        {
            get { return Code(record?.CodeHesabOffset); }
            set { record.CodeHesabOffset = Code(value); }
        }

        public string OnvanHesabControl { get; set; }
        public string OnvanHesabReal { get; set; }
        public string OnvanHesabOffset { get; set; }

        /// <summary>The headings of kind <see cref="TypeHazineh"/>; kind 0 takes every kind.</summary>
        public Amin8BindingList<clsViewCostRelationHesab> Fetch()
        {
            return Read(r => TypeHazineh == 0 || r.TypeHazineh == TypeHazineh);
        }

        /// <summary>The headings of every kind.</summary>
        public Amin8BindingList<clsViewCostRelationHesab> FetchCostRelationHesab()
        {
            return Read(r => true);
        }

        private Amin8BindingList<clsViewCostRelationHesab> Read(System.Func<CostRelationHesab, bool> match)
        {
            var db = LinqDataBaseDataContext.CurrentContext;
            var titles = db.hesabs.ToDictionary(h => h.code, h => h.title);
            var rows = new List<clsViewCostRelationHesab>();
            foreach (var r in db.CostRelationHesabs.OrderBy(r => r.ID).ToList().Where(match))
            {
                rows.Add(new clsViewCostRelationHesab(currentUser)
                {
                    record = r,
                    TypeHazineh = r.TypeHazineh,
                    EditStateCostRelationHesab = EnumEditState.DontCare,
                    OnvanHesabControl = Title(titles, r.CodeHesabControl),
                    OnvanHesabReal = Title(titles, r.CodeHesabReal),
                    OnvanHesabOffset = Title(titles, r.CodeHesabOffset),
                });
            }
            return new Amin8BindingList<clsViewCostRelationHesab>(rows);
        }

        /// <summary>The amounts that moved through the control, real and offset accounts (debit less credit) in the dates.</summary>
        public decimal MablagHesabControl { get; set; }
        public decimal MablagHesabReal { get; set; }
        public decimal MablagHesabOffset { get; set; }

        private class Turnover
        {
            public decimal code { get; set; }
            public decimal Mandeh { get; set; }
        }

        /// <summary>The headings of every kind, each with what its accounts turned over in vouchers dated azTarikh to taTarikh.</summary>
        public Amin8BindingList<clsViewCostRelationHesab> FetchCostRelationHesab(string azTarikh, string taTarikh)
        {
            var turnover = LinqDataBaseDataContext.CurrentContext.ExecuteQuery<Turnover>(
                "SELECT r.[code] AS [code], SUM(r.[bedeh]) - SUM(r.[bestan]) AS [Mandeh] FROM [dbo].[rooz] r " +
                "INNER JOIN [dbo].[roozheader] h ON h.[CodeRooz] = r.[CodeRooz] WHERE h.[Date] >= {0} AND h.[Date] <= {1} GROUP BY r.[code]",
                azTarikh, taTarikh).ToDictionary(t => t.code, t => t.Mandeh);
            var rows = FetchCostRelationHesab();
            foreach (var row in rows)
            {
                row.MablagHesabControl = Amount(turnover, row.record.CodeHesabControl);
                row.MablagHesabReal = Amount(turnover, row.record.CodeHesabReal);
                row.MablagHesabOffset = Amount(turnover, row.record.CodeHesabOffset);
            }
            return rows;
        }

        private static decimal Amount(Dictionary<decimal, decimal> turnover, decimal? code)
        {
            decimal amount;
            return code.HasValue && turnover.TryGetValue(code.Value, out amount) ? amount : 0;
        }

        private static string Title(Dictionary<decimal, string> titles, decimal? code)
        {
            string title;
            return code.HasValue && titles.TryGetValue(code.Value, out title) ? title : "";
        }

        private static string Code(decimal? code)
        {
            return code.HasValue ? code.Value.ToString("0") : "";
        }

        private static decimal? Code(string code)
        {
            decimal value;
            return decimal.TryParse(code, out value) ? value : null;
        }
    }
}
