using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>Names the report screens share: the fields their columns are bound to (the properties of their
    /// rows), the search columns, messages, and the grid whose rows are searched now.</summary>
    public static class Definition
    {
        // the columns of the visits report (clsViewReportVisitVisitor)
        public const string colNameAndCode = "CodeHesab", colDate = "Date", colNameParvande = "NameLevel1",
            colTedadQyrHasele = "TedadFactor", colWeightQyrHasele = "Weight", colPriceQyrHasele = "Price",
            colNameFile = "NameFile", colOrderNum = "NumOrder", colDateOrder = "DateOrder", colNumReg = "NumFactor",
            colDescription = "Note", colNameVisitor = "VisitorNameHesab";

        /// <summary>The columns a sort searches first: the order's date, then all.</summary>
        public const string ColDateOrder = colDateOrder, ColOmumi = "";

        public const string itemNotSelected = "هیچ ردیفی انتخاب نشده است";

        /// <summary>The grid whose rows are searched now and the label that tells of its search.</summary>
        public static readonly CurrentBindingSource bsCurrent = new CurrentBindingSource();

        public class CurrentBindingSource
        {
            public DataGridView Grid { get; private set; }
            public Control SearchLabel { get; private set; }

            public void SaveCurrentBindingSource(DataGridView grid, Control searchLabel)
            {
                Grid = grid;
                SearchLabel = searchLabel;
            }
        }
    }
}
