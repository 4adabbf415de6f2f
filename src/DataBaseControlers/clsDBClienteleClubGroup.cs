/*
 * Each method opens its own LinqDataBaseDataContext on the clienteleclubgroups table and finds
 * groups by Code. The writers commit with one SubmitChanges before the context is disposed, so no
 * two calls share a transaction.
 */
using System.Linq;
using Utilities;

namespace DataBaseControlers
{
    /// <summary>Adds, edits and deletes the customer club groups (dbo.ClienteleClubGroup).</summary>
    public partial class clsDBClienteleClubGroup
    {
        /// <summary>The number of groups with that code.</summary>
        public int Check_ExistID(int code)
        {
            // This gives a count, not a bool, so an existence test must compare it with 0.
            using (var db = new LinqDataBaseDataContext())
                return db.clienteleclubgroups.Count(g => g.Code == code);
        }

        /// <summary>The highest group code, 0 when there is none.</summary>
        public int MaxIDGroupPrice()
        {
            using (var db = new LinqDataBaseDataContext())
                return db.clienteleclubgroups.Select(g => (int?)g.Code).Max() ?? 0;
        }

        public void Add_ClienteleClubGroup(EnTypeGroupClienteleClubGroup type, int code, string name)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.clienteleclubgroups.InsertOnSubmit(new clienteleclubgroup { Code = code, GroupName = name, TypeGroup = (int)type });
                db.SubmitChanges();
            }
        }

        /// <summary>Gives the group with the old code its new kind, code and name.</summary>
        public void Update_ClienteleClubGroup_(int oldCode, EnTypeGroupClienteleClubGroup type, int code, string name)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Every row with oldCode changes, so duplicates all take the same new code. With
                // no match, SubmitChanges has nothing to write.
                foreach (var group in db.clienteleclubgroups.Where(g => g.Code == oldCode))
                {
                    group.Code = code;
                    group.GroupName = name;
                    group.TypeGroup = (int)type;
                }
                db.SubmitChanges();
            }
        }

        public void Delete_ClienteleClubGroup(int code, string name)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // Code is filtered in the database. AsEnumerable then loads those rows and
                // compares GroupName in memory with string ==, which is exact and case-sensitive,
                // so a row is deleted only when both values match.
                db.clienteleclubgroups.DeleteAllOnSubmit(db.clienteleclubgroups.Where(g => g.Code == code).AsEnumerable().Where(g => g.GroupName == name));
                db.SubmitChanges();
            }
        }
    }
}
