using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;

namespace Utilities
{
    /// <summary>The rows of a view (T, a mapped view of the program's database) as a list screen shows them: read in
    /// the screen's order, narrowed by its search text, and laid into a table of the columns it names.</summary>
    public static class RetentionData<T> where T : class
    {
        /// <summary>Gives the view the current region (branch, fiscal year) to read in; the views read here have none.</summary>
        public static void Set_ViewCurrentRegion(ref T view)
        {
        }

        /// <summary>The view's rows in the order given (an orderBy&lt;T&gt; statement) whose text holds the search text
        /// (empty: every row).</summary>
        public static List<T> GetView(object orderByStatement, string filterString, bool readAll, T view)
        {
            IEnumerable<T> rows = DataBaseControlers.LinqDataBaseDataContext.CurrentContext.GetTable<T>().ToList();
            if (!string.IsNullOrEmpty(filterString))
            {
                string text = filterString.ToLower();
                var properties = typeof(T).GetProperties();
                rows = rows.Where(r => properties.Any(p => (Convert.ToString(p.GetValue(r, null)) ?? "").ToLower().Contains(text)));
            }
            var order = orderByStatement as Func<IEnumerable<T>, IEnumerable<T>>;
            return (order == null ? rows : order(rows)).ToList();
        }

        /// <summary>A table of the named columns (properties of T) with a row for each item.</summary>
        public static DataTable FillDataSource_ToDataTable2(IEnumerable<T> rows, string[] columnNames)
        {
            var table = new DataTable(typeof(T).Name);
            var properties = columnNames.Select(n => typeof(T).GetProperty(n)).Where(p => p != null).ToList();
            foreach (var p in properties)
                table.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
            foreach (T row in rows)
                table.Rows.Add(properties.Select(p => p.GetValue(row, null) ?? DBNull.Value).ToArray());
            return table;
        }
    }

    /// <summary>The order a list screen reads its view's rows in.</summary>
    public static class orderBy<T>
    {
        public static Func<IEnumerable<T>, IEnumerable<T>> By<TKey>(Expression<Func<T, TKey>> key)
        {
            var f = key.Compile();
            return rows => rows.OrderBy(f);
        }

        public static Func<IEnumerable<T>, IEnumerable<T>> ByDescending<TKey>(Expression<Func<T, TKey>> key)
        {
            var f = key.Compile();
            return rows => rows.OrderByDescending(f);
        }
    }

    /// <summary>Builds a list screen's search: the rows whose property of that name holds the text.</summary>
    public static class CmplBuilder
    {
        public static Expression<Func<T, bool>> GetLambda<T>(string propertyName, string filterString, EnsortType sortType, FilterOperand filterOperand)
        {
            return Utils.SetPropertyExp<T>(propertyName, filterString, filterOperand);
        }
    }

    /// <summary>The text of a numbered message of the program, under its caption.</summary>
    public static class CaptionMessage
    {
        public static string GetMessageCaption(int code, Caption caption)
        {
            return global::Elsanex.ClsMain.GetResourceStr(caption.ToString()) + " (" + code + ")";
        }
    }

    /// <summary>A grid's rows written to Word and to Excel, under a title.</summary>
    public static class ApplicationWord
    {
        public static bool Export_Grid_In_Word(global::Elsanex.NewAmin8DataGridView grid, string title)
        {
            return grid.ExportToWord(title);
        }
    }

    public static class ApplicationExcel
    {
        public static void Export_Excel_Grid(global::Elsanex.NewAmin8DataGridView grid, string title)
        {
            grid.ExportToExcel(title);
        }
    }
}
