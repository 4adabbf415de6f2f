using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;

namespace DataBaseControlers
{
    /// <summary>
    /// The data a record dialog reads and writes as one unit of work: records by a key, the users, and the records it
    /// saves, written together when the work is committed.
    /// </summary>
    public class DataManager
    {
        private readonly LinqDataBaseDataContext db = new LinqDataBaseDataContext();

        public DataManager()
        {
            UserManager = new Users(db);
        }

        public Users UserManager { get; }

        /// <summary>The record whose property of that name (any case) holds the key; null when there is none.</summary>
        public T GetById<T>(string propertyName, object key) where T : class
        {
            var property = typeof(T).GetProperties().First(p => string.Equals(p.Name, propertyName, StringComparison.OrdinalIgnoreCase));
            return db.GetTable<T>().ToList().FirstOrDefault(r => Equals(Convert.ToDecimal(property.GetValue(r, null)), Convert.ToDecimal(key)));
        }

        /// <summary>The record of that primary key; null when there is none.</summary>
        public T GetById<T>(object key) where T : class
        {
            return GetById<T>(db.Mapping.GetTable(typeof(T)).RowType.IdentityMembers[0].Name, key);
        }

        /// <summary>Starts the unit of work: what was saved and not committed before is dropped.</summary>
        public void BeginSubmitChanges()
        {
            var changes = db.GetChangeSet();
            foreach (object o in changes.Inserts)
                db.GetTable(o.GetType()).DeleteOnSubmit(o);
        }

        /// <summary>Saves the record: a new one (its key not yet given) is added, one already there takes the record's values.</summary>
        public void Save(object record)
        {
            var rowType = db.Mapping.GetTable(record.GetType()).RowType;
            var key = rowType.IdentityMembers[0];
            object keyValue = key.MemberAccessor.GetBoxedValue(record);
            ITable table = db.GetTable(record.GetType());
            object stored = keyValue == null || Convert.ToDecimal(keyValue) == 0 ? null
                : table.Cast<object>().ToList().FirstOrDefault(r => Equals(key.MemberAccessor.GetBoxedValue(r), keyValue));
            if (stored == null)
            {
                table.InsertOnSubmit(record);
                return;
            }
            foreach (var member in rowType.PersistentDataMembers.Where(m => !m.IsPrimaryKey && !m.IsAssociation))
                member.MemberAccessor.SetBoxedValue(ref stored, member.MemberAccessor.GetBoxedValue(record));
        }

        /// <summary>Writes what was saved.</summary>
        public void CommitSubmitChanges()
        {
            db.SubmitChanges();
        }

        public class Users
        {
            private readonly LinqDataBaseDataContext db;

            public Users(LinqDataBaseDataContext db)
            {
                this.db = db;
            }

            /// <summary>The users, ordered by the property named in order[0] ("DESC" in order[1]: from the last).</summary>
            public List<user> GetUser(string userName, string name, string password, int page, string[] order)
            {
                var users = db.GetTable<user>().ToList();
                var property = order != null && order.Length > 0 ? typeof(user).GetProperty(order[0]) : null;
                if (property == null)
                    return users;
                bool descending = order.Length > 1 && string.Equals(order[1], "DESC", StringComparison.OrdinalIgnoreCase);
                return (descending ? users.OrderByDescending(u => property.GetValue(u, null)) : users.OrderBy(u => property.GetValue(u, null))).ToList();
            }
        }
    }
}
