/*
 * Builds a sales or purchase summary per account and goods item for a date range. The constructor
 * stores the filters, and fetch reads the matching lines of the view ViewSumTedadGroupByKala. It
 * copies each line into a BoItemSub detail list, then sums the lines per account and goods item
 * into table TbForoshSummaryByKala of the returned BrowseSumTedadGroupByKalaBO. PhotoPath turns a
 * file path into the picture bytes printed on the report.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Linq.Mapping;
using System.Linq;

namespace DataBaseControlers
{
    /// <summary>A goods line of a sale or purchase invoice, with its account (sales/purchase summary per goods).</summary>
    [Table(Name = "dbo.ViewSumTedadGroupByKala")]
    public partial class ViewSumTedadGroupByKala
    {
        /// <summary>
        /// The view's identity column serves as the mapped key, so LINQ to SQL can track its rows.
        /// </summary>
        [Column(IsPrimaryKey = true, IsDbGenerated = true, DbType = "Int NOT NULL IDENTITY")] public int ID { get; set; }
        [Column] public string ForushOrKharid { get; set; }
        [Column] public string Tarikh { get; set; }
        [Column] public int CodeGorouhKala { get; set; }
        [Column] public int CodeAnbar { get; set; }
        [Column] public int SynehKar { get; set; }
        [Column] public long CodeHesab { get; set; }
        [Column] public string NameHesab { get; set; }
        [Column] public string Address { get; set; }
        [Column] public string Telephone { get; set; }
        [Column] public string Fax { get; set; }
        [Column] public string Cellular { get; set; }
        [Column] public string ShowByCode { get; set; }
        [Column] public int Code { get; set; }
        [Column] public string Name { get; set; }
        [Column] public decimal Tedad { get; set; }
        [Column] public decimal Ghatee { get; set; }
        [Column] public decimal Tanzil { get; set; }
        [Column] public decimal Asli { get; set; }
    }

    /// <summary>What the summary screen shows and prints: the sums per account and goods, their lines, the print headers.</summary>
    public class BrowseSumTedadGroupByKalaBO
    {
        /// <summary>
        /// Empty until fetch adds the single summary table TbForoshSummaryByKala to it.
        /// </summary>
        public DataSet ShowData { get; set; } = new DataSet();
        public string txtPrintTarikh { get; set; }
        public string txtTitleGroup { get; set; }
        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        public string txtPathImage { get; set; } = "";
        public PhotoPath cPhotoPath { get; set; } = new PhotoPath();
        public ItemList boItem { get; set; } = new ItemList();

        public class ItemList
        {
            /// <summary>The invoice lines the sums are made of.</summary>
            public List<global::Utilities.BoItemSub> ListBoItem { get; set; } = new List<global::Utilities.BoItemSub>();
        }

        /// <summary>The picture printed on the report.</summary>
        public class PhotoPath
        {
            public string Path { get; set; }

            /// <summary>The picture's bytes; none (null) when there is no such file or it is empty.</summary>
            public byte[] GetBytesImage()
            {
                // A missing or empty path gives null instead of an exception from ReadAllBytes.
                if (string.IsNullOrEmpty(Path) || !System.IO.File.Exists(Path))
                    return null;
                byte[] bytes = System.IO.File.ReadAllBytes(Path);
                // A zero-length file counts as no picture, so callers only need to test for null.
                return bytes.Length > 0 ? bytes : null;
            }
        }
    }

    public partial class BrowseSumTedadGroupByKalaDAL
    {
        /// <summary>
        /// Set once by the constructor and read by fetch as filters; a null or empty ForushOrKharid
        /// matches every line.
        /// </summary>
        private readonly string forushOrKharid, azTarikh, taTarikh;
        private readonly int codeGorouhKala, codeAnbar, synehKar;

        /// <summary>The summary of sales or purchases (ForushOrKharid) between the dates; a goods group, warehouse or
        /// SynehKar of 0 (or less) takes all.</summary>
        public BrowseSumTedadGroupByKalaDAL(string ForushOrKharid, string AzTarikh, string TaTarikh, int CodeGorouhKala, int codeAnbar, int SynehKar)
        {
            forushOrKharid = ForushOrKharid;
            azTarikh = AzTarikh;
            taTarikh = TaTarikh;
            codeGorouhKala = CodeGorouhKala;
            this.codeAnbar = codeAnbar;
            synehKar = SynehKar;
        }

        /// <summary>The lines of the period, and their sums per account and goods in table TbForoshSummaryByKala.</summary>
        public BrowseSumTedadGroupByKalaBO fetch()
        {
            List<ViewSumTedadGroupByKala> lines;
            // The type, group, warehouse and SynehKar filters run in the database; the date filter
            // runs in memory after ToList, comparing the strings character by character with both
            // bounds inclusive. That follows calendar order only when every date string has the
            // same fixed-width form.
            using (var db = new LinqDataBaseDataContext())
                lines = db.GetTable<ViewSumTedadGroupByKala>().Where(l => (forushOrKharid == null || forushOrKharid == "" || l.ForushOrKharid == forushOrKharid)
                    && (codeGorouhKala <= 0 || l.CodeGorouhKala == codeGorouhKala) && (codeAnbar <= 0 || l.CodeAnbar == codeAnbar)
                    && (synehKar <= 0 || l.SynehKar == synehKar)).ToList()
                    .Where(l => string.CompareOrdinal(l.Tarikh, azTarikh) >= 0 && string.CompareOrdinal(l.Tarikh, taTarikh) <= 0).ToList();

            // The print header joins the start and end date strings with a connecting word between
            // them.
            var bo = new BrowseSumTedadGroupByKalaBO { txtPrintTarikh = azTarikh + " تا " + taTarikh };
            // One detail entry per line read, with no summing, so the detail can show the
            // individual lines behind each sum.
            bo.boItem.ListBoItem = lines.Select(l => new global::Utilities.BoItemSub
            {
                CodeHesab = (int)l.CodeHesab, Tarikh = l.Tarikh, Code = l.Code, Name = l.Name, Tedad = l.Tedad, Ghatee = l.Ghatee, Tanzil = l.Tanzil, Asli = l.Asli
            }).ToList();

            // The nine text and key columns come first, then the four sums, then NotShow, which is
            // always false here; Rows.Add below passes its values in this same order.
            var table = new DataTable("TbForoshSummaryByKala");
            foreach (string name in new[] { "CodeHesab", "NameHesab", "Address", "Telephone", "Fax", "Cellular", "ShowByCode", "Code", "Name" })
                table.Columns.Add(name, name == "CodeHesab" ? typeof(long) : name == "Code" ? typeof(int) : typeof(string));
            foreach (string name in new[] { "SumOfTedadGroupByKala", "SumOfGhateeGroupByKala", "SumOfTanzilGroupByKala", "SumOfAsliGroupByKala" })
                table.Columns.Add(name, typeof(decimal));
            table.Columns.Add("NotShow", typeof(bool));
            // Each row is one account and goods pair, ordered by goods code and then by account.
            // For example, two lines of one pair with Tedad 2 and 3 give a single row with
            // SumOfTedadGroupByKala 5.
            foreach (var g in lines.GroupBy(l => new { l.CodeHesab, l.Code }).OrderBy(g => g.Key.Code).ThenBy(g => g.Key.CodeHesab))
            {
                // The account's name, address and phones are taken from the group's first line, on
                // the assumption that they are the same on every line of the pair.
                var first = g.First();
                table.Rows.Add(first.CodeHesab, first.NameHesab, first.Address, first.Telephone, first.Fax, first.Cellular, first.ShowByCode, first.Code, first.Name,
                    g.Sum(l => l.Tedad), g.Sum(l => l.Ghatee), g.Sum(l => l.Tanzil), g.Sum(l => l.Asli), false);
            }
            bo.ShowData.Tables.Add(table);
            return bo;
        }
    }
}

namespace Utilities
{
    /// <summary>An invoice line of an account's goods, as the detail of a summary shows it.</summary>
    public class BoItemSub
    {
        public int CodeHesab { get; set; }
        public string Tarikh { get; set; }
        public int Code { get; set; }
        public string Name { get; set; }
        public decimal Tedad { get; set; }
        public decimal Ghatee { get; set; }
        public decimal Tanzil { get; set; }
        public decimal Asli { get; set; }
    }
}
