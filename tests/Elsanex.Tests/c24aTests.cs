using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>The cheques of a cheque operation (J24), opened from the treasury menu on a fresh database.</summary>
    [Collection("Database")]
    public class c24aTests : IDisposable
    {
        readonly frmMainDefualt main;

        public c24aTests(DatabaseFixture database)
        {
            main = Program.Start("admin", "admin");
            main.Show();
        }

        public void Dispose()
        {
            main.Dispose();
        }

        static T Field<T>(object screen, string name)
        {
            return (T)screen.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(screen);
        }

        /// <summary>Cheques of two collections of received cheques (vouchers 92401 and 92402) and a paid one; the last is of 92401.</summary>
        static void AddCheques()
        {
            string vosol = new clsUTChekHeader().OnvanAmaliatChek((int)EnAmaliatChek.وصول);
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<TFViewAmaliatChekResult>().DeleteAllOnSubmit(db.GetTable<TFViewAmaliatChekResult>().Where(c => c.Number / 100 == 9240));
                db.SubmitChanges();
                foreach (var c in new[]
                {
                    new TFViewAmaliatChekResult { NameAmaliatChek = vosol, ED_P = EnD_P.دريافتي, san_noAmaliat = 92402, Number = 924013, Mablagh = 700 },
                    new TFViewAmaliatChekResult { NameAmaliatChek = vosol, ED_P = EnD_P.پرداختي, san_noAmaliat = 92401, Number = 924014, Mablagh = 900 },
                    new TFViewAmaliatChekResult { NameAmaliatChek = vosol, ED_P = EnD_P.دريافتي, san_noAmaliat = 92401, Number = 924011, Mablagh = 1000, CodeBank = 9240, Shobe = "مرکزی", Mem = "اجاره" },
                    new TFViewAmaliatChekResult { NameAmaliatChek = vosol, ED_P = EnD_P.دريافتي, san_noAmaliat = 92401, Number = 924012, Mablagh = 2500 },
                })
                {
                    db.GetTable<TFViewAmaliatChekResult>().InsertOnSubmit(c);
                    db.SubmitChanges();
                }
            }
        }

        BrowseListChekInAmaliat OpenFromMenu()
        {
            main.mnuKhazanehDari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "چک های عملیات").PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<BrowseListChekInAmaliat>().Last();
        }

        static int[] Numbers(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => ((TFViewAmaliatChekResult)r.DataBoundItem).Number).Where(n => n / 100 == 9240).ToArray();
        }

        [Fact]
        public void TheMenuListsTheChequesOfTheLastChequesOperationWithTheirCountAndSum()
        {
            AddCheques();
            var screen = OpenFromMenu();
            try
            {
                var grid = Field<DataGridView>(screen, "dataGridView1");
                Assert.Equal(new[] { 924011, 924012 }, Numbers(grid));
                Assert.Equal("2", Field<Control>(screen, "labTedad").Text);
                Assert.Equal("3,500", Field<Control>(screen, "labMablag").Text);
                Assert.Equal("0", Field<Control>(screen, "labTedadSelect").Text);
                Assert.Equal("بانک/شعبه", grid.Columns["Shobe"].HeaderText);
                Assert.Equal("دريافتي", grid.Rows[0].Cells["ED_P"].FormattedValue);
                Assert.Equal("مرکزی", Field<Control>(screen, "labShobe").Text);
            }
            finally
            {
                screen.Close();
                screen.Dispose();
            }
        }

        [Fact]
        public void OtherChequesOfTheKindAndSideShowOnRequestAndTheMarkedOnesAreTheChosen()
        {
            AddCheques();
            var screen = OpenFromMenu();
            try
            {
                var grid = Field<DataGridView>(screen, "dataGridView1");
                screen.ShowOtherChek = true;
                // the other collection's cheque joins; the paid one stays out
                Assert.Equal(new[] { 924011, 924012, 924013 }, Numbers(grid));

                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => ((TFViewAmaliatChekResult)r.DataBoundItem).Number == 924012).Cells["Number"];
                Assert.True(screen.RunHotkey(Keys.Control | Keys.Space));
                Assert.Equal(new[] { 924012 }, Field<System.Collections.Generic.List<TFViewAmaliatChekResult>>(screen, "ListChekSelected").Select(c => c.Number).ToArray());
                Assert.Equal("1", Field<Control>(screen, "labTedadSelect").Text);
                Assert.Equal("2,500", Field<Control>(screen, "labMablagSelect").Text);

                screen.ShowOtherChek = false;
                Assert.Equal(new[] { 924011, 924012 }, Numbers(grid));
                Assert.Empty(Field<System.Collections.Generic.List<TFViewAmaliatChekResult>>(screen, "ListChekSelected"));
            }
            finally
            {
                screen.Close();
                screen.Dispose();
            }
        }
    }
}
