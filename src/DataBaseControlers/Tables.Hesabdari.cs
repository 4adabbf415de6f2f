using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Utilities;

namespace DataBaseControlers
{
    /// <summary>
    /// A row of a day's voucher (view dbo.ViewSanadRoozane): the voucher's number, row and date, its account
    /// at each level, its floating levels, the users who recorded and checked it, and its kind (SanadType:
    /// the value of EnSanadISGhanone, final or temporary).
    /// </summary>
    public partial class ViewSanadRoozane
    {
        public int SanadType { get; set; }
        public decimal NumberContact { get; set; }
        public int RadifContact { get; set; }

        /// <summary>
        /// The rows that the condition picks, in voucher and row order. The condition is written as
        /// " WHERE Field:=value [AND Field:=value ...]"; each value is sent as a parameter.
        /// </summary>
        public static Amin8BindingList<ViewSanadRoozane> Select(string where)
        {
            var values = new List<object>();
            string condition = Regex.Replace(where ?? "", @"(\w+)\s*:=\s*('([^']*)'|[^\s)]+)", m =>
            {
                values.Add(m.Groups[3].Success ? m.Groups[3].Value : m.Groups[2].Value);
                return "[" + m.Groups[1].Value + "] = {" + (values.Count - 1) + "}";
            });
            using (var db = new LinqDataBaseDataContext())
            {
                var rows = db.ExecuteQuery<ViewSanadRoozane>("SELECT * FROM [dbo].[ViewSanadRoozane] " + condition +
                    " ORDER BY [NumberContact], [RadifContact]", values.ToArray()).ToList();
                return new Amin8BindingList<ViewSanadRoozane>(rows);
            }
        }

        /// <summary>The voucher this row belongs to, with all its rows.</summary>
        public SanadHead AsSanadHead()
        {
            return new SanadHead
            {
                Number = NumberContact,
                Date = DateContact,
                Sharh = SharhSanad,
                Rows = Select(" WHERE NumberContact:=" + NumberContact.ToString(System.Globalization.CultureInfo.InvariantCulture)
                    + " AND SanadType:=" + SanadType).ToList(),
            };
        }
    }

    /// <summary>A voucher as it is printed: its number, date, description and rows.</summary>
    public class SanadHead
    {
        public decimal Number { get; set; }
        public DateTime Date { get; set; }
        public string Sharh { get; set; }
        public List<ViewSanadRoozane> Rows { get; set; } = new List<ViewSanadRoozane>();

        /// <summary>Prints the voucher; with Preview it is shown in a report window first.</summary>
        public void CommonForPrint(EnSetrr pESetrr, user pCurrentUser, bool Preview = true)
        {
            var report = new ReportDocument();
            report.SetDataSource(Rows);
            report.SetParameterValue("Number", Number);
            report.SetParameterValue("Date", PersianDate.ToShamsi(Date));
            report.SetParameterValue("Sharh", Sharh);
            if (pCurrentUser != null)
                report.SetParameterValue("Moassese_Name", pCurrentUser.Moassese_Name);
            if (!Preview)
            {
                report.PrintToPrinter(1, false, 0, 0);
                return;
            }
            using (var form = new Form { Text = "سند " + Number, WindowState = FormWindowState.Maximized, RightToLeft = RightToLeft.Yes })
            {
                form.Controls.Add(new CrystalReportViewer { Dock = DockStyle.Fill, ReportSource = report });
                form.ShowDialog();
            }
        }
    }

    /// <summary>The program's general parameters, kept by code in dbo.cnf.</summary>
    public static class GeneralParametersClass
    {
        /// <summary>The parameter's value; null when it is not set.</summary>
        public static string GetParam(GeneralPamInts param)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.cnfs.Where(p => p.code == param.ToString()).Select(p => p.txt).FirstOrDefault();
        }
    }

    /// <summary>The codes of the general parameters.</summary>
    public enum GeneralPamInts
    {
        /// <summary>A voucher dated in the future: "0" refuses to print it, "1" asks, anything else prints.</summary>
        IfDateFutur,
    }
}
