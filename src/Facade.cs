using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;

namespace Elsanex
{
    /// <summary>A report screen's access point to the rows of view T (the screens name it as an alias only).</summary>
    public class Facade<T>
    {
        // Printing a report screen's grid: the screen names its grid, itself and its two ways to print, then
        // DoPrint runs the one asked for.
        public static DataGridView UsedDataGridView { get; set; }
        public static Form UsedForm { get; set; }
        public static Action MethodForPrintPreview { get; set; }
        public static Action MethodForPrintWithOutPreview { get; set; }

        /// <summary>The viewer a report screen's print helper shows its report in.</summary>
        public static CrystalReportViewer TheRptViewer1 { get; set; }

        public static void DoPrint(bool preview)
        {
            Action print = preview ? MethodForPrintPreview : MethodForPrintWithOutPreview;
            if (print != null)
                print();
        }

        /// <summary>Shows the report of that type over the grid's rows, with its titles, in a preview window.</summary>
        public static void Print(Type reportType, string subTitle, string title)
        {
            using (ReportDocument report = CreateReport(reportType, subTitle, title))
            using (var window = new Form { Text = title, WindowState = FormWindowState.Maximized, RightToLeft = RightToLeft.Yes })
            {
                window.Controls.Add(new CrystalReportViewer { Dock = DockStyle.Fill, ReportSource = report });
                window.ShowDialog(UsedForm);
            }
        }

        /// <summary>Prints the report of that type over the grid's rows, with its titles, on the printer.</summary>
        public static void PrintWithOutPreview(Type reportType, string subTitle, string title)
        {
            using (ReportDocument report = CreateReport(reportType, subTitle, title))
                report.PrintToPrinter(1, false, 0, 0);
        }

        /// <summary>The report with the rows the grid shows (of its binding source's list) and the titles.</summary>
        public static ReportDocument CreateReport(Type reportType, string subTitle, string title)
        {
            var report = (ReportDocument)Activator.CreateInstance(reportType);
            object source = UsedDataGridView == null ? null : UsedDataGridView.DataSource;
            var list = (source is BindingSource ? ((BindingSource)source).List : source) as IEnumerable;
            report.SetDataSource(list == null ? new List<T>() : list.OfType<T>().ToList());
            report.SetParameterValue("Title", title);
            report.SetParameterValue("SubTitle", subTitle);
            return report;
        }
    }
}
