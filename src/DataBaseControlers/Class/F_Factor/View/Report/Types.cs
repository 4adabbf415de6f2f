using System;
using System.Collections.Generic;
using System.Data;

namespace DataBaseControlers.Class.F_Factor.View.Report
{
    public partial class clsSetTaxSetting
    {
    }

    public partial class clsViewReportFactorHeaderGovTaxe
    {
    }
}
