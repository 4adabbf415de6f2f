using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Sales, purchase and pricing (second part): each job opened as the main window's menu opens it.</summary>
    [Collection("Database")]
    public class SalesTests
    {
        readonly DatabaseFixture database;

        public SalesTests(DatabaseFixture database)
        {
            this.database = database;
        }

        static T OpenFromMenu<T>(frmMainDefualt main, string caption) where T : Form
        {
            main.Show();
            main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Last();
        }

        static object Call(object screen, string method, params object[] args)
        {
            return screen.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(screen, args);
        }

        /// <summary>Gives the answer to the first message box that the action shows and closes any later one; whether
        /// one was shown.</summary>
        static bool Answers(System.Action action, DialogResult answer = DialogResult.Cancel)
        {
            bool shown = false;
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.GetType().Name.Contains("Message"));
                if (box == null)
                    return;
                var button = shown ? null : AllButtons(box).FirstOrDefault(b => b.DialogResult == answer || b.Text == answer.ToString());
                shown = true;
                if (button != null)
                    button.PerformClick();
                else
                    box.Close();
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return shown;
        }

        /// <summary>Runs the action on the first shown form that matches once the message loop that shows it runs.</summary>
        static Timer WhenShown(System.Func<Form, bool> match, System.Action<Form> action)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && match(f));
                if (form == null)
                    return;
                timer.Stop();
                action(form);
            };
            timer.Start();
            return timer;
        }

        static T Field<T>(object screen, string name)
        {
            return (T)screen.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(screen);
        }

        static System.Collections.Generic.IEnumerable<Button> AllButtons(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c is Button)
                    yield return (Button)c;
                foreach (var b in AllButtons(c))
                    yield return b;
            }
        }

        static DataGridView Grid(Form form, string name)
        {
            return (DataGridView)form.Controls.Find(name, true).Single();
        }

        [Fact]
        public void PriceListShowsTheListsAndDropsTheMarkedRows()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<pricelist>().DeleteAllOnSubmit(db.GetTable<pricelist>());
                db.GetTable<pricelist>().InsertOnSubmit(new pricelist { code = 1, title = "عمده", price = 1000 });
                db.GetTable<pricelist>().InsertOnSubmit(new pricelist { code = 2, title = "خرده", price = 1200 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<Browse_PriceList>(main, "لیست قیمت");
                var grid = Grid(screen, "dataGridView1");
                Assert.Equal(new object[] { 1, 2 }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["IDPriceList"].Value).OrderBy(c => c).ToArray());
                Assert.Equal(1200m, grid.Rows.Cast<DataGridViewRow>().Single(r => (int)r.Cells["IDPriceList"].Value == 2).Cells["price"].Value);
                ((pricelist)grid.Rows.Cast<DataGridViewRow>().Single(r => (int)r.Cells["IDPriceList"].Value == 1).DataBoundItem).select = true;
                Assert.True(Answers(() => Call(screen, "Evaluate")));
                Assert.Equal(new object[] { 2 }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["IDPriceList"].Value).ToArray());
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void PurchaseCeilingsShowEachGroupsStockValueAgainstItsCeilingAndSaveAnEditedCeiling()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.Mojoudis.DeleteAllOnSubmit(db.Mojoudis);
                db.Kalas.DeleteAllOnSubmit(db.Kalas);
                db.GetTable<GorouheKala>().DeleteAllOnSubmit(db.GetTable<GorouheKala>());
                db.GetTable<GorouheKala>().InsertOnSubmit(new GorouheKala { idGorouheKala = 1, NameGorouheKala = "لبنیات", SaghfeKharid = 5000 });
                db.GetTable<GorouheKala>().InsertOnSubmit(new GorouheKala { idGorouheKala = 2, NameGorouheKala = "حبوبات", SaghfeKharid = 100 });
                db.Kalas.InsertOnSubmit(new Kala { idKala = 11, NameKala = "شیر", PriceForush = 20, CodeGorouh = 1 });
                db.Kalas.InsertOnSubmit(new Kala { idKala = 12, NameKala = "عدس", PriceForush = 50, CodeGorouh = 2 });
                db.Mojoudis.InsertOnSubmit(new Mojoudi { Id_Gorouh = 1, Anbar_Code = 1, Code_Kala = 11, Input = 100, Output = 30 });
                db.Mojoudis.InsertOnSubmit(new Mojoudi { Id_Gorouh = 2, Anbar_Code = 1, Code_Kala = 12, Input = 3 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<Browse_SaghfeKharid>(main, "سقف خرید گروه های کالا");
                var grid = Grid(screen, "dgv");
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                Assert.Equal(new object[] { "لبنیات", "حبوبات" }, rows.Select(r => r.Cells["NameGorouhKala"].Value).ToArray());
                Assert.Equal(new object[] { 1400m, 150m }, rows.Select(r => r.Cells["MojodiRiyali"].Value).ToArray());
                Assert.Equal(new object[] { 3600m, 0m }, rows.Select(r => r.Cells["Mojaz"].Value).ToArray());
                Assert.Equal(new object[] { 0m, 50m }, rows.Select(r => r.Cells["MojazNa"].Value).ToArray());

                rows[1].Cells["SaghfeKharid"].Value = 400m;
                Assert.Equal("سقف خرید 2 گروه کالا ثبت شد", screen.Message);

                // A ceiling that is no number is refused and leaves the saved one.
                grid.CurrentCell = rows[0].Cells["SaghfeKharid"];
                grid.BeginEdit(true);
                grid.EditingControl.Text = "پنج";
                Assert.True(Answers(() => grid.EndEdit()));
                Assert.Equal(5000m, rows[0].Cells["SaghfeKharid"].Value);
            }
            finally
            {
                main.Dispose();
            }
            using (var db = new LinqDataBaseDataContext())
                Assert.Equal(new long[] { 5000, 400 }, db.GetTable<GorouheKala>().OrderBy(g => g.idGorouheKala).Select(g => g.SaghfeKharid).ToArray());
        }

        [Fact]
        public void DistributionLossNetsThePeriodsInAgainstOutPerWarehouseAndGoodsAndRefusesAMissingDate()
        {
            Program.Start("admin", "admin").Dispose();
            string start = Program.User.StartDate, end = Program.User.EndDate;
            int anbar;
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("INSERT INTO dbo.anbar (code_cala, name) VALUES ({0}, {1})", 0, "انبار توزیع");
                anbar = db.Anbars.Where(a => a.NameAnbar == "انبار توزیع").Max(a => a.idAnbar);
                db.Mojoudis.DeleteAllOnSubmit(db.Mojoudis);
                db.Kalas.DeleteAllOnSubmit(db.Kalas);
                db.Kalas.InsertOnSubmit(new Kala { idKala = 21, NameKala = "مرغ" });
                db.Mojoudis.InsertOnSubmit(new Mojoudi { Anbar_Code = anbar, Code_Kala = 21, Tarikh = start, Input = 200 });
                db.Mojoudis.InsertOnSubmit(new Mojoudi { Anbar_Code = anbar, Code_Kala = 21, Tarikh = end, Output = 190 });
                db.Mojoudis.InsertOnSubmit(new Mojoudi { Anbar_Code = anbar + 1, Code_Kala = 21, Tarikh = start, Input = 50 });
                db.Mojoudis.InsertOnSubmit(new Mojoudi { Anbar_Code = anbar, Code_Kala = 21, Tarikh = "1300/01/01", Input = 9 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                bool refused = false;
                using (WhenShown(f => f is frmGet_OftTozie, f =>
                {
                    Field<TextBox>(f, "txtCodeAnbar").Text = anbar.ToString();
                    using (WhenShown(m => m.GetType().Name.Contains("Message"), m => { refused = true; m.Close(); }))
                        Field<Button>(f, "btnOK").PerformClick();
                    Field<TextBox>(f, "txtAzTarikh").Text = start;
                    Field<TextBox>(f, "txtTaTarikh").Text = end;
                    Field<Button>(f, "btnOK").PerformClick();
                }))
                    main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "گزارش افت توزیع به انبار").PerformClick();
                Application.DoEvents();
                Assert.True(refused);
                var screen = main.MdiChildren.OfType<Browse_OftTozieAnbar>().Last();
                var row = Assert.Single(Grid(screen, "dgvOftTozieAnbar").Rows.Cast<DataGridViewRow>(), r => !r.IsNewRow);
                // the goods' columns are titled; no level is picked, so no level's column shows
                Assert.DoesNotContain(Grid(screen, "dgvOftTozieAnbar").Columns.Cast<DataGridViewColumn>(),
                    c => c.Visible && (c.HeaderText == "" || c.HeaderText == c.DataPropertyName));
                var line = (clsViewOftTozieAnbar)row.DataBoundItem;
                Assert.Equal("مرغ", line.NameKala);
                Assert.Equal(10d, line.OftTozie);
                Assert.Equal(5d, line.DarSad);
            }
            finally
            {
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("DELETE FROM dbo.anbar WHERE ID = {0}", anbar);
            }
        }
        [Fact]
        public void PriceListsWrittenFromTheMenuAreSearchedSortedPrintedAndDropNothingWhenNoRowIsMarked()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<pricelist>().DeleteAllOnSubmit(db.GetTable<pricelist>());
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                using (WhenShown(f => f is MiriTro.Menu__ClienteleClub.frmAddEditDeletePriceList, f =>
                {
                    foreach (var title in new[] { "ویژه", "عادی", "عمده" })
                    {
                        Field<Button>(f, "btnNew").PerformClick();
                        Field<Amin8DataGridView>(f, "grid").CurrentCell.Value = title;
                    }
                    Field<Button>(f, "btnOK").PerformClick();
                }))
                    main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "تعریف لیست قیمت").PerformClick();
                var screen = OpenFromMenu<Browse_PriceList>(main, "لیست قیمت");
                var grid = Grid(screen, "dataGridView1");
                System.Func<object[]> titles = () => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["title"].Value).ToArray();
                Assert.Equal(new object[] { "ویژه", "عادی", "عمده" }, titles());

                // F7 asks the text, looked for in the current column (the title)
                grid.CurrentCell = grid.Rows[0].Cells["title"];
                using (WhenShown(f => f.Modal && !(f is Browse_PriceList), f =>
                {
                    f.Controls.OfType<TextBox>().Single().Text = "ع";
                    AllButtons(f).First(b => b.DialogResult == DialogResult.OK).PerformClick();
                }))
                    Call(screen, "DoSearch");
                Assert.Equal(new object[] { "عادی", "عمده" }, titles());
                // sorted by the title, then again the other way
                for (int i = 0; i < 2; i++)
                {
                    grid.CurrentCell = grid.Rows[0].Cells["title"];
                    Call(screen, "DoSort");
                }
                Assert.Equal(new object[] { "عمده", "عادی" }, titles());
                Call(screen, "DoPrint", true);
                var report = Application.OpenForms.Cast<Form>().Last(f => f.Controls.OfType<Stubs.Reports.PlainReportView>().Any());
                Assert.Equal(2, report.Controls.OfType<Stubs.Reports.PlainReportView>().Single().Report.Tables.Single(t => t.TableName == "Dt").Rows.Count);
                report.Dispose();

                Assert.True(Answers(() => Call(screen, "Evaluate")));
                Assert.Equal(2, grid.Rows.Count);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void DistributionLossFilterRefusesAnUnknownWarehouse()
        {
            Program.Start("admin", "admin").Dispose();
            using (var filter = new frmGet_OftTozie(Utilities.EnSetrr.Browse, Program.User))
            {
                filter.Show();
                Field<TextBox>(filter, "txtAzTarikh").Text = Program.User.StartDate;
                Field<TextBox>(filter, "txtCodeAnbar").Text = "987654";
                bool refused = false;
                using (WhenShown(m => m.GetType().Name.Contains("Message"), m => { refused = true; m.Close(); }))
                    Field<Button>(filter, "btnOK").PerformClick();
                Assert.True(refused);
                Assert.Equal(DialogResult.None, filter.DialogResult);
                Assert.Null(filter.AzTarikh);
            }
        }
        [Fact]
        public void DailyPricePageListsEachGoodsPricesAddsARowOnlyForAKnownGoodsAndShowsAnEditedPrice()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.clsPriceRoozanehOlgo.DeleteAllOnSubmit(db.clsPriceRoozanehOlgo);
                db.Kalas.DeleteAllOnSubmit(db.Kalas);
                db.Kalas.InsertOnSubmit(new Kala { idKala = 31, NameKala = "گوجه" });
                db.Kalas.InsertOnSubmit(new Kala { idKala = 32, NameKala = "پیاز" });
                db.clsPriceRoozanehOlgo.InsertOnSubmit(new clsPriceRoozanehOlgo { code = 1, codeKala = 31, priceKharid = 100, priceforosh = 120 });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                var screen = OpenFromMenu<Browse_PriceRoozanehOlgo>(main, "صفحه قیمت روزانه الگو");
                var grid = Grid(screen, "dgv");
                var row = Assert.Single(grid.Rows.Cast<DataGridViewRow>());
                Assert.Equal("گوجه", row.Cells["nameKala"].Value);
                Assert.Equal(120m, row.Cells["priceforosh"].Value);
                Assert.Equal(new[] { "nameKala", "priceKharid", "priceforosh" }, grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Name).ToArray());

                bool refused = false;
                using (WhenShown(f => f is Current_PriceRoozanehOlgo, f =>
                {
                    Field<TextBox>(f, "txtCodeKala").Text = "99";
                    Field<TextBox>(f, "txtPriceKharid").Text = "50";
                    Field<TextBox>(f, "txtPriceForosh").Text = "65";
                    using (WhenShown(m => m.GetType().Name.Contains("Message"), m => { refused = true; m.Close(); }))
                        Field<Button>(f, "btnOK").PerformClick();
                    Field<TextBox>(f, "txtCodeKala").Text = "32";
                    Field<Button>(f, "btnOK").PerformClick();
                }))
                    Call(screen, "DoAdd");
                Assert.True(refused);
                Assert.Equal(new object[] { "گوجه", "پیاز" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["nameKala"].Value).ToArray());
                Assert.Equal(2, grid.CurrentRow.Index + 1);
                Assert.Equal(65m, grid.CurrentRow.Cells["priceforosh"].Value);
                using (WhenShown(f => f is Current_PriceRoozanehOlgo, f => { Field<TextBox>(f, "txtPriceForosh").Text = "70"; Field<Button>(f, "btnOK").PerformClick(); }))
                    Call(screen, "DoEdit");
                Assert.Equal(70m, grid.CurrentRow.Cells["priceforosh"].Value);
                Assert.Equal("صفحه قیمت روزانه الگو (تعداد: 2)", screen.Text);

                // Deleting asks first: cancelled the row stays; confirmed it goes, and the log keeps its code.
                Assert.True(Answers(() => Call(screen, "DoDelete")));
                Assert.Equal(2, grid.Rows.Count);
                Assert.True(Answers(() => Call(screen, "DoDelete"), DialogResult.OK));
                Assert.Equal(new object[] { "گوجه" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["nameKala"].Value).ToArray());
                using (var db = new LinqDataBaseDataContext())
                {
                    Assert.Equal(new[] { 1 }, db.clsPriceRoozanehOlgo.Select(p => p.code).ToArray());
                    Assert.Contains(2, db.GetTable<CMessageLog>().Select(l => l.Code).ToList());
                }
            }
            finally
            {
                main.Dispose();
            }
        }
}
}
