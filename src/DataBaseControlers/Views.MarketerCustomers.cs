using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq.Mapping;
using System.Globalization;
using System.Linq;
using Utilities;

namespace DataBaseControlers
{
    /// <summary>A customer of a visitor on a street, with what is left of the customer's invoices (the balance) and the
    /// floating levels the customer is on.</summary>
    public partial class clsViewListMoshtareyanBazaryab
    {
        public clsViewListMoshtareyanBazaryab() { }

        public clsViewListMoshtareyanBazaryab(user currentUser)
        {
            Fields = new Viewfields(currentUser);
        }

        /// <summary>What the list is read for: the last day, the floating levels (null: any), the level and its title.</summary>
        public Viewfields Fields { get; set; }

        public class Viewfields
        {
            public Viewfields(user currentUser) { CurrentUser = currentUser; }
            public user CurrentUser { get; private set; }
            public string DateTo { get; set; }
            public List<long> ListIDLevel1 { get; set; }
            public List<long> ListIDLevel2 { get; set; }
            public List<long> ListIDLevel3 { get; set; }
            public int ExpLevel { get; set; }
            public string TozihatMandeh { get; set; }
        }

        public int Radif { get; set; }
        public int CodeVisitor { get; set; }
        public string NameVisitor { get; set; }
        public int CodeStreet { get; set; }
        public string NameStreet { get; set; }
        public long CodeHesab { get; set; }
        public long _id { get { return CodeHesab; } }
        public string OnvanHesab { get; set; }
        public string Tel { get; set; }
        public string Mobile { get; set; }
        public string Address { get; set; }
        /// <summary>The customer's balance (rials), under the names the list and its filters give it.</summary>
        public decimal Mandeh { get; set; }
        public decimal mandeh { get { return Mandeh; } }
        public decimal mandehRialVA { get { return Mandeh; } }
        public long _designerlevel1 { get; set; }
        public long _designerlevel2 { get; set; }
        public long _designerlevel3 { get; set; }
        public long mandehid { get { return _designerlevel3; } }
        public string Name1 { get; set; }
        public string Name2 { get; set; }
        public string Name3 { get; set; }

        private DataBaseControlers.Amin8BindingList<clsViewListMoshtareyanBazaryab> list;

        /// <summary>Puts in the list the visitors' customers (per visitor, street and customer) of the invoices up to the day
        /// (every day for none) on the floating levels listed; their balances come with Fill_by_Funs_sp.</summary>
        public void FillList(DataBaseControlers.Amin8BindingList<clsViewListMoshtareyanBazaryab> list)
        {
            this.list = list;
            Func<List<long>, long, bool> on = (ids, id) => ids == null || ids.Count == 0 || ids.Contains(id);
            using (var db = new LinqDataBaseDataContext())
            {
                var names = db.ViewLevelAfloats.ToList().GroupBy(v => v.IDLevelAfloat).ToDictionary(g => g.Key, g => g.First().nameLevelAfloat);
                Func<long, string> name = id => names.ContainsKey(id) ? names[id] : "";
                var rows = Invoices(db)
                    .Where(f => on(Fields.ListIDLevel1, f.IDLevel1) && on(Fields.ListIDLevel2, f.IDLevel2) && on(Fields.ListIDLevel3, f.IDLevel3))
                    .GroupBy(f => new { f.CodeVisitor, f.CodeStreet, f.CodeHesab })
                    .OrderBy(g => g.Key.CodeVisitor).ThenBy(g => g.Key.CodeStreet).ThenBy(g => g.Key.CodeHesab)
                    .Select((g, i) =>
                    {
                        var f = g.First();
                        return new clsViewListMoshtareyanBazaryab
                        {
                            Radif = i + 1, CodeVisitor = f.CodeVisitor, NameVisitor = f.NameVisitor ?? "", CodeStreet = f.CodeStreet, NameStreet = f.NameStreet ?? "",
                            CodeHesab = f.CodeHesab, OnvanHesab = f.OnvanHesab ?? "", Tel = f.Tel ?? "", Mobile = f.Mobile ?? "", Address = f.Address ?? "",
                            _designerlevel1 = f.IDLevel1, _designerlevel2 = f.IDLevel2, _designerlevel3 = f.IDLevel3,
                            Name1 = name(f.IDLevel1), Name2 = name(f.IDLevel2), Name3 = name(f.IDLevel3)
                        };
                    }).ToList();
                list.ReplaceAll(rows);
            }
        }

        /// <summary>The balance of each customer of the list: what is left of the customer's sales invoices up to the day
        /// (amount less discount, with tax, less what was paid in cash, voucher, cheque and card).</summary>
        public void Fill_by_Funs_sp()
        {
            if (list == null)
                return;
            Dictionary<long, decimal> left;
            using (var db = new LinqDataBaseDataContext())
                left = Invoices(db).GroupBy(f => f.CodeHesab)
                    .ToDictionary(g => g.Key, g => g.Sum(f => f.Mablagh - f.Takhfif + f.Maliyat - f.Naghd - f.Bon - f.Chek - f.Pos));
            foreach (var row in list)
                row.Mandeh = left.ContainsKey(row.CodeHesab) ? left[row.CodeHesab] : 0;
            list.ResetBindings();
        }

        /// <summary>The visitors' sales invoices (returns left out) up to the last day.</summary>
        private List<ForoushBazaryab> Invoices(LinqDataBaseDataContext db)
        {
            DateTime to;
            bool any = !DateTime.TryParse(Fields.DateTo, CultureInfo.CurrentCulture, DateTimeStyles.None, out to);
            return db.GetTable<ForoushBazaryab>().ToList()
                .Where(f => !f.IsBargasht && !string.IsNullOrEmpty(f.Tarikh) && (any || f.Tarikh.ToDate() <= to)).ToList();
        }
    }

    /// <summary>An invoice's agent (amel) line: the invoice, its kind and accounts, its amounts and what falls to the agent.</summary>
    [Table(Name = "dbo.ViewGozareshAvamel")]
    public partial class clsViewGozareshAvamel
    {
        public clsViewGozareshAvamel() { }

        public clsViewGozareshAvamel(Viewfields fields)
        {
            Fields = fields;
        }

        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        /// <summary>The agent's code.</summary>
        [Column] public decimal CodeAmel { get; set; }
        [Column] public int Radif { get; set; }
        [Column] public string Kh_for { get; set; }
        [Column] public string Name { get; set; }
        [Column] public long Factor { get; set; }
        [Column] public string Sh_san_f { get; set; }
        [Column] public string Date { get; set; }
        [Column] public int Code_kf { get; set; }
        [Column] public string Code_kf_onvan { get; set; }
        [Column] public decimal Price { get; set; }
        [Column] public decimal Maliat { get; set; }
        [Column] public decimal Takkh { get; set; }
        [Column] public decimal TakkhHF { get; set; }
        [Column] public decimal Bed_Code { get; set; }
        [Column] public string Bed_Code_onvan { get; set; }
        [Column] public decimal Bes_Code { get; set; }
        [Column] public string Bes_Code_onvan { get; set; }
        [Column] public decimal Mablagh_avamel { get; set; }
        [Column] public long Code1 { get; set; }
        [Column] public string Name1 { get; set; }
        [Column] public long Code2 { get; set; }
        [Column] public string Name2 { get; set; }
        [Column] public long Code3 { get; set; }
        [Column] public string Name3 { get; set; }
        [Column] public string Code_Kamun { get; set; }
        [Column] public string Code_Madan { get; set; }
        [Column] public string Code_Gatee { get; set; }
        [Column] public decimal Code_SumTedad { get; set; }

        /// <summary>What the report is read for: the days and the invoice numbers (a bound left empty or 0: none), the agent
        /// (0: every agent), what the agents are of, and the rows the caller chose.</summary>
        public Viewfields Fields { get; set; }

        public partial class Viewfields
        {
            public Viewfields(user currentUser) { CurrentUser = currentUser; }
            public user CurrentUser { get; private set; }
            public string azTarikh { get; set; }
            public string taTarikh { get; set; }
            public int azFactor { get; set; }
            public int taFactor { get; set; }
            public decimal CodeOrId { get; set; }
            public decimal ExpId { get; set; }
            public DataTable dtSelected { get; set; }
        }

        /// <summary>Puts in the list the agent lines of the invoices in the days and numbers asked, in the order of the date
        /// and the invoice.</summary>
        public void FillList(Amin8BindingList<clsViewGozareshAvamel> list)
        {
            var f = Fields;
            List<clsViewGozareshAvamel> rows;
            using (var db = new LinqDataBaseDataContext())
                rows = db.GetTable<clsViewGozareshAvamel>().ToList();
            foreach (var r in rows)
            {
                r.Kh_for = r.Kh_for ?? ""; r.Name = r.Name ?? ""; r.Name1 = r.Name1 ?? ""; r.Name2 = r.Name2 ?? ""; r.Name3 = r.Name3 ?? "";
            }
            list.ReplaceAll(rows
                .Where(r => string.IsNullOrEmpty(f.azTarikh) || string.CompareOrdinal(r.Date ?? "", f.azTarikh) >= 0)
                .Where(r => string.IsNullOrEmpty(f.taTarikh) || string.CompareOrdinal(r.Date ?? "", f.taTarikh) <= 0)
                .Where(r => (f.azFactor == 0 || r.Factor >= f.azFactor) && (f.taFactor == 0 || r.Factor <= f.taFactor))
                .Where(r => f.CodeOrId == 0 || r.CodeAmel == f.CodeOrId)
                .OrderBy(r => r.Date).ThenBy(r => r.Factor).ToList());
        }
    }
}
