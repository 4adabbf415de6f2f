using CrystalDecisions.CrystalReports.Engine;

namespace Elsanex.Menu__Grid._Report.module
{
    /// <summary>The general report of a screen's grid: a title and the grid's rows, one line each.</summary>
    public class Rptg01 : ReportClass
    {
    }
}
