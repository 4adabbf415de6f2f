using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    [Collection("Database")]
    public class ewhTests
    {
        public ewhTests(DatabaseFixture database)
        {
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        [Fact]
        public void QuantityTotalsScreenShowsTheQuantityLeftOfEachWarehouseOfTheChosenGoods()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.Kalas.InsertOnSubmit(new Kala { idKala = 9731, NameKala = "مهره" });
                db.Mojoudis.InsertAllOnSubmit(new[]
                {
                    new Mojoudi { Anbar_Code = 97, Code_Kala = 9731, Tarikh = "1405/01/10", Input = 50 },
                    new Mojoudi { Anbar_Code = 97, Code_Kala = 9731, Tarikh = "1405/02/10", Output = 15 },
                    new Mojoudi { Anbar_Code = 98, Code_Kala = 9731, Tarikh = "1405/02/11", Input = 7 }
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            var timer = new Timer { Interval = 50 };
            try
            {
                main.Show();
                timer.Tick += (s, e) =>
                {
                    var f = Application.OpenForms.OfType<frmGet_SarJamTedadiKala>().FirstOrDefault(d => d.Visible);
                    if (f == null)
                        return;
                    timer.Stop();
                    Field<TextBox>(f, "txtAzTarikh").Text = "1405/01/01";
                    Field<TextBox>(f, "txtTaTarikh").Text = "1405/03/31";
                    Field<TextBox>(f, "txtCodeGorouhKala").Text = "9731";
                    Field<Button>(f, "btnRegister").PerformClick();
                };
                timer.Start();
                main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "سرجمع تعدادی کالا").PerformClick();
                Application.DoEvents();

                var screen = main.MdiChildren.OfType<Browse_SarJamTedadiKala>().Single();
                var grid = Field<DataGridView>(screen, "dgv");
                var rows = grid.Rows.Cast<DataGridViewRow>().ToList();
                Assert.Equal(new[] { 1, 2 }, rows.Select(r => (int)r.Cells["Radif"].Value));
                Assert.All(rows, r => Assert.Equal(9731, r.Cells["CodeKala"].Value));
                Assert.Equal(new[] { 35m, 7m }, rows.Select(r => (decimal)r.Cells["Tedad"].Value));
                Assert.All(rows, r => Assert.Equal("1405/03/31", r.Cells["Date"].Value));
            }
            finally
            {
                timer.Dispose();
                main.Dispose();
            }
        }

        [Fact]
        public void ProductionScreenListsTheProductionsOfTheUsersYearWithTheirTotals()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                string start = Program.User.StartDate, end = Program.User.EndDate;
                Assert.False(string.IsNullOrEmpty(start));
                using (var db = new LinqDataBaseDataContext())
                {
                    db.GetTable<clsViewTolidMasraf>().InsertAllOnSubmit(new[]
                    {
                        new clsViewTolidMasraf { Factor_Tolid = 2, Date_Tolid = end, CodeKala_Tolid = 9741, NameKala_Tolid = "کیک", TedadKala_Tolid = 4, PriceKol_Tolid = 900, PriceKol_Masraf = 700 },
                        new clsViewTolidMasraf { Factor_Tolid = 1, Date_Tolid = start, CodeKala_Tolid = 9741, NameKala_Tolid = "کیک", TedadKala_Tolid = 6, PriceKol_Tolid = 1500, PriceKol_Masraf = 1000 },
                        new clsViewTolidMasraf { Factor_Tolid = 3, Date_Tolid = "0001/01/01", CodeKala_Tolid = 9741, NameKala_Tolid = "کیک", TedadKala_Tolid = 50, PriceKol_Tolid = 1, PriceKol_Masraf = 1 }
                    });
                    db.SubmitChanges();
                }
                main.Show();
                main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "تولید مصرف").PerformClick();
                Application.DoEvents();

                var screen = main.MdiChildren.OfType<Browse_TolidMasraf>().Single();
                var rows = Field<DataGridView>(screen, "dgvTolidMasraf").Rows.Cast<DataGridViewRow>().ToList();
                Assert.Equal(new[] { 1, 2 }, rows.Select(r => (int)r.Cells["Factor_Tolid"].Value));
                Assert.Equal(new[] { 1, 2 }, rows.Select(r => (int)r.Cells["Radif"].Value));
                Assert.Equal("10", Field<Label>(screen, "lab2").Text);
                Assert.Equal("2,400", Field<Label>(screen, "lab3").Text);
                Assert.Equal("700", Field<Label>(screen, "lab5").Text);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void NonMovingGoodsDialogOpensOnTheUsersYearAndEscapeClosesIt()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "کالاهای بدون گردش و فروش صفر").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<frmKalaNotGardeshAndForoushZero>().Single();
                Assert.Equal(Program.User.StartDate, Field<TextBox>(screen, "txtAzTarikh").Text);
                Assert.Equal(Program.User.EndDate, Field<TextBox>(screen, "txtTaTarikh").Text);
                Assert.True(screen.RunHotkey(Keys.Escape));
                Application.DoEvents();
                Assert.Empty(main.MdiChildren.OfType<frmKalaNotGardeshAndForoushZero>());
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void InputOrOutputChoiceIsConfirmedWithEnter()
        {
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuTools.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "ورودی یا خروجی در چاپ کالا").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<frmSelectInpOutForPrintKala2>().Single();
                Assert.True(screen.rdoInp.Checked);
                screen.rdoOut.Checked = true;
                Assert.True(screen.RunHotkey(Keys.Enter));
                Assert.Equal(DialogResult.OK, screen.DialogResult);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void StockListDialogNamesTheGroupOfItsCodeAndFlagsAnUnknownOne()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GorouheKalas.InsertOnSubmit(new GorouheKala { idGorouheKala = 9751, NameGorouheKala = "یراق" });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "لیست موجودی کالا").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<frmListMojoudiCala>().Single();
                var leave = screen.GetType().GetMethod("txtCodeGrohKala_Leave", BindingFlags.Instance | BindingFlags.NonPublic);
                Field<TextBox>(screen, "txtCodeGrohKala").Text = "9751";
                leave.Invoke(screen, new object[] { null, System.EventArgs.Empty });
                Assert.Equal("یراق", Field<Label>(screen, "labNameGrohKala").Text);
                Field<TextBox>(screen, "txtCodeGrohKala").Text = "9752";
                leave.Invoke(screen, new object[] { null, System.EventArgs.Empty });
                Assert.Equal(Messages.NotFind, Field<Label>(screen, "labNameGrohKala").Text);
                Assert.Equal(Program.User.StartDate, Field<TextBox>(screen, "txtAzTarikh").Text);
                Field<Button>(screen, "btnShow").PerformClick();
                Assert.Equal(DialogResult.OK, screen.DialogResult);
            }
            finally
            {
                main.Dispose();
            }
        }
    }
}
