using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Linq;

namespace DataBaseControlers
{
    // Sales (fishery/slaughter loss report): the lines it reads.
    public partial class LinqDataBaseDataContext
    {
        public Table<ViewOftAndKoshtar> ViewOftAndKoshtars { get { return GetTable<ViewOftAndKoshtar>(); } }
    }

    /// <summary>A line of the loss report (view dbo.ViewOftAndKoshtar): an invoice's line of a kind (1 purchase at the
    /// buyer's scale, 2 purchase at the seller's scale, 3 sale, 4 slaughter delivered to a warehouse, 5 warehouse entry,
    /// 6 shortage), its account, warehouse, count, weight, price per weight, the driver's, freight and tip costs, and for
    /// a delivery the weight distributed and the weight found short.</summary>
    [Table(Name = "dbo.ViewOftAndKoshtar")]
    public partial class ViewOftAndKoshtar
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public int Kind { get; set; }
        [Column] public string Date { get; set; }
        [Column] public int Factor { get; set; }
        [Column] public decimal Code_kf { get; set; }
        [Column] public int CodeAnbar { get; set; }
        [Column] public double Tedad { get; set; }
        [Column] public double Wazn { get; set; }
        [Column] public double Price { get; set; }
        [Column] public double AvamelRanandeh { get; set; }
        [Column] public double Kerayeh { get; set; }
        [Column] public double Anam { get; set; }
        [Column] public double WaznTozie { get; set; }
        [Column] public double WaznKasri { get; set; }

        /// <summary>The lines of the kind between the two dates (Shamsi texts, both included), in date and invoice order,
        /// as a table with each line's account title (Code_kf_onvan).</summary>
        public static DataTable Lines(int kind, string azTarikh, string taTarikh)
        {
            var table = new DataTable("OftAndKoshtar" + kind);
            var properties = typeof(ViewOftAndKoshtar).GetProperties();
            foreach (var p in properties)
                table.Columns.Add(p.Name, p.PropertyType);
            table.Columns.Add("Code_kf_onvan", typeof(string));
            using (var db = new LinqDataBaseDataContext())
            {
                var titles = db.hesabs.ToList().ToDictionary(h => h.code, h => h.title);
                var lines = db.ViewOftAndKoshtars.Where(l => l.Kind == kind).ToList()
                    .Where(l => string.CompareOrdinal(l.Date ?? "", azTarikh ?? "") >= 0 && (string.IsNullOrEmpty(taTarikh) || string.CompareOrdinal(l.Date ?? "", taTarikh) <= 0))
                    .OrderBy(l => l.Date).ThenBy(l => l.Factor).ThenBy(l => l.ID);
                foreach (var l in lines)
                {
                    var row = table.NewRow();
                    foreach (var p in properties)
                        row[p.Name] = p.GetValue(l, null) ?? System.DBNull.Value;
                    row["Code_kf_onvan"] = titles.TryGetValue(l.Code_kf, out var title) ? title : "";
                    table.Rows.Add(row);
                }
            }
            return table;
        }
    }
}
