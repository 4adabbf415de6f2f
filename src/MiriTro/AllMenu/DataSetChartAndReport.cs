/*
 * Declares a public class holding two empty private nested classes.
 */
namespace Elsanex.MiriTro.AllMenu
{
    public class DataSetChartAndReport
    {
        private class dtResidChek { }
        private class dtChartSynehKarDataTable { }
    }
}
