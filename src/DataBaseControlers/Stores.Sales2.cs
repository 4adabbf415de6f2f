using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;

namespace DataBaseControlers
{
    // Sales and purchase (second part): the warehouses, accounts and operation titles its dialogs pick from.
    public partial class anbar
    {
        public anbar() { }

        public anbar(global::Utilities.EnSetrr eSetrr)
        {
            ESetrr = eSetrr;
        }

        public global::Utilities.EnSetrr ESetrr { get; set; }

        /// <summary>A warehouse's code and name, as the warehouse list gives them.</summary>
        public int code { get; set; }
        public string a_name { get; set; }

        /// <summary>The warehouses (stores of type 0) whose codes are listed (none listed: all of them), in code order.</summary>
        public List<anbar> GetSelectedAnbar(List<string> codes)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.GetTable<store>().Where(s => s.Type == 0).OrderBy(s => s.Code).ToList()
                    .Where(s => codes == null || codes.Count == 0 || codes.Contains(s.Code.ToString()))
                    .Select(s => new anbar(ESetrr) { code = s.Code, a_name = s.Name }).ToList();
        }
    }

    public partial class ClsViewStore
    {
        public string Name { get; set; }

        /// <summary>The warehouses (stores of type 0) whose codes are listed (none listed: all of them), in code order.</summary>
        public List<ClsViewStore> GetSelectedViewAnbar(List<string> codes)
        {
            return new anbar(ESetrr).GetSelectedAnbar(codes).Select(a => new ClsViewStore(ESetrr) { ID = a.code, Name = a.a_name }).ToList();
        }
    }

    /// <summary>The accounts by kind: groups of accounts (codes below 100000) and accounts.</summary>
    public static class HesabLists
    {
        public class Item
        {
            public decimal code { get; set; }
            public string g_name { get; set; }
            public string h_name { get; set; }
        }

        public static List<Item> GroupHesabs
        {
            get { return Read(true); }
        }

        public static List<Item> Hesabs
        {
            get { return Read(false); }
        }

        private static List<Item> Read(bool groups)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.GetTable<hesab>().Where(h => groups ? h.code < 100000 : h.code >= 100000).OrderBy(h => h.code).ToList()
                    .Select(h => new Item { code = h.code, g_name = h.title, h_name = h.title }).ToList();
        }
    }

    public partial class title
    {
        /// <summary>The operation's name.</summary>
        [Column] public string Name { get; set; }
    }
}
