using System.Collections.Generic;
using System.Data.Linq.Mapping;
using System.Linq;
using System.Reflection;

namespace DataBaseControlers
{
    /// <summary>Reads and writes the chart of accounts (dbo.hesab, view dbo.viewhesab).</summary>
    public partial class clsDBHesab
    {
        public static clsDBHesab GetclsDBHesab()
        {
            return new clsDBHesab();
        }

        /// <summary>Every account with its title.</summary>
        public List<viewhesab> GetListViewHesab()
        {
            using (var db = new LinqDataBaseDataContext())
                return db.viewhesabs.ToList();
        }

        public bool ExistHesab(decimal code)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.hesabs.Any(h => h.code == code);
        }

        /// <summary>Adds the account; false when one with its code exists.</summary>
        public bool AddHesab(hesab account)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                if (db.hesabs.Any(h => h.code == account.code))
                    return false;
                db.hesabs.InsertOnSubmit(account);
                db.SubmitChanges();
                return true;
            }
        }

        /// <summary>Writes the account's columns over the stored account with its code; false when there is none.</summary>
        public bool UpdataHesab(hesab account)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                hesab stored = db.hesabs.SingleOrDefault(h => h.code == account.code);
                if (stored == null)
                    return false;
                foreach (PropertyInfo p in typeof(hesab).GetProperties())
                {
                    var column = (ColumnAttribute)p.GetCustomAttribute(typeof(ColumnAttribute));
                    if (column != null && !column.IsPrimaryKey && p.CanWrite)
                        p.SetValue(stored, p.GetValue(account, null), null);
                }
                db.SubmitChanges();
                return true;
            }
        }
    }
}
