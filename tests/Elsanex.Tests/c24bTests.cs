using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Editing or deleting a registered cheque (the treasury menu), on a fresh database.</summary>
    [Collection("Database")]
    public class c24bTests : IDisposable
    {
        const int Doreh = 1392;
        readonly frmMainDefualt main;

        public c24bTests(DatabaseFixture database)
        {
            main = Program.Start("admin", "admin");
            main.Show();
        }

        public void Dispose()
        {
            main.Dispose();
        }

        /// <summary>
        /// The cheque 924801 (row 7241, received, period 1392) issued in voucher 92481 (its row 2) and passed in voucher
        /// 92482 (its row 1), each voucher with one other row; the cheque is the first one registered.
        /// </summary>
        static void AddCheque()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<TFViewAmaliatChekResult>().DeleteAllOnSubmit(db.GetTable<TFViewAmaliatChekResult>());
                db.SubmitChanges();
                db.GetTable<TFViewAmaliatChekResult>().InsertAllOnSubmit(new[]
                {
                    new TFViewAmaliatChekResult { radif_ch = 7241, d_p = "d", Doreh = Doreh, Amaliat = Utilities.EnAmaliatChek.صدور, RadifAmaliat = 1, Number = 924801, Shobe = "ملی / مرکزی",
                        Mablagh = 924000, san_no = 92481, san_noAmaliat = 92481, code_kf = 92430, onvan = "کریمی", Mem = "بابت فاکتور", Radifsanad = 2, onvanTypeAfloat_l1 = "شخص", ConcatLevel1 = "9241", nameLevelAfloat_l1 = "کریمی" },
                    new TFViewAmaliatChekResult { radif_ch = 7241, d_p = "d", Doreh = Doreh, Amaliat = Utilities.EnAmaliatChek.پاس, RadifAmaliat = 2, Number = 924801, Name_Bank = "ملی",
                        Mablagh = 924000, san_no = 92481, san_noAmaliat = 92482, Radifsanad = 1 },
                });
                db.SubmitChanges();
                db.ExecuteCommand("DELETE FROM [dbo].[rooz] WHERE [CodeRooz] IN (SELECT [CodeRooz] FROM [dbo].[roozheader] WHERE [DorehId] = {0})", Doreh);
                db.ExecuteCommand("DELETE FROM [dbo].[roozheader] WHERE [DorehId] = {0}", Doreh);
                foreach (var sanad in new[] { new { No = 92481, Chek = 2, Other = 1 }, new { No = 92482, Chek = 1, Other = 2 } })
                {
                    db.ExecuteCommand("INSERT INTO [dbo].[roozheader] ([DorehId], [san_no], [Date], [Sharh], [UserId]) VALUES ({0}, {1}, '1392/05/01', '', 1)", Doreh, sanad.No);
                    long code = db.ExecuteQuery<long>("SELECT [CodeRooz] FROM [dbo].[roozheader] WHERE [DorehId] = {0} AND [san_no] = {1}", Doreh, sanad.No).First();
                    db.ExecuteCommand("INSERT INTO [dbo].[rooz] ([CodeRooz], [radif], [code], [onvan], [bedeh], [bestan]) VALUES ({0}, {1}, 92410, 'اسناد دریافتنی', 924000, 0)", code, sanad.Chek);
                    db.ExecuteCommand("INSERT INTO [dbo].[rooz] ([CodeRooz], [radif], [code], [onvan], [bedeh], [bestan]) VALUES ({0}, {1}, 92420, 'فروش', 0, 924000)", code, sanad.Other);
                }
            }
        }

        BrowseChekEditDelete Open(string caption)
        {
            main.mnuKhazanehDari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<BrowseChekEditDelete>().Last();
        }

        static T Field<T>(object screen, string name)
        {
            return (T)typeof(BrowseChekEditDelete).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(screen);
        }

        static object[] Column(DataGridView grid, string name)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[name].Value).ToArray();
        }

        /// <summary>Runs the action, giving each question it asks the answer; the questions' texts.</summary>
        static List<string> Answering(DialogResult answer, Action action)
        {
            var texts = new List<string>();
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                    {
                        var text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                        texts.Add(text == null ? box.Text : (string)text.GetValue(box));
                        box.DialogResult = answer;
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }

        [Fact]
        public void EditShowsTheFirstChequesOperationsAndTheRowsOfEachOperationsVoucher()
        {
            AddCheque();
            var screen = Open("اصلاح چک");
            try
            {
                Assert.Equal("اصلاح چک", screen.Text);
                var operations = Field<DataGridView>(screen, "DGViewChekRooz");
                Assert.Equal(new object[] { Utilities.EnAmaliatChek.صدور, Utilities.EnAmaliatChek.پاس }, Column(operations, "Amaliat"));
                Assert.Equal(new object[] { 1, 2 }, Column(operations, "RowNu"));
                Assert.Equal("924801", screen.lblShomarehChek.Text);
                Assert.Equal("924,000", screen.lblMablagChek.Text);
                Assert.Equal("کریمی", screen.lblTileSahebHesab.Text);
                Assert.Equal("ملی / مرکزی", screen.lblBank.Text);
                Assert.Equal("پاس", screen.labActive.Text);

                // The voucher, with the cheque's row carrying the levels; then the pass's voucher.
                var rows = Field<DataGridView>(screen, "DGridViewRooz");
                Assert.Equal(new object[] { 1, 2 }, Column(rows, "radif"));
                Assert.Equal(new object[] { 92420m, 92410m }, Column(rows, "code"));
                Assert.Equal(new object[] { "", "9241" }, Column(rows, "ConcatLevel1").Select(v => v is DBNull ? "" : v).ToArray());
                operations.CurrentCell = operations.Rows[1].Cells["Amaliat"];
                Assert.Equal(new object[] { 92482m, 92482m }, Column(rows, "san_no1"));
                Assert.Equal(new object[] { 92410m, 92420m }, Column(rows, "code"));
            }
            finally
            {
                screen.Close();
                screen.Dispose();
            }
        }

        [Fact]
        public void DeleteAsksFirstThenDeletesTheOperationsAndTheChequesVoucherRows()
        {
            AddCheque();
            var screen = Open("حذف چک");
            try
            {
                var save = Field<UserControls.UCButton>(screen, "btnSabt");
                var questions = Answering(DialogResult.No, save.PerformClick);
                Assert.Single(questions);
                Assert.Contains("924801", questions[0]);
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal(2, db.GetTable<TFViewAmaliatChekResult>().Count(c => c.radif_ch == 7241 && c.Doreh == Doreh));

                Answering(DialogResult.Yes, save.PerformClick);
                using (var db = new LinqDataBaseDataContext())
                {
                    Assert.Equal(0, db.GetTable<TFViewAmaliatChekResult>().Count(c => c.radif_ch == 7241 && c.Doreh == Doreh));
                    // Each voucher keeps its other row only.
                    Assert.Equal(new[] { 92420m, 92420m }, db.ExecuteQuery<decimal>("SELECT r.[code] FROM [dbo].[rooz] r JOIN [dbo].[roozheader] h ON h.[CodeRooz] = r.[CodeRooz]"
                        + " WHERE h.[DorehId] = {0} ORDER BY h.[san_no]", Doreh).ToArray());
                }
                Assert.Empty(Column(Field<DataGridView>(screen, "DGViewChekRooz"), "Amaliat"));

                // Nothing is left to delete: the screen says so and asks nothing.
                var messages = Answering(DialogResult.OK, save.PerformClick);
                Assert.Single(messages);
                Assert.Contains("چکی برای حذف نیست", messages[0]);
            }
            finally
            {
                screen.Close();
                screen.Dispose();
            }
        }
    }
}
