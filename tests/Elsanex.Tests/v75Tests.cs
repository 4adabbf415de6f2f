using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>The marketer summary (the visitors' invoices one by one), opened from the marketers menu.</summary>
    [Collection("Database")]
    public class v75Tests
    {
        readonly DatabaseFixture database;

        public v75Tests(DatabaseFixture database)
        {
            this.database = database;
        }

        static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (var d in All(c))
                    yield return d;
            }
        }

        static List<clsViewkholaseBazaryab> Rows(Form screen) =>
            All(screen).OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Select(r => (clsViewkholaseBazaryab)r.DataBoundItem).ToList();

        /// <summary>Invoices of visitor 7501 (customers customer and customer + 1, levels 7510/7511): three sales of this
        /// year, a return and a sale of last year.</summary>
        static void AddInvoices(string tag, long customer)
        {
            string today = PersianDate.ToShamsi(System.DateTime.Today), lastYear = (int.Parse(today.Substring(0, 4)) - 1) + today.Substring(4);
            using (var db = new LinqDataBaseDataContext())
                foreach (var f in new[] {
                    new { Date = today, Street = 2, Factor = tag + "-3", Customer = customer, Level = 7510L, Return = false, Mablagh = 400000m, Takhfif = 40000m, Maliyat = 36000m, Naghd = 100000m, Chek = 50000m, Bon = 10000m, Pos = 0m },
                    new { Date = today, Street = 1, Factor = tag + "-1", Customer = customer, Level = 7510L, Return = false, Mablagh = 1000000m, Takhfif = 0m, Maliyat = 90000m, Naghd = 0m, Chek = 0m, Bon = 0m, Pos = 1090000m },
                    new { Date = today, Street = 1, Factor = tag + "-2", Customer = customer + 1, Level = 7511L, Return = false, Mablagh = 200000m, Takhfif = 20000m, Maliyat = 0m, Naghd = 0m, Chek = 0m, Bon = 0m, Pos = 0m },
                    new { Date = today, Street = 1, Factor = tag + "-R", Customer = customer, Level = 7510L, Return = true, Mablagh = 300000m, Takhfif = 0m, Maliyat = 0m, Naghd = 0m, Chek = 0m, Bon = 0m, Pos = 0m },
                    new { Date = lastYear, Street = 1, Factor = tag + "-Y", Customer = customer, Level = 7510L, Return = false, Mablagh = 500000m, Takhfif = 0m, Maliyat = 0m, Naghd = 0m, Chek = 0m, Bon = 0m, Pos = 0m } })
                    db.ExecuteCommand("INSERT INTO ForoushBazaryab (Tarikh, CodeVisitor, NameVisitor, CodeStreet, NameStreet, NumFactor, CodeHesab, OnvanHesab, IDLevel1, IsBargasht, " +
                        "Mablagh, Takhfif, Maliyat, Naghd, Chek, Bon, Pos) VALUES ({0}, 7501, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10}, {11}, {12}, {13}, {14}, {15})",
                        f.Date, "بازاریاب ۷۵۰۱", f.Street, "مسیر " + f.Street, f.Factor, f.Customer, "مشتری " + f.Customer, f.Level, f.Return,
                        f.Mablagh, f.Takhfif, f.Maliyat, f.Naghd, f.Chek, f.Bon, f.Pos);
        }

        [Fact]
        public void MarketerSummaryListsThisYearsSalesInvoicesWithWhatIsLeftOfEachAndOfItsCustomer()
        {
            AddInvoices("v75a", 750001);
            using (var main = Program.Start("admin", "admin"))
            {
                Form screen = null;
                try
                {
                    main.Show();
                    main.mnuMarketer.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "خلاصه بازاریاب").PerformClick();
                    screen = main.MdiChildren.OfType<Browse_kholaseBazaryab>().Last();
                    var all = Rows(screen);
                    var rows = all.Where(r => r.Factor != null && r.Factor.StartsWith("v75a-")).ToList();
                    // The return and last year's invoice stay out; in the order of the street, then the date and invoice.
                    Assert.Equal(new[] { "v75a-1", "v75a-2", "v75a-3" }, rows.Select(r => r.Factor));
                    var third = rows[2];
                    Assert.Equal(750001, third.Code_kf);
                    Assert.Equal(10m, third.DarSadTakhfif);
                    // 400,000 less 40,000 discount, with 36,000 tax, less 100,000 cash, 50,000 cheque and 10,000 voucher.
                    Assert.Equal(236000m, third.MandehFactor);
                    // The customer's other invoice was paid in full by card.
                    Assert.Equal(236000m, third.MandehHesab);
                    Assert.Equal(180000m, rows[1].MandehHesab);
                    // The totals below the grid sum every row shown.
                    var lab1 = (Label)All(screen).Single(c => c.Name == "lab1");
                    Assert.Equal(all.Sum(r => r.Foroush).ToString("n0"), lab1.Text);
                    Assert.Equal(all.Count.ToString(), ((Label)All(screen).Single(c => c.Name == "lab9")).Text);
                }
                finally
                {
                    if (screen != null)
                    {
                        screen.Close();
                        screen.Dispose();
                    }
                }
            }
        }

        [Fact]
        public void MarketerSummaryOfOneAccountAndLevelShowsOnlyThatCustomersInvoicesThere()
        {
            AddInvoices("v75b", 750011);
            string today = PersianDate.ToShamsi(System.DateTime.Today);
            using (var main = Program.Start("admin", "admin"))
            using (var screen = new Browse_kholaseBazaryab(EnSetrr.Browse, Program.User, today.Substring(0, 4) + "/01/01", today, 750011, "مشتری 750011", 0, "",
                "سطح", "7510", new List<long> { 7510 }, new List<long>(), new List<long>()))
            {
                try
                {
                    main.Show();
                    main.OpenScreen(screen);
                    var rows = Rows(screen);
                    Assert.Equal(new[] { "v75b-1", "v75b-3" }, rows.Select(r => r.Factor));
                    Assert.Contains("750011 - مشتری 750011", All(screen).Single(c => c.Name == "newAmin8GroupPanel1").Text);
                }
                finally
                {
                    screen.Close();
                }
            }
        }
    }
}
