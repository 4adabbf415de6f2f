using System.Linq;
using System.Windows.Forms;
using DataBaseControlers.Class.F_Cost.View;
using Utilities;

namespace Elsanex.Menu__Cost.ReportCost
{
    /// <summary>The column names of the dormant goods view.</summary>
    public static class ColNames
    {
        public static class CFldViewCostSleepKala
        {
            public const string CodeCala = "CodeCala", NameCala = "NameCala", SanadDate = "SanadDate", Vahed = "Vahed",
                CostReportRang = "CostReportRang", DtCostReportRang = "DtCostReportRang", YekhtelafDt = "YekhtelafDt", CostKolAvasekDt = "CostKolAvasekDt";
        }
    }

    /// <summary>The parts of the dormant goods screen that its code uses: the search box, the page title and the binding.</summary>
    public partial class Browse_ReportCostSleepKala
    {
        private string vCurrentPage;

        private SearchBox gbFindBox;
        private TextBox tbSearch;

        /// <summary>The search box over the grid: its text filters the goods by name.</summary>
        private SearchBox gbFind
        {
            get
            {
                if (gbFindBox == null)
                {
                    gbFindBox = new SearchBox { Text = "جستجو", Dock = DockStyle.Top, Height = 48, Visible = false };
                    tbSearch = new TextBox { Dock = DockStyle.Fill };
                    tbSearch.TextChanged += (s, e) => BindGrid();
                    gbFindBox.Controls.Add(tbSearch);
                    Controls.Add(gbFindBox);
                }
                return gbFindBox;
            }
        }

        /// <summary>Binds the goods read, in the order of OrderField and filtered by the search text, and shows their count and sums.</summary>
        private void BindGrid()
        {
            if (AList == null)
                return;
            var rows = AList.AsEnumerable();
            if (tbSearch != null && tbSearch.Text.Length > 0)
                rows = rows.AsQueryable().Where(filterMethod(ColNames.CFldViewCostSleepKala.NameCala, tbSearch.Text, default(FilterOperand)));
            rows = v.OrderField != null && v.OrderField.StartsWith(EnOrder.Desc.GetDescription()) ? rows.OrderByDescending(r => r.CodeCala) : rows.OrderBy(r => r.CodeCala);
            ds.DataSource = new DataBaseControlers.Amin8BindingList<clsViewCostSleepKala>(rows);
            lblCount.Text = ds.Count.ToString();
            Text = "گزارش کالاهای راکد در بهای تمام شده " + vCurrentPage;
            SetGrid();
        }

        private void DoClearSearch()
        {
            BrowseSearchButtonIsPressed = false;
            if (tbSearch != null)
                tbSearch.Text = "";
            gbFind.Visible = false;
        }

        /// <summary>The search box: a group that opens (Expanded) to show its text box.</summary>
        private class SearchBox : GroupBox
        {
            public bool Expanded
            {
                get { return Visible; }
                set { Visible = value; }
            }
        }

        private void DoPrintSetup()
        {
            using (var dialog = new PageSetupDialog { PageSettings = new System.Drawing.Printing.PageSettings() })
                dialog.ShowDialog(this);
        }
    }
}
