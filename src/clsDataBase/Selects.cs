using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Linq.Expressions;
using DataBaseControlers;

namespace clsDataBase
{
    /// <summary>
    /// Reads for the screens' lookups: names of codes, rows of a table as a DataTable, and lists of
    /// the context's tables. Every instance reads the program's database through its own context;
    /// what a screen hands the constructor (its filter, user, schema or connection) names that
    /// same database.
    /// </summary>
    public class Selects : IDisposable
    {
        readonly LinqDataBaseDataContext db;

        public Selects()
        {
            db = new LinqDataBaseDataContext();
        }

        public Selects(object source) : this()
        {
        }

        public Selects(string connection, object databaseType)
        {
            db = new LinqDataBaseDataContext(string.IsNullOrEmpty(connection) ? LinqDataBaseDataContext.ConnectionString : connection);
        }

        /// <summary>A new instance over the program's database.</summary>
        public static Selects GetSelects()
        {
            return new Selects();
        }

        /// <summary>The result of the screen's last filtering, kept for the screen to bind.</summary>
        public dynamic selectResult { get; set; }

        /// <summary>Every row of the context's table of T.</summary>
        public List<T> StructSelect_List<T>() where T : class
        {
            return db.GetTable<T>().ToList();
        }

        /// <summary>The rows of the table of T that match the filter (all rows when it is null), in the given order when one is given.</summary>
        public List<T> StructSelectByFilterList<T>(Expression<Func<T, object>> orderBy, Expression<Func<T, bool>> filter) where T : class
        {
            IQueryable<T> rows = db.GetTable<T>();
            if (filter != null)
                rows = rows.Where(filter);
            if (orderBy != null)
                rows = rows.OrderBy(orderBy);
            return rows.ToList();
        }

        /// <summary>SELECT fild FROM table WHERE where ORDER BY orderBy, the parts as the screen writes them.</summary>
        public DataTable Get_Where(string fild, string table, string where, string orderBy)
        {
            string sql = "SELECT " + fild + " FROM " + table + " WHERE " + (string.IsNullOrEmpty(where) ? "1=1" : where);
            if (!string.IsNullOrEmpty(orderBy))
                sql += " ORDER BY " + orderBy;
            return Query(sql);
        }

        /// <summary>The goods groups that match the condition.</summary>
        public DataTable ShowGorouhKalaAsDataTable(string cond)
        {
            return Query("SELECT * FROM tblGorouhKala WHERE " + cond);
        }

        /// <summary>The stores that match the condition.</summary>
        public DataTable ShowStoreAsDataTable(string cond)
        {
            return Query("SELECT * FROM tblStore WHERE " + cond);
        }

        /// <summary>The warehouse's name; empty for an unknown code.</summary>
        public string GetTitleAnbar(long code)
        {
            return db.Anbars.Where(p => p.idAnbar == code).Select(p => p.NameAnbar).FirstOrDefault() ?? string.Empty;
        }

        /// <summary>The goods group's name; empty for an unknown code.</summary>
        public string GetTitleGorouhKala(long code)
        {
            return db.GorouheKalas.Where(p => p.idGorouheKala == code).Select(p => p.NameGorouheKala).FirstOrDefault() ?? string.Empty;
        }

        /// <summary>The names of the warehouses in a comma-separated list of codes, joined with commas.</summary>
        public string GetTitleListAnbar(string codes)
        {
            var list = (codes ?? string.Empty).Split(new[] { ',', '،' }, StringSplitOptions.RemoveEmptyEntries).Select(p => p.Trim());
            return string.Join("، ", list.Select(p => { long code; return long.TryParse(p, out code) ? GetTitleAnbar(code) : string.Empty; }).Where(p => p.Length > 0));
        }

        /// <summary>Names of codes for the labels beside the code boxes.</summary>
        public LabelNames ForLabel { get { return new LabelNames(this); } }

        /// <summary>Finds the name of a code; false when no row has the code.</summary>
        public class LabelNames
        {
            readonly Selects selects;

            internal LabelNames(Selects selects)
            {
                this.selects = selects;
            }

            /// <summary>The goods group's name. The tables keep no active flag, so activeOnly changes nothing.</summary>
            public bool GorouhKalaItem(int code, bool activeOnly, out string name)
            {
                name = selects.GetTitleGorouhKala(code);
                return name.Length > 0;
            }

            /// <summary>The warehouse's name. The tables keep no active flag, so activeOnly changes nothing.</summary>
            public bool AnbarItem(int code, bool activeOnly, out string name)
            {
                name = selects.GetTitleAnbar(code);
                return name.Length > 0;
            }
        }

        DataTable Query(string sql)
        {
            bool open = db.Connection.State == ConnectionState.Open;
            if (!open)
                db.Connection.Open();
            try
            {
                using (DbCommand command = db.Connection.CreateCommand())
                {
                    command.CommandText = sql;
                    DataTable table = new DataTable();
                    using (DbDataReader reader = command.ExecuteReader())
                        table.Load(reader);
                    return table;
                }
            }
            finally
            {
                if (!open)
                    db.Connection.Close();
            }
        }

        public void Dispose()
        {
            db.Dispose();
        }

        /// <summary>The column that holds the name of a level's floating level (view ViewLevelAfloat).</summary>
        public string getSLevelName(Utilities.EnLevelName ELevelName)
        {
            switch (ELevelName)
            {
                case Utilities.EnLevelName.L1_Exception1: return "Level1";
                case Utilities.EnLevelName.L2_Exception1: return "Level2";
                default: return "Level3";
            }
        }

        /// <summary>Runs the stored procedure of that name (a method of the database context) with the parameters' values by name.</summary>
        public DataTable DtDoSp(string procedure, params System.Data.SqlClient.SqlParameter[] parameters)
        {
            var method = typeof(LinqDataBaseDataContext).GetMethod(procedure);
            var values = method.GetParameters().Select(p =>
            {
                var given = parameters.FirstOrDefault(q => q.ParameterName.TrimStart('@') == p.Name);
                return given == null || given.Value == null ? null : Convert.ChangeType(given.Value, p.ParameterType);
            }).ToArray();
            return (DataTable)method.Invoke(db, values);
        }

        /// <summary>The warehouse's name (empty for an unknown code); every user may pick every warehouse, since the
        /// tables keep no warehouse of a user, and they keep no active flag either.</summary>
        public string AnbarVarrifyP(bool allUsers, int codeAnbar, int codeUser, bool activeOnly)
        {
            return GetTitleAnbar(codeAnbar);
        }

        /// <summary>The goods group's name; empty for an unknown code.</summary>
        public string GrohKalaVarrifyP(int codeGorouhKala)
        {
            return GetTitleGorouhKala(codeGorouhKala);
        }

        /// <summary>The depth of the chart of accounts (dbo.hesab): 1 when no account has a parent.</summary>
        private int HesabLevels()
        {
            var parents = db.GetTable<DataBaseControlers.viewhesab>().ToDictionary(h => h.code, h => h.Code_Hesab_kol);
            int depth = 0;
            foreach (var code in parents.Keys)
            {
                int d = 1;
                decimal? parent = parents[code];
                while (parent != null && parents.ContainsKey(parent.Value) && d <= parents.Count)
                {
                    d++;
                    parent = parents[parent.Value];
                }
                depth = System.Math.Max(depth, d);
            }
            return System.Math.Max(depth, 1);
        }

        /// <summary>What the chart of accounts holds: whether it has a third level.</summary>
        public TableInfoOfHesab TableInfo
        {
            get { return new TableInfoOfHesab { IsExistLevel3 = HesabLevels() >= 3 }; }
        }

        /// <summary>How the chart of accounts groups: the number of its levels.</summary>
        public GroupInfoOfHesab GroupInfo
        {
            get { return new GroupInfoOfHesab { LevelToGroup = HesabLevels() }; }
        }

        public class TableInfoOfHesab
        {
            public bool IsExistLevel3 { get; set; }
        }

        public class GroupInfoOfHesab
        {
            public int LevelToGroup { get; set; }
        }

        /// <summary>The goods groups.</summary>
        public GroupReads Group
        {
            get { return new GroupReads(db); }
        }

        /// <summary>The warehouses (table dbo.Anbar).</summary>
        public System.Data.Linq.Table<Anbar> Anbar
        {
            get { return db.GetTable<Anbar>(); }
        }

        public class GroupReads
        {
            readonly LinqDataBaseDataContext db;

            public GroupReads(LinqDataBaseDataContext db)
            {
                this.db = db;
            }

            /// <summary>The group of that code, or an empty one when there is none.</summary>
            public clsGroup SelectRecord(int code)
            {
                return db.clsGroup.FirstOrDefault(g => g.codeGroup == code) ?? new clsGroup();
            }

            /// <summary>The name of the group of that code; empty when there is none.</summary>
            public string Select_NameGorouh(long code)
            {
                return SelectRecord((int)code).NameGroup ?? "";
            }
        }

        // change-piece report: the screen's filter for its search
        /// <summary>Makes the filter of a column for the text the user searches.</summary>
        public delegate LambdaExpression FilterPropertyPlus(string propertyName, string filterString, Utilities.FilterOperand filterOperand);

        /// <summary>The screen's filter, and whether it filters every record read rather than those shown.</summary>
        public FilterPropertyPlus Filter { get; private set; }
        public bool FilterAllRecords { get; private set; }

        public void SetFilter(FilterPropertyPlus filter, bool allRecords)
        {
            Filter = filter;
            FilterAllRecords = allRecords;
        }

        // marketer performance dialog
        /// <summary>The items of the list of that name (the direct goods: their codes and names), shown under the title given
        /// to be ticked; the ticked ones (none when the list is left without OK).</summary>
        public DataTable LoadData(string list, string title)
        {
            var table = new DataTable(title);
            table.Columns.Add("Code", typeof(int));
            table.Columns.Add("Name", typeof(string));
            var kalas = db.GetTable<Kala>().OrderBy(k => k.idKala).ToList();
            foreach (int i in Elsanex.NewAmin8DataGridView.Tick(title, kalas.Select(k => k.idKala + " - " + k.NameKala).ToList(), i => false, null) ?? new List<int>())
                table.Rows.Add(kalas[i].idKala, kalas[i].NameKala);
            return table;
        }

        /// <summary>The record count is shown under the grid by its own footer (AddFooterRecordCount), so nothing is left to do here.</summary>
        public void SetCountRecords()
        {
        }

        /// <summary>The accounts of the chart (code and title), for the code columns that pick an account.</summary>
        public DataTable LevelTypesDataTable
        {
            get
            {
                var table = new DataTable("LevelTypes");
                table.Columns.Add("code", typeof(decimal));
                table.Columns.Add("title", typeof(string));
                foreach (var h in db.hesabs.OrderBy(h => h.code).ToList())
                    table.Rows.Add(h.code, h.title);
                return table;
            }
        }

        // fish food coefficients: the goods item a fish is weighed as
        /// <summary>The goods item of that code as the weight goods of a food coefficient (its code and name); null when there is none.</summary>
        public DataBaseControlers.Class.F_Shilat.clsViewFoodCoefficient GetStuff(int code)
        {
            var kala = db.Kalas.FirstOrDefault(k => k.idKala == code);
            return kala == null ? null : new DataBaseControlers.Class.F_Shilat.clsViewFoodCoefficient { CodeKala2 = kala.idKala, NameKala2 = kala.NameKala };
        }

        // order payment: the floating levels of the accounts' codes, and the currency amounts are shown in
        /// <summary>The floating level of that type (1 to 3) that the accounts' codes carry; null when none is defined.</summary>
        public ViewLevelAfloat SelectViewLevelHesab(int level)
        {
            return db.GetTable<ViewLevelAfloat>().FirstOrDefault(l => l.IDTypeAfloat == level);
        }

        /// <summary>The name of the currency unit of that code; the rial (the program's own unit) when there is no such unit.</summary>
        public string NameCurrency(int code, out Currenc currency)
        {
            var unit = db.GetTable<CurrencyUnit>().FirstOrDefault(c => c.ID == code);
            currency = unit == null ? new Currenc { Name = "ریال", ShortName = "ریال" } : new Currenc { Name = unit.ENTITY, ShortName = unit.ENTITY };
            return currency.Name;
        }
    }

    /// <summary>A currency as the amounts' labels name it: in full, and short.</summary>
    public class Currenc
    {
        public string Name { get; set; }
        public string ShortName { get; set; }
    }
}
