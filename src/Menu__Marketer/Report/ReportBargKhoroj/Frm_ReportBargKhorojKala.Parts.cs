using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex.Menu__Marketer.Report.ReportBargKhoroj
{
    // The members of the goods exit slip report that its own file uses and doesn't declare: its start, database and end,
    // the account picker of the account box, the keys it leaves to the base, and the invoice its rows come from.
    public partial class Frm_ReportBargKhorojKala
    {
        private LinqDataBaseDataContext dataContext;

        /// <summary>The database the report reads, opened once for the screen.</summary>
        private LinqDataBaseDataContext CurrentDataContextDataContext
        {
            get { return dataContext ?? (dataContext = new LinqDataBaseDataContext()); }
        }

        /// <summary>The rows' fields by the list of the screen's invoice lines.</summary>
        private CRuleController CurrentCRuleController
        {
            get { return new CRuleController(ListViewReportBargKhorojFactor); }
        }

        /// <summary>The columns' settings of the two grids (none beyond the grids' own).</summary>
        private readonly ClsColumnProperties[] tcp_Report_BargKhorojKala_StuffGroup_God = new ClsColumnProperties[0];
        private readonly ClsColumnProperties[] tcp_Report_BargKhorojHesab_FactorVisitor_God = new ClsColumnProperties[0];

        private void InitForm(EnSetrr pESetrr, user pCurrentUser)
        {
            Setr(pCurrentUser, pESetrr);
        }

        /// <summary>Keys the screen doesn't take on release: none acts.</summary>
        private void SelectNextControlOnKeyUp(Control control, KeyEventArgs e)
        {
        }

        /// <summary>Lets the screen's database go.</summary>
        private void DisposeForm()
        {
            if (dataContext != null)
                dataContext.Dispose();
            dataContext = null;
        }

        private bool ShiftPressed
        {
            get { return (Control.ModifierKeys & Keys.Shift) == Keys.Shift; }
        }

        private Form GetParent()
        {
            return MdiParent ?? Global.gMainForm;
        }

        /// <summary>Lets the user pick an account (a person's) from the chart of accounts into the box.</summary>
        private void BrowseCharKalaToCharHesab(Person__Kala_Enum kind, TextBox box)
        {
            List<hesab> accounts;
            using (var db = new LinqDataBaseDataContext())
                accounts = db.hesabs.OrderBy(h => h.code).ToList();
            using (var dialog = new Form { Text = "حساب ها", StartPosition = FormStartPosition.CenterParent, RightToLeft = RightToLeft.Yes })
            {
                var list = new ListBox { Dock = DockStyle.Fill, DataSource = accounts.Select(h => h.code + " " + h.title).ToList() };
                list.DoubleClick += (s, e) => dialog.DialogResult = DialogResult.OK;
                dialog.Controls.Add(list);
                if (dialog.ShowDialog(this) == DialogResult.OK && list.SelectedIndex >= 0)
                    box.Text = accounts[list.SelectedIndex].code.ToString();
            }
        }
    }

    /// <summary>Whether a picker lists persons' accounts or goods.</summary>
    public enum Person__Kala_Enum { Person, Kala }

    /// <summary>A field of a row of a list, by its place in the list.</summary>
    public class CRuleController
    {
        private readonly System.Collections.IList rows;

        public CRuleController(System.Collections.IList rows)
        {
            this.rows = rows;
        }

        public object CrDataField(Type type, string field, int index)
        {
            return rows == null || index < 0 || index >= rows.Count ? null : type.GetProperty(field).GetValue(rows[index], null);
        }
    }

    /// <summary>The grids' columns by their keys.</summary>
    public static class EnTableColumn
    {
        public const string TC_ID = "ID";
    }

    /// <summary>The rows' order the report starts in: as read (none).</summary>
    public class ClsSortList
    {
        public string GetSort()
        {
            return "";
        }
    }

    /// <summary>The window of an invoice from its header: the invoice's number, day, account and amount.</summary>
    public static class FormFunction
    {
        public static Form GethFrm_Factor(EnSetrr setrr, user currentUser, F_Factor_Header factor)
        {
            var report = new Stubs.Reports.PlainReport { Title = "فاکتور " + factor.Factor_Code };
            report.AddData("F_Factor_Header", new[] { factor });
            return report.CreateWindow();
        }
    }
}
