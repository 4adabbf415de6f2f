using System.Collections.Generic;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>The program's printed reports: each holds the rows it prints.</summary>
    public class PublicReportClass
    {
        /// <summary>The rows the report prints.</summary>
        public object DataSource { get; set; }

        /// <summary>The report's title.</summary>
        public virtual string Title { get { return ""; } }

        /// <summary>Lays out the report's text boxes and shapes over its rows; the plain report window lays them out itself.</summary>
        public void MyCreateTextBox()
        {
        }

        public void MyCreateShapBox()
        {
        }

        /// <summary>The sales targets report.</summary>
        public class ReportHadafFrosh : PublicReportClass
        {
            public override string Title { get { return "گزارش هدف فروش"; } }
        }
    }

    /// <summary>Prints a report with its parameters: previewed in a window, or printed.</summary>
    public class ReportPrint
    {
        private readonly PublicReportClass report;

        public ReportPrint(Amin8Form.ScreenSetrr setrr, user currentUser, PublicReportClass report)
        {
            this.report = report;
        }

        /// <summary>The report's parameters, by name.</summary>
        public PrintSetup ParPrintSetup { get; } = new PrintSetup();

        public EnTypeOpenPrint TypeOpenPrint { get; set; }

        public void Print()
        {
            var plain = new Stubs.Reports.PlainReport { Title = report.Title };
            foreach (var p in ParPrintSetup.Values)
                plain.SetParameter(p.Key, p.Value);
            plain.AddData(report.Title, report.DataSource);
            DataBaseControlers.Class.F_Cost.clsCnfPrintList.Show(plain, TypeOpenPrint == EnTypeOpenPrint.Preview);
        }

        public class PrintSetup
        {
            public readonly List<KeyValuePair<string, object>> Values = new List<KeyValuePair<string, object>>();

            public void AddKeyValue(string key, object value)
            {
                Values.Add(new KeyValuePair<string, object>(key, value));
            }
        }
    }
}
