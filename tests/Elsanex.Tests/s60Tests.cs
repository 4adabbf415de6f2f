using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Elsanex.Menu__Warehouse.F_ReportWarehouse;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>The dormant goods: the dialog from the warehouse menu and the report it opens.</summary>
    [Collection("Database")]
    public class s60Tests
    {
        public s60Tests(DatabaseFixture database)
        {
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>Opens the dialog from the warehouse menu, writes the date and store 6060 and clicks Show.</summary>
        static void Show(frmMainDefualt main, string date)
        {
            main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "کالاهای راکد").PerformClick();
            Application.DoEvents();
            var dialog = main.MdiChildren.OfType<frmGoodsSleepReport>().Single();
            Field<Amin8TextBox>(dialog, "txtTaTarikh").Text = date;
            Field<Amin8TextBox>(dialog, "txtCodeAnbar").Text = "6060";
            Field<CheckBox>(dialog, "ChBoxWithAnbar").Checked = true;
            Field<Button>(dialog, "btnShow").PerformClick();
            Application.DoEvents();
        }

        [Fact]
        public void DormantGoodsAreThoseInStockThatHaveNotMovedSinceTheDate()
        {
            var main = Program.Start("admin", "admin");
            string year = Program.User.StartDate.Substring(0, 5);
            using (var db = new LinqDataBaseDataContext())
            {
                db.Kalas.InsertAllOnSubmit(new[]
                {
                    new Kala { idKala = 60601, NameKala = "سیمان" }, new Kala { idKala = 60602, NameKala = "گچ" }, new Kala { idKala = 60603, NameKala = "آهک" }
                });
                db.GetTable<store>().InsertOnSubmit(new store { Code = 6060, Name = "انبار شش" });
                db.Mojoudis.InsertAllOnSubmit(new[]
                {
                    new Mojoudi { Anbar_Code = 6060, Code_Kala = 60601, Tarikh = year + "01/05", Input = 10 },
                    new Mojoudi { Anbar_Code = 6060, Code_Kala = 60601, Tarikh = year + "01/20", Output = 3 },
                    new Mojoudi { Anbar_Code = 6060, Code_Kala = 60602, Tarikh = year + "01/10", Input = 5 },
                    new Mojoudi { Anbar_Code = 6060, Code_Kala = 60602, Tarikh = year + "03/01", Output = 1 },
                    new Mojoudi { Anbar_Code = 6060, Code_Kala = 60603, Tarikh = year + "01/10", Input = 4 },
                    new Mojoudi { Anbar_Code = 6060, Code_Kala = 60603, Tarikh = year + "01/15", Output = 4 }
                });
                db.SubmitChanges();
            }
            try
            {
                main.Show();
                Show(main, year + "02/01");
                Assert.Empty(main.MdiChildren.OfType<frmGoodsSleepReport>());
                var report = main.MdiChildren.OfType<BrowseGoodsSleepReport>().Single();
                var rows = Field<DataGridView>(report, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => (clsViewGoodsSleepReport)r.DataBoundItem).ToList();
                // 60602 moved after the date, 60603 has no stock left
                Assert.Equal(new[] { 60601 }, rows.Select(r => r.codeCala));
                Assert.Equal(new object[] { "سیمان", "انبار شش", year + "01/20", 7m }, new object[] { rows[0].nameCala, rows[0].NameAnbar, rows[0].LastDate, rows[0].Mojodi });
            }
            finally
            {
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                {
                    db.Mojoudis.DeleteAllOnSubmit(db.Mojoudis.Where(m => m.Anbar_Code == 6060));
                    db.Kalas.DeleteAllOnSubmit(db.Kalas.Where(k => k.idKala >= 60601 && k.idKala <= 60603));
                    db.GetTable<store>().DeleteAllOnSubmit(db.GetTable<store>().Where(s => s.Code == 6060));
                    db.SubmitChanges();
                }
            }
        }

        [Fact]
        public void ADateThatIsNoDateIsRefusedAndNoReportOpens()
        {
            var main = Program.Start("admin", "admin");
            var timer = new Timer { Interval = 50 };
            string message = null;
            try
            {
                main.Show();
                timer.Tick += (s, e) =>
                {
                    var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType().Name.Contains("MessageBox"));
                    if (box == null)
                        return;
                    timer.Stop();
                    message = System.Convert.ToString(box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.Close();
                };
                timer.Start();
                Show(main, "1405/13/40");
                Assert.Contains("تاریخ معتبر نیست", message);
                Assert.Empty(main.MdiChildren.OfType<BrowseGoodsSleepReport>());
                Assert.Single(main.MdiChildren.OfType<frmGoodsSleepReport>());
            }
            finally
            {
                timer.Dispose();
                main.Dispose();
            }
        }
    }
}
