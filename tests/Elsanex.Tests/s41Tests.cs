using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>The sales balance (J41): the year's sales invoices with how they were paid and what is left of them.</summary>
    [Collection("Database")]
    public class s41Tests
    {
        readonly DatabaseFixture database;

        public s41Tests(DatabaseFixture database)
        {
            this.database = database;
        }

        static void Invoices(string start, string end, int user)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var view = db.GetTable<clsViewMandehForoush>();
                view.DeleteAllOnSubmit(view);
                var pos = db.GetTable<clsViewMandehForoushPos>();
                pos.DeleteAllOnSubmit(pos);
                view.InsertOnSubmit(new clsViewMandehForoush { ShFactor = "4102", Date = end, San_no = 2, CodeHesab = 741001, Kh_for = 741900, CodeUser = user,
                    MablagFactor = 5000, Naghd = 2000, Pos = 1000, MandehFactor = 2000, PosPayk = 300, Maliat = 450 });
                view.InsertOnSubmit(new clsViewMandehForoush { ShFactor = "4101", Date = start, San_no = 1, CodeHesab = 741002, Kh_for = 741901, CodeUser = user,
                    MablagFactor = 3000, Chek = 3000, MandehFactor = 0, NaghdPayk = 200, Maliat = 270 });
                view.InsertOnSubmit(new clsViewMandehForoush { ShFactor = "4103", Date = end, San_no = 3, CodeHesab = 741001, Kh_for = 741900, CodeUser = user + 1,
                    MablagFactor = 7000, MandehFactor = 7000 });
                view.InsertOnSubmit(new clsViewMandehForoush { ShFactor = "4104", Date = "1300/01/01", San_no = 4, CodeHesab = 741001, Kh_for = 741900, CodeUser = user,
                    MablagFactor = 9000, MandehFactor = 9000 });
                pos.InsertOnSubmit(new clsViewMandehForoushPos { Date = end, San_no = 2, CodeHesab = 741500, OnvanHesab = "پوز ملت", Mablag = 1000, CodeUser = user });
                pos.InsertOnSubmit(new clsViewMandehForoushPos { Date = end, San_no = 3, CodeHesab = 741500, OnvanHesab = "پوز ملت", Mablag = 400, CodeUser = user + 1 });
                db.SubmitChanges();
            }
        }

        static string[] Column(Form screen, string grid, string column)
        {
            return ((DataGridView)screen.Controls.Find(grid, true).Single()).Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => System.Convert.ToString(r.Cells[column].Value)).ToArray();
        }

        static string Label(Form screen, string name)
        {
            return screen.Controls.Find(name, true).Single().Text;
        }

        [Fact]
        public void SalesBalanceFromTheSalesMenuListsTheUsersInvoicesOfTheYearWithTheirPaymentsAndTotals()
        {
            Program.Start("admin", "admin").Dispose();
            Invoices(Program.User.StartDate, Program.User.EndDate, Program.User.ID);
            var main = Program.Start("admin", "admin");
            Browse_MandehForoush screen = null;
            try
            {
                main.Show();
                main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "مانده فروش").PerformClick();
                Application.DoEvents();
                screen = main.MdiChildren.OfType<Browse_MandehForoush>().Single();
                Application.DoEvents();
                Assert.Equal(new[] { "4101", "4102" }, Column(screen, "dgvMandehForoush", "ShFactor"));
                Assert.Equal(new[] { "1", "2" }, Column(screen, "dgvMandehForoush", "Radif"));
                Assert.Equal("2", Label(screen, "lab1"));
                Assert.Equal(8000m.ToString("n0"), Label(screen, "lab2"));
                Assert.Equal(2000m.ToString("n0"), Label(screen, "lab11"));
                Assert.Equal(300m.ToString("n0"), Label(screen, "LabPosPayk"));
                Assert.Equal(200m.ToString("n0"), Label(screen, "LabNaghdPayk"));
                Assert.Equal(720m.ToString("n0"), Label(screen, "LabMaliat"));
                Assert.Equal(new[] { "741500" }, Column(screen, "dgvPos", "CodeHesab"));
            }
            finally
            {
                if (screen != null)
                    screen.Dispose();
                main.Dispose();
            }
        }

        [Fact]
        public void SalesBalanceOfOneAccountKeepsOnlyItsInvoicesOfTheSelectedSalesAccounts()
        {
            Program.Start("admin", "admin").Dispose();
            Invoices(Program.User.StartDate, Program.User.EndDate, Program.User.ID);
            var selected = new DataTable();
            selected.Columns.Add("Kh_for");
            selected.Rows.Add("741900");
            var screen = new Browse_MandehForoush(Utilities.EnSetrr.Browse, Program.User, Program.User.StartDate, Program.User.EndDate, 741001, "",
                selected, new List<user>(), default(Utilities.EnFactorStatus), "", new List<long>(), new List<long>(), new List<long>());
            try
            {
                screen.Show();
                Application.DoEvents();
                Assert.Equal(new[] { "4102", "4103" }, Column(screen, "dgvMandehForoush", "ShFactor"));
                Assert.Equal(9000m.ToString("n0"), Label(screen, "lab11"));
            }
            finally
            {
                screen.Dispose();
            }
        }
    }
}
