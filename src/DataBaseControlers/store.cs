using System.Data;
using System.Linq;

namespace DataBaseControlers
{
    public partial class store
    {
        public store() { }

        public store(user currentUser)
        {
            CurrentUser = currentUser;
        }

        public user CurrentUser { get; set; }

        /// <summary>
        /// The stores a screen may choose from: all of them, or those of the type (Type holds the store type's
        /// number: 0 a warehouse, 1 a showroom). The table has the columns Code, Name and Type.
        /// </summary>
        public DataTable Get_storesIsActive(global::Utilities.EnStoreType storeType)
        {
            var table = new DataTable("store");
            table.Columns.Add("Code", typeof(int));
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("Type", typeof(int));
            using (var db = new LinqDataBaseDataContext())
            {
                IQueryable<store> stores = db.GetTable<store>();
                if (storeType != global::Utilities.EnStoreType.همه)
                    stores = stores.Where(s => s.Type == (int)storeType);
                foreach (store s in stores.OrderBy(s => s.Code))
                    table.Rows.Add(s.Code, s.Name, s.Type);
            }
            return table;
        }
    }
}
