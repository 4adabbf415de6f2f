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

        /// <summary>The report's parameters, printed in its header.</summary>
        public readonly List<ReportParameter> Parameters = new List<ReportParameter>();

        protected ReportParameter Parameter(string name)
        {
            var parameter = new ReportParameter { Name = name };
            Parameters.Add(parameter);
            return parameter;
        }

        public class ReportParameter
        {
            public string Name { get; set; }
            public object Value { get; set; }
        }

        /// <summary>The company's texts and shapes on the report, and the three-part paper layout: the plain report window lays them out itself.</summary>
        public void MyCreateTextBox(string reportTexts, string nameTexts)
        {
        }

        public void MyCreateShapBox(string reportTexts, string nameTexts)
        {
        }

        public void SetThreeCoil(bool threeCoil, int margin)
        {
        }

        /// <summary>Names the user who printed the report in its header.</summary>
        public void SetTahrir(user currentUser)
        {
            Parameter("tahrir").Value = currentUser == null ? "" : currentUser.user_name;
        }

        /// <summary>The cheque receipts of a date, with their count and sum.</summary>
        public class ReportRasChek : PublicReportClass
        {
            public readonly ReportParameter sum_mablag, sum_radef, month_date, day_date, shmsl;

            public ReportRasChek()
            {
                sum_mablag = Parameter("sum_mablag");
                sum_radef = Parameter("sum_radef");
                month_date = Parameter("month_date");
                day_date = Parameter("day_date");
                shmsl = Parameter("shmsl");
            }

            public override string Title { get { return "رس چک"; } }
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

        /// <summary>Hands the report's parameters on to the print.</summary>
        public void SetQuery()
        {
            foreach (var p in report.Parameters)
                ParPrintSetup.AddKeyValue(p.Name, p.Value);
        }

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
