using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using DataBaseControlers.Class.F_Cost;

namespace DataBaseControlers
{
    /// <summary>A cost workstation: its code, name, parent workstation and type (table dbo.CostWorkStation).</summary>
    [System.Data.Linq.Mapping.Table(Name = "dbo.CostWorkStation")]
    public partial class CostWorkStation
    {
        [System.Data.Linq.Mapping.Column(IsPrimaryKey = true)] public long WorkStationCode { get; set; }
        [System.Data.Linq.Mapping.Column] public string WorkStationName { get; set; }
        [System.Data.Linq.Mapping.Column] public long ParentWorkStationCode { get; set; }
        [System.Data.Linq.Mapping.Column] public int CostWorkStationTypeID { get; set; }

        /// <summary>The type of the workstation of that code (0 for none).</summary>
        public static int GetCostWorkStationTypeIDByID(long code)
        {
            return LinqDataBaseDataContext.CurrentContext.GetTable<CostWorkStation>().Where(w => w.WorkStationCode == code).Select(w => w.CostWorkStationTypeID).FirstOrDefault();
        }

        /// <summary>The workstation of that code (Context) and its parent (ValueLong); no parent where there is no such workstation.</summary>
        public static WorkStationCodes GetParentWorkStationCodeByIDAsCollection(long code)
        {
            var station = LinqDataBaseDataContext.CurrentContext.GetTable<CostWorkStation>().FirstOrDefault(w => w.WorkStationCode == code);
            return new WorkStationCodes(station == null ? new List<long>() : new List<long> { code }, station == null ? null : station.ParentWorkStationCode);
        }
    }

    /// <summary>Workstation codes and the parent they share.</summary>
    public class WorkStationCodes
    {
        readonly long? parent;

        public WorkStationCodes(List<long> context, long? parent)
        {
            Context = context;
            this.parent = parent;
        }

        public List<long> Context { get; }

        public bool HasParent => parent.HasValue;

        public long ValueLong() => parent ?? 0;
    }

    public static class CostWorkStationViews
    {
        /// <summary>The code of the workstation where the list starts when opened on that one (null when there is none).</summary>
        public static string GetNavigobyCostWorkStationID(this IEnumerable<clsViewCostWorkStation> stations, long code)
        {
            return stations.Any(s => s.WorkStationCode == code) ? code.ToString() : null;
        }

        /// <summary>The first value of the query's first row.</summary>
        public static object ExecuteScalar(this LinqDataBaseDataContext db, Elsanex.Menu__Cost.SqlStrinG.Query query)
        {
            return db.ExecuteQuery<long>(query.Text, query.Values).FirstOrDefault();
        }
    }
}

namespace Elsanex
{
    /// <summary>The screens that are open over the main window's panel (a cost browse takes itself off it while open).</summary>
    public static class LayoutMain
    {
        public static List<Form> RemovedBy { get; } = new List<Form>();

        public static void MainFormPanel_Remove(Form screen)
        {
            RemovedBy.Add(screen);
        }

        public static void MainFormPanel_Add(Form screen)
        {
            RemovedBy.Remove(screen);
        }
    }

    /// <summary>Ways a screen comes into view, and how a bar shows the result of the last request.</summary>
    public enum enTypeShow { LeftToRight, RightToLeft, Fade }

    public enum enResultDynamic { Null, Success, Error }

    /// <summary>A list's search: the property searched, the text and the comparison.</summary>
    public class SearchedByState
    {
        public string PropertyName { get; set; }
        public string Text { get; set; } = "";
        public Utilities.FilterOperand FilterOperand { get; set; } = Utilities.FilterOperand.Contains;

        // sales2: the filter the search puts on a list of rows: the property holding the text; none when the list has no such property
        public string SetFilter(BindingSource source)
        {
            var list = source.List as ITypedList;
            var properties = list != null ? list.GetItemProperties(null) : source.GetItemProperties(null);
            if (string.IsNullOrEmpty(Text) || string.IsNullOrEmpty(PropertyName) || properties == null || properties.Find(PropertyName, false) == null)
                return "";
            return "[" + PropertyName + "] LIKE '%" + Text.Replace("'", "''") + "%'";
        }
    }

    /// <summary>The user's access to the program's data, as a list's navigator takes it.</summary>
    public static class PublicDataApp
    {
        public static object Access { get; set; }
    }

    public static class NewFunctions
    {
        public static T CastTo<T>(object value)
        {
            return (T)Convert.ChangeType(value, typeof(T));
        }

        // sales2: the rows a query gives, from the program's database, as a table of that name
        public static System.Data.DataTable DBGetDataTable(string sql, string name)
        {
            var table = new System.Data.DataTable(name != null && name.Contains("=") ? "Table" : name);
            using (var db = new LinqDataBaseDataContext())
            {
                db.Connection.Open();
                using (var command = db.Connection.CreateCommand())
                {
                    command.CommandText = sql;
                    using (var reader = command.ExecuteReader())
                        table.Load(reader);
                }
            }
            return table;
        }
    }
}

namespace Elsanex.Menu__Cost
{
    /// <summary>The alignments of a list's columns.</summary>
    public enum DataGridViewCellStyleAlignment
    {
        MiddleCenter = DataGridViewContentAlignment.MiddleCenter,
        MiddleRight = DataGridViewContentAlignment.MiddleRight,
        MiddleLeft = DataGridViewContentAlignment.MiddleLeft
    }

    public static class Amin8Grid
    {
        /// <summary>Puts in the grid (in place of one of the same name) a text column showing the property, with its caption, width and alignment.</summary>
        public static Utilities.ClsColumnProperties Task_AddNormalColumn(DataGridView grid, string property, string header, int width, bool editable, bool hidden,
            DataGridViewCellStyleAlignment alignment)
        {
            grid.AutoGenerateColumns = false;
            if (grid.Columns.Contains(property))
                grid.Columns.Remove(property);
            var column = new Utilities.ClsColumnProperties(property, header) { Width = width, ReadOnly = !editable, Visible = !hidden };
            column.Alignment = (DataGridViewContentAlignment)alignment;
            column.SetColumns(ref grid);
            return column;
        }
    }

    /// <summary>The questions of the cost screens.</summary>
    public enum enMessage
    {
        [Description("آیا از حذف رکورد اطمینان دارید؟")] آیا_از_حذف_رکورد_اطمینان_دارید__,
        [Description("حذف اطلاعات")] حذف_اطلاعات__,
        [Description("لطفا منتظر بمانید")] پیام_میشود_كه_منتظر_بمانید_لطفا,
        [Description("آماده")] آماده,
        [Description("آیا از خروج اطمینان دارید؟")] ConfirmExit,
        [Description("شما به این بخش دسترسی ندارید")] AccessDenied,
        [Description("پرسش")] AskForYesNo
    }

    /// <summary>The SQL of counts of a table's rows, with the value as a parameter.</summary>
    public static class SqlStrinG
    {
        public class Query
        {
            public string Text { get; set; }
            public object[] Values { get; set; }
        }

        /// <summary>SELECT COUNT(*) FROM table WHERE column = value.</summary>
        public static Query Select_Count(string table, string column, object value)
        {
            return new Query { Text = "SELECT COUNT(*) FROM [dbo].[" + table + "] WHERE [" + column + "] = {0}", Values = new[] { value } };
        }

        // sales2: the start of a query, and the rows of a table whose column holds the value (a code the program made)
        public const string Select = "SELECT ";

        public static string Select_C_Record_Where(string table, string column, string value)
        {
            return "SELECT * FROM [dbo].[" + table + "] WHERE [" + column + "] = '" + value.Replace("'", "''") + "'";
        }
    }

    /// <summary>Runs a screen's request: the run and its error, or the steps after it.</summary>
    public static class RequestManager
    {
        /// <summary>Runs the request; true when it ran and left no error.</summary>
        public static bool RequestFormula(string request, Func<bool> run, Func<string> error)
        {
            return run() && string.IsNullOrEmpty(error());
        }

        /// <summary>The steps to take once the request is done.</summary>
        public static Action RequestFormula(string request, Action after)
        {
            return after;
        }
    }
}
