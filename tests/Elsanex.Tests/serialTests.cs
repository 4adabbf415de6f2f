using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Stone serial stock (J67): the serials left in the warehouses, from the goods movements that carry them.</summary>
    [Collection("Database")]
    public class serialTests
    {
        public serialTests(DatabaseFixture database)
        {
        }

        // goods 67001 in group 6701: serial A came in 5 and 2 went out, B came in 1 and went out, C came in 4 in the other
        // warehouse; a movement without a serial is no stone serial
        static void AddMovements()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.Kalas.InsertOnSubmit(new Kala { idKala = 67001, NameKala = "سنگ مرمر" });
                db.GorouheKalas.InsertOnSubmit(new GorouheKala { idGorouheKala = 6701, NameGorouheKala = "سنگ" });
                db.GetTable<store>().InsertAllOnSubmit(new[] { new store { Code = 671, Name = "انبار سنگ" }, new store { Code = 672, Name = "انبار دوم" } });
                db.Mojoudis.InsertAllOnSubmit(new[]
                {
                    new Mojoudi { Id_Gorouh = 6701, Anbar_Code = 671, Code_Kala = 67001, Tarikh = "1405/01/01", Input = 5, Serial = "A-100", Rahgiri = "R1", Tul = 2, Gotr = 0.02m, Arzz = 1.5m },
                    new Mojoudi { Id_Gorouh = 6701, Anbar_Code = 671, Code_Kala = 67001, Tarikh = "1405/01/05", Output = 2, Serial = "A-100" },
                    new Mojoudi { Id_Gorouh = 6701, Anbar_Code = 671, Code_Kala = 67001, Tarikh = "1405/01/02", Input = 1, Serial = "B-200", Tul = 1, Arzz = 1 },
                    new Mojoudi { Id_Gorouh = 6701, Anbar_Code = 671, Code_Kala = 67001, Tarikh = "1405/01/03", Output = 1, Serial = "B-200" },
                    new Mojoudi { Id_Gorouh = 6701, Anbar_Code = 672, Code_Kala = 67001, Tarikh = "1405/01/04", Input = 4, Serial = "C-300", Rahgiri = "R3", Tul = 3, Arzz = 0.5m },
                    new Mojoudi { Id_Gorouh = 6701, Anbar_Code = 671, Code_Kala = 67001, Tarikh = "1405/01/04", Input = 7 },
                });
                db.SubmitChanges();
            }
        }

        static void RemoveMovements()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.Mojoudis.DeleteAllOnSubmit(db.Mojoudis.Where(m => m.Code_Kala == 67001));
                db.Kalas.DeleteAllOnSubmit(db.Kalas.Where(k => k.idKala == 67001));
                db.GorouheKalas.DeleteAllOnSubmit(db.GorouheKalas.Where(g => g.idGorouheKala == 6701));
                db.GetTable<store>().DeleteAllOnSubmit(db.GetTable<store>().Where(s => s.Code == 671 || s.Code == 672));
                db.SubmitChanges();
            }
        }

        [Fact]
        public void SerialStockOpensFromTheWarehouseMenuWithTheSerialsLeftAndTheirArea()
        {
            AddMovements();
            Form report = null;
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "موجودی سریال سنگ").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<Browse_MojoudiSeriallSang>().Single();
                var grid = (DataGridView)typeof(Browse_MojoudiSeriallSang).GetField("dgvMojoudiSeriallSang", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(screen);
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (clsViewMojoudiSeriallSang)r.DataBoundItem).Where(r => r.code_cala == 67001).ToList();
                Assert.Equal(new[] { "A-100", "C-300" }, rows.Select(r => r.Seri));
                Assert.Equal(new[] { "انبار سنگ", "انبار دوم" }, rows.Select(r => r.NameAnbar));
                Assert.Equal(3 * 2 * 1.5m, rows[0].Masahat);
                Assert.Equal("سنگ مرمر", rows[0].name_kala);
                Assert.Equal("سنگ", grid.Rows[0].Cells["GroupID"].FormattedValue);

                // the printout: a copy of the list loads the same rows and shows them in a report window
                var bar = (Amin8BubbleBar)typeof(Browse_MojoudiSeriallSang).GetField("amin8BubbleBar1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(screen);
                bar.btnPrintPreviewControl.PerformClick();
                report = Application.OpenForms.Cast<Form>().Single(f => f.Controls.OfType<Stubs.Reports.PlainReportView>().Any());
                var table = report.Controls.OfType<Stubs.Reports.PlainReportView>().Single().Report.Tables.Single();
                Assert.Equal(new[] { 9m, 6m }, table.Rows.Cast<System.Data.DataRow>().Where(r => (string)r["نام کالا"] == "سنگ مرمر").Select(r => System.Convert.ToDecimal(r["مساحت"])));
            }
            finally
            {
                report?.Dispose();
                main.Dispose();
                RemoveMovements();
            }
        }

        [Fact]
        public void SerialStockNarrowsByWarehouseSerialAndTrackingCode()
        {
            AddMovements();
            try
            {
                using (var db = new LinqDataBaseDataContext())
                {
                    Assert.Equal(new[] { "C-300" }, db.MojoudiSeriallSang(6701, "", "", "", 672).Select(r => r.Seri));
                    Assert.Equal(new[] { "A-100" }, db.MojoudiSeriallSang(6701, "مرمر", "A-", "", 0).Select(r => r.Seri));
                    Assert.Equal(new[] { "C-300" }, db.MojoudiSeriallSang(6701, "", "", "R3", 0).Select(r => r.Seri));
                    Assert.Empty(db.MojoudiSeriallSang(6701, "", "B-200", "", 0));
                }
            }
            finally
            {
                RemoveMovements();
            }
        }
    }
}
