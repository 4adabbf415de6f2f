// Stand-in: the plain renderer shared by the report-engine stand-ins in this folder (Crystal Reports,
// ReportViewer/RDLC, Stimulsoft, DevExpress reports). Those engines can't be had here; instead of laying
// out a report design, this shows the parameters and data rows a report is given in a window, prints them
// as plain text lines, and exports them as tab-separated text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace Stubs.Reports
{
    /// <summary>A report as the stand-ins keep it: a title, named parameter values and data tables.</summary>
    public class PlainReport
    {
        public string Title = "";
        public readonly List<KeyValuePair<string, string>> Parameters = new List<KeyValuePair<string, string>>();
        public readonly List<DataTable> Tables = new List<DataTable>();

        /// <summary>Sets a parameter, replacing an earlier value of the same name.</summary>
        public void SetParameter(string name, object value)
        {
            Parameters.RemoveAll(p => string.Equals(p.Key, name, StringComparison.OrdinalIgnoreCase));
            Parameters.Add(new KeyValuePair<string, string>(name, Convert.ToString(value)));
        }

        /// <summary>Adds the rows of a DataSet (every table), DataTable, DataView or list of objects.</summary>
        public void AddData(string name, object data)
        {
            if (data is DataSet ds)
            {
                foreach (DataTable t in ds.Tables)
                    Tables.Add(t);
                return;
            }
            DataTable table = ToTable(data);
            if (!string.IsNullOrEmpty(name))
                table.TableName = name;
            Tables.Add(table);
        }

        /// <summary>Turns a DataTable, DataView, IListSource or sequence of objects into a table: one
        /// column per public property (or field) of the element type.</summary>
        public static DataTable ToTable(object data)
        {
            if (data == null) return new DataTable();
            if (data is DataTable dt) return dt;
            if (data is DataView dv) return dv.ToTable();
            if (data is DataSet ds) return ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable();
            if (data is IListSource ls && !(data is IEnumerable)) data = ls.GetList();
            var table = new DataTable();
            if (!(data is IEnumerable items) || data is string)
            {
                table.Columns.Add("Value");
                table.Rows.Add(Convert.ToString(data));
                return table;
            }
            var list = items.Cast<object>().ToList();
            Type type = ElementType(data.GetType()) ?? list.FirstOrDefault(i => i != null)?.GetType() ?? typeof(object);
            if (type == typeof(string) || type.IsPrimitive || type == typeof(decimal) || type == typeof(DateTime))
            {
                table.Columns.Add("Value", type);
                foreach (var i in list) table.Rows.Add(i ?? DBNull.Value);
                return table;
            }
            var members = new List<MemberInfo>();
            foreach (var p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                if (p.CanRead && p.GetIndexParameters().Length == 0) members.Add(p);
            foreach (var f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
                members.Add(f);
            foreach (var m in members)
            {
                Type t = m is PropertyInfo pi ? pi.PropertyType : ((FieldInfo)m).FieldType;
                t = Nullable.GetUnderlyingType(t) ?? t;
                if (!(t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime)
                      || t == typeof(Guid) || t == typeof(TimeSpan)))
                    t = typeof(string);
                if (!table.Columns.Contains(m.Name))
                    table.Columns.Add(m.Name, t);
            }
            foreach (var item in list)
            {
                DataRow row = table.NewRow();
                foreach (var m in members)
                {
                    object v = null;
                    try { v = item == null ? null : m is PropertyInfo pi ? pi.GetValue(item, null) : ((FieldInfo)m).GetValue(item); }
                    catch (TargetInvocationException) { }
                    DataColumn col = table.Columns[m.Name];
                    row[col] = v == null ? DBNull.Value : col.DataType == typeof(string) ? Convert.ToString(v) : v;
                }
                table.Rows.Add(row);
            }
            return table;
        }

        static Type ElementType(Type t)
        {
            foreach (var i in new[] { t }.Concat(t.GetInterfaces()))
                if (i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                    return i.GetGenericArguments()[0];
            return null;
        }

        /// <summary>The report as text: title, parameters, then each table with a header line and
        /// tab-separated rows.</summary>
        public string ToText()
        {
            var sb = new StringBuilder();
            if (!string.IsNullOrEmpty(Title)) sb.AppendLine(Title);
            foreach (var p in Parameters)
                sb.AppendLine(p.Key + ": " + p.Value);
            foreach (DataTable t in Tables)
            {
                sb.AppendLine();
                if (!string.IsNullOrEmpty(t.TableName)) sb.AppendLine(t.TableName);
                sb.AppendLine(string.Join("\t", t.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                foreach (DataRow r in t.Rows)
                    sb.AppendLine(string.Join("\t", r.ItemArray.Select(v => Convert.ToString(v))));
            }
            return sb.ToString();
        }

        /// <summary>Writes <see cref="ToText"/> to a file (UTF-8), whatever format was asked for.</summary>
        public void Export(string path)
        {
            File.WriteAllText(path, ToText(), new UTF8Encoding(true));
        }

        /// <summary>Prints the text lines on the named printer (the default one when empty).</summary>
        public void Print(string printerName = null, int copies = 1)
        {
            string[] lines = ToText().Replace("\r", "").Split('\n');
            int next = 0;
            using (var doc = new PrintDocument())
            using (var font = new Font(FontFamily.GenericMonospace, 9))
            {
                doc.DocumentName = Title;
                if (!string.IsNullOrEmpty(printerName)) doc.PrinterSettings.PrinterName = printerName;
                if (copies > 1) doc.PrinterSettings.Copies = (short)copies;
                doc.BeginPrint += (s, e) => next = 0;
                doc.PrintPage += (s, e) =>
                {
                    float y = e.MarginBounds.Top, h = font.GetHeight(e.Graphics);
                    while (next < lines.Length && y + h <= e.MarginBounds.Bottom)
                    {
                        e.Graphics.DrawString(lines[next++], font, Brushes.Black, e.MarginBounds.Left, y);
                        y += h;
                    }
                    e.HasMorePages = next < lines.Length;
                };
                doc.Print();
            }
        }

        /// <summary>A window that shows the report and offers to print and export it.</summary>
        public Form CreateWindow()
        {
            var form = new Form { Text = Title, Size = new Size(900, 600), StartPosition = FormStartPosition.CenterParent };
            var view = new PlainReportView { Dock = DockStyle.Fill };
            view.Display(this);
            form.Controls.Add(view);
            return form;
        }
    }

    /// <summary>Control that shows a <see cref="PlainReport"/>: a tool strip (print, export), the
    /// parameters, and a grid per data table.</summary>
    public class PlainReportView : UserControl
    {
        readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        PlainReport report;

        public PlainReportView()
        {
            var bar = new ToolStrip();
            bar.Items.Add("Print", null, (s, e) => { if (report != null) report.Print(); });
            bar.Items.Add("Export", null, (s, e) =>
            {
                if (report == null) return;
                using (var dlg = new SaveFileDialog { Filter = "Text|*.txt|All files|*.*" })
                    if (dlg.ShowDialog(this) == DialogResult.OK) report.Export(dlg.FileName);
            });
            Controls.Add(tabs);
            Controls.Add(bar);
        }

        public PlainReport Report => report;

        public void Display(PlainReport report)
        {
            this.report = report;
            tabs.TabPages.Clear();
            var parameters = new DataTable("Parameters");
            parameters.Columns.Add("Name");
            parameters.Columns.Add("Value");
            foreach (var p in report.Parameters) parameters.Rows.Add(p.Key, p.Value);
            for (int i = 0; i < report.Tables.Count; i++)
                AddPage(string.IsNullOrEmpty(report.Tables[i].TableName) ? "Data" + (i + 1) : report.Tables[i].TableName, report.Tables[i]);
            if (parameters.Rows.Count > 0 || report.Tables.Count == 0)
                AddPage("Parameters", parameters);
        }

        void AddPage(string name, DataTable table)
        {
            var page = new TabPage(name);
            page.Controls.Add(new DataGridView
            {
                Dock = DockStyle.Fill, DataSource = table, ReadOnly = true, AllowUserToAddRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells
            });
            tabs.TabPages.Add(page);
        }
    }
}
