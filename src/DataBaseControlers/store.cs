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
        /// number: 0 a warehouse, 1 a showroom). The table has the columns code, name (captioned as the picker
        /// shows them: warehouse, showroom or, for all stores, store) and Type.
        /// </summary>
        public DataTable Get_storesIsActive(global::Utilities.EnStoreType storeType)
        {
            string of = storeType == global::Utilities.EnStoreType.نمایشگاه ? "نمایشگاه" : storeType == global::Utilities.EnStoreType.همه ? "انبار" : "انبار خودرو";
            var table = new DataTable("store");
            table.Columns.Add("کد " + of, typeof(int));
            table.Columns.Add("نام " + of, typeof(string));
            table.Columns.Add("نوع", typeof(int));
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
