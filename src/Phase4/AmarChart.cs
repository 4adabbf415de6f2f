namespace Elsanex.Phase4
{
    /// <summary>
    /// The data set of the statistics charts: the table MinForoushKala (goods sold below their
    /// minimum) that a report's binding source names.
    /// </summary>
    public class AmarChart : System.Data.DataSet
    {
        public AmarChart()
        {
            Tables.Add("MinForoushKala");
        }
    }
}

namespace Elsanex.Phase4.AMINDataSetTableAdapters
{
    /// <summary>The table adapter of MinForoushKala; ClearBeforeFill as the designer sets it.</summary>
    public class MinForoushKalaTableAdapter : System.ComponentModel.Component
    {
        public bool ClearBeforeFill { get; set; }
    }
}
