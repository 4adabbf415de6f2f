using System;
using System.Data;
using System.Linq;
using DataBaseControlers;

namespace Elsanex
{
    /// <summary>
    /// Payroll lookups of the personnel screens: the current pay month (the latest month that holds entries of
    /// employees) and an employee by work code, as a row of <see cref="PersonnelTable"/>.
    /// </summary>
    public static class Prs
    {
        public static _personalmonth GetCurrentMonth()
        {
            using (var db = new LinqDataBaseDataContext())
                return db.personalmonths.Where(p => p.Year > 0).OrderByDescending(p => p.Year).ThenByDescending(p => p.Month).FirstOrDefault();
        }

        /// <summary>
        /// The employee of the work code; with a year, only one that has entries in that month. None is null, and
        /// with showmsg the user is told.
        /// </summary>
        public static PersonnelTable.PersonnelRow GetPersonnel(string codeKar = null, int year = 0, int month = 0, bool showmsg = false)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var p = db.Personels.FirstOrDefault(x => x.CodeKar == codeKar);
                if (p != null && year > 0 && !db.personalmonths.Any(m => m.PersonalId == p.ID && m.Year == year && m.Month == month))
                    p = null;
                if (p == null)
                {
                    if (showmsg)
                        UserControls.UCMessageBox.Show("پرسنلی با این کد کار یافت نشد", "خطا");
                    return null;
                }
                var table = new PersonnelTable();
                var row = (PersonnelTable.PersonnelRow)table.NewRow();
                row["ID"] = p.ID;
                row["CodeKar"] = p.CodeKar;
                row["NameFamily"] = (p.Name + " " + p.Family).Trim();
                row["IsEnable"] = (object)p.IsEnable ?? DBNull.Value;
                row["IsLock"] = (object)p.IsLock ?? DBNull.Value;
                table.Rows.Add(row);
                return row;
            }
        }
    }

    /// <summary>Employees as rows: ID, work code, name and family, enabled and locked.</summary>
    public class PersonnelTable : DataTable
    {
        public PersonnelTable()
        {
            Columns.Add("ID", typeof(int));
            Columns.Add("CodeKar", typeof(string));
            Columns.Add("NameFamily", typeof(string));
            Columns.Add("IsEnable", typeof(bool));
            Columns.Add("IsLock", typeof(bool));
        }

        protected override Type GetRowType() { return typeof(PersonnelRow); }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new PersonnelRow(builder); }

        public class PersonnelRow : DataRow
        {
            internal PersonnelRow(DataRowBuilder builder) : base(builder) { }

            public int ID { get { return (int)this["ID"]; } }
            public string NameFamily { get { return this["NameFamily"] as string; } }
            public bool? IsEnable { get { return this["IsEnable"] as bool?; } }
            public bool? IsLock { get { return this["IsLock"] as bool?; } }
        }
    }
}
