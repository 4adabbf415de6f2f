using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace DataBaseControlers
{
    /// <summary>The program that reads a report: the subject of its titles.</summary>
    public enum basetitles
    {
        fishery,
        water
    }

    /// <summary>How a report column is bound: to one value, or to a value under a sub-title.</summary>
    public enum CanFieldType
    {
        SingleBinding,
        DoubleBinding
    }

    /// <summary>A report column's place in the grid: shown or not, and its width.</summary>
    public class GridFieldSetting
    {
        public bool m_Visible { get; set; } = true;
        public int m_Width { get; set; } = 120;
    }

    public class CanField
    {
        public CanFieldType type { get; set; }
    }

    /// <summary>A report column of a row: its title (and sub-title), its value, and its grid settings.</summary>
    public class MojavezField
    {
        public string title { get; set; }
        public string subtitle { get; set; }
        public string value { get; set; }
        public GridFieldSetting grd { get; set; } = new GridFieldSetting();
        public GridFieldSetting gsub { get; set; } = new GridFieldSetting();
        public CanField can { get; set; } = new CanField();
    }

    /// <summary>A parameter a report file takes: its name and value.</summary>
    public partial class customReportPrm
    {
        public customReportPrm(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }
        public object Value { get; set; }
    }

    /// <summary>The parts of the program's connection string (server, user, password, database) and the customer's
    /// automation setting, which report files are chosen by.</summary>
    public static class ConnectionSetting
    {
        static string Part(params string[] keys)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = LinqDataBaseDataContext.ConnectionString ?? "" };
            foreach (string key in keys)
                if (builder.ContainsKey(key))
                    return Convert.ToString(builder[key]);
            return "";
        }

        public static string Server { get { return Part("Data Source", "Server"); } }
        public static string User { get { return Part("User ID", "UID"); } }
        public static string Password { get { return Part("Password", "PWD"); } }
        public static string Database { get { return Part("Initial Catalog", "Database"); } }
        public static string CustomerautomationSelect { get { return System.Configuration.ConfigurationManager.AppSettings["CustomerautomationSelect"] ?? ""; } }
    }

    /// <summary>
    /// The report of the permissions to register or edit vouchers (dbo.mojavez): the permissions whose number is in
    /// the range, of the states asked for (all when none is asked for). Each row carries its report columns in
    /// fields: 0 the report's title, then one a column of the grid (its properties but lists), in the grid's order; those shown
    /// are the permission's number, its request number and its state (in sharh).
    /// </summary>
    public partial class viewMojavezSabtVaEslahAsnad
    {
        public const string Title = "گزارش مجوز ثبت و اصلاح اسناد";

        static readonly Dictionary<string, string> Shown = new Dictionary<string, string>
        {
            { "mojavez_no", "شماره مجوز" }, { "mojavez_code", "ردیف درخواست" }, { "sharh", "وضعیت" }
        };

        static viewMojavezSabtVaEslahAsnad Row(mojavez permission)
        {
            var row = new viewMojavezSabtVaEslahAsnad { mojavez_no = permission.mojavez_no, mojavez_code = permission.ID, sharh = (permission.state & 8) != 0 ? "صادر شده" : "در انتظار" };
            var fields = new List<MojavezField> { new MojavezField { title = Title, subtitle = Title } };
            // the grid makes no column of a list property (fields itself)
            foreach (System.ComponentModel.PropertyDescriptor property in System.ComponentModel.TypeDescriptor.GetProperties(typeof(viewMojavezSabtVaEslahAsnad))
                .Cast<System.ComponentModel.PropertyDescriptor>().Where(p => !typeof(System.Collections.IList).IsAssignableFrom(p.PropertyType)))
            {
                string title;
                bool shown = Shown.TryGetValue(property.Name, out title);
                fields.Add(new MojavezField
                {
                    title = shown ? title : property.Name,
                    subtitle = shown ? title : property.Name,
                    value = Convert.ToString(property.GetValue(row)),
                    grd = new GridFieldSetting { m_Visible = shown, m_Width = 150 },
                    gsub = new GridFieldSetting { m_Visible = shown, m_Width = 150 }
                });
            }
            row.fields = fields.ToArray();
            return row;
        }

        /// <summary>The permissions of the range and states, by number.</summary>
        public static List<viewMojavezSabtVaEslahAsnad> find(string server, string user, string password, string database, int customerCode, basetitles title,
            decimal azSan_no, decimal taSan_no, string azTarikh, string taTarikh, List<decimal> states, bool one)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var permissions = db.GetTable<mojavez>().Where(m => m.mojavez_no >= azSan_no && m.mojavez_no <= taSan_no).OrderBy(m => m.mojavez_no).ToList();
                if (states != null && states.Count > 0)
                    permissions = permissions.Where(m => states.Contains(m.state)).ToList();
                return (one ? permissions.Take(1) : permissions).Select(Row).ToList();
            }
        }

        /// <summary>A permission of the range and states; null when there is none.</summary>
        public static viewMojavezSabtVaEslahAsnad randomWithBetween(string server, string user, string password, string database, int customerCode, basetitles title,
            decimal azSan_no, decimal taSan_no, string azTarikh, string taTarikh, List<decimal> states)
        {
            return find(server, user, password, database, customerCode, title, azSan_no, taSan_no, azTarikh, taTarikh, states, true).FirstOrDefault();
        }

        /// <summary>The rows as a report's table: columns Field1.. of the report columns after the title.</summary>
        public static DataSet returnReportdataset(string server, string user, string password, string database, int customerCode, basetitles title,
            List<viewMojavezSabtVaEslahAsnad> rows)
        {
            var table = new DataTable("ReportMojavezSabtVaEslahAsnad");
            var shown = rows.Count == 0 ? new List<int>() : Enumerable.Range(1, rows[0].fields.Length - 1).Where(i => rows[0].fields[i].grd.m_Visible).ToList();
            for (int i = 1; i <= shown.Count; i++)
                table.Columns.Add("Field" + i, typeof(string));
            foreach (var row in rows)
                table.Rows.Add(shown.Select(i => (object)row.fields[i].value).ToArray());
            var report = new DataSet();
            report.Tables.Add(table);
            return report;
        }
    }

    public partial class user
    {
        /// <summary>The customer (company) code of the user's database: one company a database, so 0.</summary>
        public int customerCode
        {
            get { return 0; }
        }
    }
}
