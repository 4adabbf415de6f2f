using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Screens that only the main window's menu opens: each through its menu item.</summary>
    [Collection("Database")]
    public class menu9Tests
    {
        public menu9Tests(DatabaseFixture database)
        {
        }

        static T Field<T>(object screen, string name)
        {
            return (T)screen.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(screen);
        }

        /// <summary>Starts the program, clicks the menu item and checks the screen it opens.</summary>
        static void Opens<T>(System.Func<frmMainDefualt, ToolStripMenuItem> area, string caption, System.Action<T> check = null) where T : Form
        {
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                area(main).DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<T>().Single();
                Assert.True(screen.Visible);
                if (check != null)
                    check(screen);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void ArchiveRecordsOpenFromTheClubMenu()
        {
            Opens<BrowseBaygani>(m => m.mnuClub, "پرونده های بایگانی");
        }

        [Fact]
        public void GoodsWithoutTurnoverAndSalesDialogOpensFromTheWarehouseMenu()
        {
            Opens<frmKalaNotGardeshAndForoushZero>(m => m.mnuWarehouse, "کالاهای بدون گردش و فروش صفر");
        }

        [Fact]
        public void InvoiceStatisticsShowTheRowsOfTheLatestAccountAndStore()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.viewReportAmarFactor.InsertAllOnSubmit(new[]
                {
                    new viewReportAmarFactor { CodeAnbar = 7, CodeHesab = 9001, levelAfliat = "1", kHesab = 9001, CaptionType = "فروش", No_Cheq = 1, Price = 500, TedadFactor = 1 },
                    new viewReportAmarFactor { CodeAnbar = 8, CodeHesab = 9001, levelAfliat = "1", kHesab = 9001, CaptionType = "فروش", No_Cheq = 2, Price = 700, TedadFactor = 1 },
                    new viewReportAmarFactor { CodeAnbar = 7, CodeHesab = 9001, levelAfliat = "1", kHesab = 9001, CaptionType = "خرید", No_Cheq = 3, Price = 900, TedadFactor = 1 },
                });
                db.SubmitChanges();
            }
            try
            {
                Opens<BrowseReportAmarFactor>(m => m.mnuBuySale, "آمار فاکتورها", screen =>
                {
                    var rows = (System.Collections.Generic.List<viewReportAmarFactor>)Field<Amin8DataGridView>(screen, "dataGridView1").DataSource;
                    Assert.Equal(new[] { 1, 3 }, rows.Select(r => r.No_Cheq).OrderBy(n => n).ToArray());
                });
            }
            finally
            {
                using (var db = new LinqDataBaseDataContext())
                {
                    db.viewReportAmarFactor.DeleteAllOnSubmit(db.viewReportAmarFactor.Where(r => r.CodeHesab == 9001));
                    db.SubmitChanges();
                }
            }
        }

        [Fact]
        public void SalesBalanceOpensFromTheBuySaleMenu()
        {
            Opens<Browse_MandehForoush>(m => m.mnuBuySale, "مانده فروش");
        }

        [Fact]
        public void MonthlyJournalOpensFromTheAccountingMenu()
        {
            Opens<Browse_DaftarhRooznamehMonth>(m => m.mnuHesabdari, "دفتر روزنامه ماهانه");
        }

        [Fact]
        public void CommissionPatternRuleFromTheMarketerMenuIsSavedUnderThePatternOfTheCodeTyped()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("INSERT INTO ViewPorsantPattern (ID, Code, Name) VALUES (8820, 8820, {0})", "الگوی منو");
                db.GetTable<GorouheKala>().InsertOnSubmit(new GorouheKala { idGorouheKala = 8821, NameGorouheKala = "گروه منو" });
                db.SubmitChanges();
            }
            // the pattern's code is typed in the box the menu item asks first
            var answer = new Timer { Interval = 50 };
            answer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Text == "جزء الگوی پورسانت" && !(f is frmAddEditPorsantPatternDetail));
                if (box == null)
                    return;
                answer.Stop();
                box.Controls.OfType<TextBox>().Single().Text = "8820";
                ((Button)box.AcceptButton).PerformClick();
            };
            answer.Start();
            Opens<frmAddEditPorsantPatternDetail>(m => m.mnuMarketer, "جزء الگوی پورسانت", rule =>
            {
                foreach (var box in new[] { new[] { "txtCodeGorouhKala", "8821" }, new[] { "txtFromTedad", "1" }, new[] { "txtToTedad", "9" }, new[] { "txtPorsant", "4" } })
                    rule.Controls.Find(box[0], true).Single().Text = box[1];
                ((Button)rule.Controls.Find("btnRegister", true).Single()).PerformClick();
            });
            answer.Dispose();
            using (var db = new LinqDataBaseDataContext())
            {
                var saved = db.GetTable<ViewPorsantDetail>().Where(d => d.PatternID == 8820).ToList();
                // other tests read the patterns and their rules: they go again
                db.ExecuteCommand("DELETE FROM ViewPorsantDetail WHERE PatternID = 8820; DELETE FROM ViewPorsantPattern WHERE ID = 8820");
                Assert.Equal(8821m, saved.Single().Code_cala);
            }
        }

        [Fact]
        public void PhoneRelationIsSavedBetweenTheFirstTwoPhoneBookEntries()
        {
            long a, b;
            long[] mine;
            using (var db = new LinqDataBaseDataContext())
            {
                var first = new tel { Name = "الف" };
                var second = new tel { Name = "ب" };
                db.tels.InsertAllOnSubmit(new[] { first, second });
                db.SubmitChanges();
                a = db.tels.Min(t => t.ID);
                b = db.tels.Where(t => t.ID != a).Min(t => t.ID);
                mine = new[] { first.ID, second.ID };
            }
            try
            {
                Opens<frmCRMRelation>(m => m.mnuClub, "ارتباط تماس ها", screen =>
                {
                    screen.txtComment.Text = "همکار";
                    Field<Button>(screen, "btnRegister").PerformClick();
                    Assert.Equal(DialogResult.OK, screen.DialogResult);
                });
                using (var db = new LinqDataBaseDataContext())
                {
                    var saved = db.TelRelationship.Single(r => r.TelID1 == a && r.TelID2 == b);
                    Assert.Equal(new[] { a, b, 1L }, new[] { saved.TelID1, saved.TelID2, saved.TelRelationTypeID });
                    Assert.Equal("همکار", saved.Comment);
                }
            }
            finally
            {
                using (var db = new LinqDataBaseDataContext())
                {
                    db.TelRelationship.DeleteAllOnSubmit(db.TelRelationship.Where(r => r.TelID1 == a && r.TelID2 == b));
                    db.tels.DeleteAllOnSubmit(db.tels.Where(t => mine.Contains(t.ID)));
                    db.SubmitChanges();
                }
            }
        }

        [Fact]
        public void TaxPaymentCertificateOpensFromThePayrollMenu()
        {
            // this month's payroll-tax lines (two employees) and one of another month
            string today = Utilities.PersianDate.TodayString;
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<MaliatHoghoughRiz>().DeleteAllOnSubmit(db.GetTable<MaliatHoghoughRiz>());
                db.GetTable<MaliatHoghoughRiz>().InsertAllOnSubmit(new[]
                {
                    new MaliatHoghoughRiz { DskmType = 3, Tarikh = today, Column1 = "0012345678", Column4 = 25000000, Column10 = 20000000, Column11 = 1250000 },
                    new MaliatHoghoughRiz { DskmType = 3, Tarikh = today, Column1 = "0098765432", Column4 = 15000000, Column10 = 10000000, Column11 = 500000 },
                    new MaliatHoghoughRiz { DskmType = 3, Tarikh = "1390/01/05", Column1 = "0098765432", Column4 = 99, Column10 = 99, Column11 = 99 },
                });
                db.SubmitChanges();
            }
            Opens<frmReportMaliatHoghough>(m => m.mnuHoghough, "گواهی پرداخت مالیات", certificate =>
            {
                // its figures, the month's sums, are printed
                var shown = certificate.Controls.OfType<Microsoft.Reporting.WinForms.ReportViewer>().Single().LocalReport.ToPlainReport().Parameters.ToDictionary(p => p.Key, p => p.Value);
                Assert.Equal(today.Substring(5, 2), shown["RptMah"]);
                Assert.Equal("2", shown["RptKarkonanNo"]);
                Assert.Equal("40,000,000", shown["RptJariSumHogog"]);
                Assert.Equal("30,000,000", shown["RptJariSumMashmol"]);
                Assert.Equal("1,750,000", shown["RptJariTax"]);
                Assert.Equal("1,750,000", shown["RptMablagPardakhti"]);
            });
            using (var db = new LinqDataBaseDataContext())
                db.ExecuteCommand("DELETE FROM dbo.MaliatHoghoughRiz");
        }
    }
}
