// Stands in for the invoice report engine (ctlKambariAmin), which the first commit lacks: it shows the
// invoice's lines in a grid. Named in README.
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;

namespace Elsanex
{
    /// <summary>The window of one invoice of the daily invoice list: its report shows the invoice's lines.</summary>
    public class mFactorKharid : Form
    {
        public ctlKambariAmin ctlKambariAmin1;

        public mFactorKharid()
        {
            ctlKambariAmin1 = new ctlKambariAmin { Name = "ctlKambariAmin1", Dock = DockStyle.Fill };
            Controls.Add(ctlKambariAmin1);
            Name = "mFactorKharid";
            Text = "فاکتور";
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            ClientSize = new System.Drawing.Size(800, 400);
        }
    }

    /// <summary>
    /// The invoice report: stands in for the report engine the invoice was printed with, showing the report's rows
    /// (the lines of the invoice whose id is the first parameter) in a grid.
    /// </summary>
    public class ctlKambariAmin : UserControl
    {
        readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };

        public ctlKambariAmin()
        {
            Controls.Add(grid);
        }

        public string StrReportParameter1 { get; set; }
        public user CurrentUser { get; set; }

        public void DoShowReport()
        {
            long id = long.Parse(StrReportParameter1);
            grid.DataSource = LinqDataBaseDataContext.CurrentContext.GetTable<clsViewTedadAmaliatFactor>().Where(r => r.FactorKharidID == id).ToList();
        }
    }
}
