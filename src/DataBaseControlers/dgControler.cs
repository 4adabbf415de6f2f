using System.Collections.Generic;
using System.Data;
using System.Data.Linq.Mapping;
using System.Linq;

namespace DataBaseControlers
{
    /// <summary>A sold goods line with what it cost: the rows the gross profit on sales is computed from.</summary>
    [Table(Name = "dbo.ViewSodNakhalesForoush")]
    public partial class ViewSodNakhalesForoush
    {
        [Column(IsPrimaryKey = true, IsDbGenerated = true)] public int ID { get; set; }
        [Column] public string Tarikh { get; set; }
        [Column] public int Factor { get; set; }
        [Column] public int Code_Kala { get; set; }
        [Column] public string NameKala { get; set; }
        [Column] public int Code_GorouhKala { get; set; }
        [Column] public string Serial { get; set; }
        [Column] public int Code_Anbar { get; set; }
        [Column] public long CodeHesab { get; set; }
        [Column] public decimal Tedad { get; set; }
        [Column] public decimal MablaghForoush { get; set; }
        [Column] public decimal MablaghKharid { get; set; }
    }

    /// <summary>The queries of the report grids.</summary>
    public static class dgControler
    {
        /// <summary>
        /// The gross profit on sales, one row a goods: the net quantity sold, the sales amount, what it cost, the
        /// profit (sales less cost) and the profit as a percent of the sales, of the lines between the two dates
        /// (Shamsi, inclusive) of the goods group, goods, serial, warehouse and account asked for (0 or empty: all).
        /// </summary>
        public static void FetchDataSodNakhalesForoush(out DataSet ds, int userId, int codeGorouhKala, int codeKala, string serial, int typeBase,
            int codeAnbar, string azTarikh, string taTarikh, Elsanex.Amin8Form.ScreenSetrr eSetrr, int ownerId, long codeHesab)
        {
            List<ViewSodNakhalesForoush> lines;
            using (var db = new LinqDataBaseDataContext())
            {
                lines = db.GetTable<ViewSodNakhalesForoush>().Where(v => string.Compare(v.Tarikh, azTarikh) >= 0 && string.Compare(v.Tarikh, taTarikh) <= 0
                    && (codeGorouhKala == 0 || v.Code_GorouhKala == codeGorouhKala) && (codeKala == 0 || v.Code_Kala == codeKala)
                    && (codeAnbar == 0 || v.Code_Anbar == codeAnbar) && (codeHesab == 0 || v.CodeHesab == codeHesab)).ToList();
            }
            if (!string.IsNullOrEmpty(serial))
                lines = lines.Where(v => v.Serial == serial).ToList();

            var table = new DataTable("SodNakhalesForoush");
            table.Columns.Add("CodeKala", typeof(int));
            table.Columns.Add("NameKala", typeof(string));
            table.Columns.Add("Tedad", typeof(decimal));
            table.Columns.Add("MablaghForoush", typeof(decimal));
            table.Columns.Add("MablaghKharid", typeof(decimal));
            table.Columns.Add("Sud", typeof(decimal));
            table.Columns.Add("DarsadSud", typeof(decimal));
            foreach (var g in lines.GroupBy(v => v.Code_Kala).OrderBy(g => g.Key))
            {
                decimal sale = g.Sum(v => v.MablaghForoush), cost = g.Sum(v => v.MablaghKharid);
                table.Rows.Add(g.Key, g.First().NameKala, g.Sum(v => v.Tedad), sale, cost, sale - cost,
                    sale == 0 ? 0M : decimal.Round((sale - cost) * 100M / sale, 2));
            }
            ds = new DataSet();
            ds.Tables.Add(table);
        }

        /// <summary>The detail of one goods' gross profit: its sales lines between the two dates, each with its invoice,
        /// quantity, sales amount, cost and profit.</summary>
        public static void FetchDataSodNakhalesForoushBRiz(out DataSet ds, int codeKala, string serial, int codeAnbar, string azTarikh, string taTarikh, long codeHesab)
        {
            List<ViewSodNakhalesForoush> lines;
            using (var db = new LinqDataBaseDataContext())
            {
                lines = db.GetTable<ViewSodNakhalesForoush>().Where(v => v.Code_Kala == codeKala && string.Compare(v.Tarikh, azTarikh) >= 0 && string.Compare(v.Tarikh, taTarikh) <= 0
                    && (codeAnbar <= 0 || v.Code_Anbar == codeAnbar) && (codeHesab == 0 || v.CodeHesab == codeHesab)).ToList();
            }
            var table = new DataTable("SodNakhalesForoushBRiz");
            table.Columns.Add("Tarikh", typeof(string));
            table.Columns.Add("Factor", typeof(int));
            table.Columns.Add("Tedad", typeof(decimal));
            table.Columns.Add("MablaghForoush", typeof(decimal));
            table.Columns.Add("MablaghKharid", typeof(decimal));
            table.Columns.Add("Sud", typeof(decimal));
            foreach (var v in lines.Where(v => string.IsNullOrEmpty(serial) || v.Serial == serial).OrderBy(v => v.Tarikh).ThenBy(v => v.Factor))
                table.Rows.Add(v.Tarikh, v.Factor, v.Tedad, v.MablaghForoush, v.MablaghKharid, v.MablaghForoush - v.MablaghKharid);
            ds = new DataSet();
            ds.Tables.Add(table);
        }
    }
}
