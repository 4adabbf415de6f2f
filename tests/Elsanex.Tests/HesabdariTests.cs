using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>The accounting jobs, opened from the main window's accounting menu on a fresh database.</summary>
    [Collection("Database")]
    public class HesabdariTests
    {
        public HesabdariTests(DatabaseFixture database)
        {
            Program.User = new LinqDataBaseDataContext().Login("admin", "admin");
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>Opens the screen of the accounting menu item with this caption inside the main window.</summary>
        static T OpenFromMenu<T>(frmMainDefualt main, string caption) where T : Form
        {
            main.Show();
            main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Last();
        }

        static void AddSanadRow(LinqDataBaseDataContext db, EnSanadISGhanoneRow row)
        {
            db.ExecuteCommand("INSERT INTO [dbo].[ViewSanadRoozane] ([SanadType], [NumberContact], [RadifContact], [DateContact], [NameConcatKol], [NameConcatMoin], [SharhSanad]) VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6})",
                row.Type, row.Number, row.Radif, new DateTime(2026, 3, 21), row.Kol, row.Moin, row.Sharh);
        }

        class EnSanadISGhanoneRow
        {
            public int Type; public decimal Number; public int Radif; public string Kol, Moin, Sharh;
        }

        [Fact]
        public void DailyVouchersShowOnlyTheChosenKindAndTheCurrentRowsAccounts()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[ViewSanadRoozane]");
                AddSanadRow(db, new EnSanadISGhanoneRow { Type = (int)Utilities.EnSanadISGhanone.Ghatie, Number = 7, Radif = 2, Kol = "1 - دارایی", Moin = "101 - صندوق", Sharh = "فروش نقدی" });
                AddSanadRow(db, new EnSanadISGhanoneRow { Type = (int)Utilities.EnSanadISGhanone.Ghatie, Number = 7, Radif = 1, Kol = "4 - درآمد", Moin = "401 - فروش", Sharh = "فروش نقدی" });
                AddSanadRow(db, new EnSanadISGhanoneRow { Type = (int)Utilities.EnSanadISGhanone.Movaghat, Number = 8, Radif = 1, Kol = "2 - بدهی", Moin = "201 - وام", Sharh = "موقت" });
            }
            using (var main = new frmMainDefualt())
            {
                var screen = OpenFromMenu<BrowseSanadRoozane>(main, "سندهای روزانه قطعی");
                var grid = Field<DataGridView>(screen, "dataGridView1");
                Assert.Equal(2, grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Assert.Equal("تعداد سندهای قطعی:", Field<Control>(screen, "lblSearch").Text);
                // rows in voucher-row order: row 1 first
                Assert.Equal(1, grid.Rows[0].Cells["RadifContact"].Value);
                grid.CurrentCell = grid.Rows[1].Cells["NumberContact"];
                Assert.Equal("1 - دارایی", Field<Control>(screen, "labOnvanKol").Text);
                Assert.Equal("101 - صندوق", Field<Control>(screen, "labOnvanMoin").Text);
                Assert.Equal("شرح سند:فروش نقدی", Field<Control>(screen, "LblSharhSanad").Text);
                Assert.Equal(2, Field<NewAmin8DataGridView>(screen, "dataGridView1").GridCalc(Utilities.EnGridSummaryCall.ShowTotalRowsInFooter, ""));

                var temporary = OpenFromMenu<BrowseSanadRoozane>(main, "سندهای روزانه موقت");
                var rows = Field<DataGridView>(temporary, "dataGridView1").Rows;
                Assert.Equal(1, rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Assert.Equal(8M, rows[0].Cells["NumberContact"].Value);
            }
        }
    }
}
