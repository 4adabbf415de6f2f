using System;
using System.Collections.Generic;
using System.Data;

namespace DataBaseControlers.Class.F_ReportBargKhorojKala.View
{
    public partial class ClsViewReportBargKhorojKala
    {
        public int CodeTitleA { get; set; }
        public string dtpSelected { get; set; }
        public long FactorCode { get; set; }
        public string FactorDate { get; set; }
        public string FactorTaDate { get; set; }
        public decimal Jam { get; set; }
        public long PersonalCode { get; set; }
        public string PersonalName { get; set; }
    }

    public partial class ViewReportBargKhorojKala
    {
        public static int RecordCount { get; set; }
    }
}
