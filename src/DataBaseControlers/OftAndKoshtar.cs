using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DataBaseControlers
{
    /// <summary>What the loss report's views share: a row's property by name (its searches), the properties its rows
    /// sort on, and the order the screen last chose.</summary>
    public abstract class clsViewOftAndKoshtarBase<T>
    {
        private string entityViewOrder = "";

        /// <summary>The value of the row's property; an empty text where the row has none or no such property.</summary>
        public object SetPropertyValue(T row, string propertyName)
        {
            var property = typeof(T).GetProperty(propertyName ?? "");
            return (property == null ? null : property.GetValue(row, null)) ?? "";
        }

        /// <summary>The properties the rows may be sorted on: the row's texts and numbers.</summary>
        public List<string> GetSortList()
        {
            return typeof(T).GetProperties().Where(p => p.PropertyType == typeof(string) || p.PropertyType == typeof(int) || p.PropertyType == typeof(double))
                .Select(p => p.Name).ToList();
        }

        public string GetEntityViewOrder() { return entityViewOrder; }

        public void SetEntityViewOrder(string order) { entityViewOrder = order ?? ""; }

        protected static double Number(DataRow row, string column)
        {
            return row.Table.Columns.Contains(column) && row[column] != DBNull.Value ? Convert.ToDouble(row[column]) : 0;
        }

        protected static string Text(DataRow row, string column)
        {
            return row.Table.Columns.Contains(column) ? Convert.ToString(row[column]) : "";
        }
    }

    /// <summary>A purchase's line in the loss report, and the view that makes them from a table of purchase lines
    /// (ViewOftAndKoshtar.Lines: Factor, Code_kf, Code_kf_onvan, Tedad, Wazn, Price, AvamelRanandeh, Kerayeh, Anam).
    /// A line of a discount account shows in the discount columns (the *2 ones); any other in the purchase columns
    /// (the *1 ones), with its value (weight times price) and the mean weight of a head (weight over count). The
    /// lines are grouped (AC_hesabgroup_MkzKharid) by the list their account is in: slaughter, freight and tip, or
    /// discount; a line of none of them under the view's caption (which purchase table it is).</summary>
    public partial class clsViewOftAndKoshtarBRiz : clsViewOftAndKoshtarBase<clsViewOftAndKoshtarBRiz>
    {
        private readonly DataTable table;
        private readonly string caption;
        private readonly List<viewhesab> lstHesabKoshtar, lstHesabKerayehAnam, lstHesabTakhfif;

        public int Radif1 { get; set; }
        public int Factor1 { get; set; }
        public string Code_kf_onvan1 { get; set; }
        public double Tedad1 { get; set; }
        public double Wazn1 { get; set; }
        public double Price1 { get; set; }
        public double PriceKol1 { get; set; }
        public double Moadel1 { get; set; }
        public double AvamelRanandeh1 { get; set; }
        public double Kerayeh { get; set; }
        public double Anam { get; set; }
        public int Radif2 { get; set; }
        public int Factor2 { get; set; }
        public string Code_kf_onvan2 { get; set; }
        public double Wazn2 { get; set; }
        public double Price2 { get; set; }
        public double PriceKol2 { get; set; }
        public string AC_hesabgroup_MkzKharid { get; set; }

        public clsViewOftAndKoshtarBRiz(DataTable table, string caption, List<viewhesab> lstHesabKoshtar, List<viewhesab> lstHesabKerayehAnam,
            List<viewhesab> lstHesabTakhfif)
        {
            this.table = table;
            this.caption = caption;
            this.lstHesabKoshtar = lstHesabKoshtar ?? new List<viewhesab>();
            this.lstHesabKerayehAnam = lstHesabKerayehAnam ?? new List<viewhesab>();
            this.lstHesabTakhfif = lstHesabTakhfif ?? new List<viewhesab>();
        }

        /// <summary>The table's lines as rows, in the table's order, numbered from 1 in each set of columns.</summary>
        public List<clsViewOftAndKoshtarBRiz> Generate_List_Of_Table()
        {
            var rows = new List<clsViewOftAndKoshtarBRiz>();
            if (table == null)
                return rows;
            int purchases = 0, discounts = 0;
            foreach (DataRow r in table.Rows)
            {
                decimal code = Convert.ToDecimal(Number(r, "Code_kf"));
                double wazn = Number(r, "Wazn"), price = Number(r, "Price");
                var row = new clsViewOftAndKoshtarBRiz();
                if (lstHesabTakhfif.Any(h => h.code == code))
                {
                    row.Radif2 = ++discounts;
                    row.Factor2 = (int)Number(r, "Factor");
                    row.Code_kf_onvan2 = Text(r, "Code_kf_onvan");
                    row.Wazn2 = wazn;
                    row.Price2 = price;
                    row.PriceKol2 = Math.Round(wazn * price, 0);
                    row.AC_hesabgroup_MkzKharid = "تخفیف";
                }
                else
                {
                    double tedad = Number(r, "Tedad");
                    row.Radif1 = ++purchases;
                    row.Factor1 = (int)Number(r, "Factor");
                    row.Code_kf_onvan1 = Text(r, "Code_kf_onvan");
                    row.Tedad1 = tedad;
                    row.Wazn1 = wazn;
                    row.Price1 = price;
                    row.PriceKol1 = Math.Round(wazn * price, 0);
                    row.Moadel1 = tedad == 0 ? 0 : Math.Round(wazn / tedad, 3);
                    row.AvamelRanandeh1 = Number(r, "AvamelRanandeh");
                    row.Kerayeh = Number(r, "Kerayeh");
                    row.Anam = Number(r, "Anam");
                    row.AC_hesabgroup_MkzKharid = lstHesabKoshtar.Any(h => h.code == code) ? "کشتار"
                        : lstHesabKerayehAnam.Any(h => h.code == code) ? "کرایه و انعام" : caption;
                }
                rows.Add(row);
            }
            return rows;
        }
    }

    /// <summary>A warehouse's line of the slaughter's distribution loss, and the view that makes them from a table of
    /// deliveries (ViewOftAndKoshtar.Lines of kind 4: CodeAnbar, Wazn, WaznTozie, WaznKasri, Price): per warehouse of
    /// the list (all of them where the list is empty), the weight delivered, distributed and found short, the sale value
    /// of what was distributed, the loss (delivered less distributed less short) and its percent of what was delivered.</summary>
    public partial class clsViewOftAndKoshtarBRiz2 : clsViewOftAndKoshtarBase<clsViewOftAndKoshtarBRiz2>
    {
        private readonly DataTable table;
        private readonly List<ClsViewStore> lstAnbar;

        public int Radif3 { get; set; }
        public int CodeAnbar { get; set; }
        public string NameAnbar { get; set; }
        public double WaznTahvil { get; set; }
        public double WaznTozie { get; set; }
        public double WaznKasri { get; set; }
        public double PriceForoush { get; set; }
        public double Oft { get; set; }
        public double DarSad { get; set; }

        public clsViewOftAndKoshtarBRiz2(DataTable table, List<ClsViewStore> lstAnbar)
        {
            this.table = table;
            this.lstAnbar = lstAnbar ?? new List<ClsViewStore>();
        }

        /// <summary>One row a warehouse, in warehouse code order.</summary>
        public List<clsViewOftAndKoshtarBRiz2> Generate_List_Of_Table()
        {
            if (table == null)
                return new List<clsViewOftAndKoshtarBRiz2>();
            int radif = 0;
            return table.Rows.Cast<DataRow>()
                .GroupBy(r => (int)Number(r, "CodeAnbar"))
                .Where(g => lstAnbar.Count == 0 || lstAnbar.Any(a => a.ID == g.Key))
                .OrderBy(g => g.Key)
                .Select(g =>
                {
                    double tahvil = g.Sum(r => Number(r, "Wazn")), tozie = g.Sum(r => Number(r, "WaznTozie")), kasri = g.Sum(r => Number(r, "WaznKasri"));
                    var anbar = lstAnbar.FirstOrDefault(a => a.ID == g.Key);
                    return new clsViewOftAndKoshtarBRiz2
                    {
                        Radif3 = ++radif,
                        CodeAnbar = g.Key,
                        NameAnbar = anbar != null ? anbar.Name : "",
                        WaznTahvil = tahvil,
                        WaznTozie = tozie,
                        WaznKasri = kasri,
                        PriceForoush = Math.Round(g.Sum(r => Number(r, "WaznTozie") * Number(r, "Price")), 0),
                        Oft = Math.Round(tahvil - tozie - kasri, 3),
                        DarSad = tahvil == 0 ? 0 : Math.Round((tahvil - tozie - kasri) * 100 / tahvil, 2),
                    };
                }).ToList();
        }
    }
}
