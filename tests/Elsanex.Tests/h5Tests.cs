using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>The goods stock lists and the non-moving goods, from their parameter dialogs to their lists.</summary>
    [Collection("Database")]
    public class h5Tests
    {
        public h5Tests(DatabaseFixture database)
        {
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        static void Call(object owner, string method)
        {
            owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { null, System.EventArgs.Empty });
        }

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

        [Fact]
        public void StockListDialogOpensTheStockOfItsGoodsInEachWarehouse()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.Kalas.InsertAllOnSubmit(new[] { new Kala { idKala = 5561, NameKala = "لولا" }, new Kala { idKala = 5562, NameKala = "دستگیره" } });
                db.Mojoudis.InsertAllOnSubmit(new[]
                {
                    new Mojoudi { Anbar_Code = 556, Code_Kala = 5561, Tarikh = "1400/01/05", Input = 40 },
                    new Mojoudi { Anbar_Code = 556, Code_Kala = 5561, Tarikh = "1400/02/05", Output = 12 },
                    new Mojoudi { Anbar_Code = 557, Code_Kala = 5561, Tarikh = "1400/02/06", Input = 9 },
                    new Mojoudi { Anbar_Code = 557, Code_Kala = 5562, Tarikh = "1400/02/06", Input = 5 }
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "لیست موجودی کالا").PerformClick();
                Application.DoEvents();
                var dialog = main.MdiChildren.OfType<frmListMojoudiCala>().Single();
                Field<TextBox>(dialog, "Txt_code_cala2").Text = "5561";
                Call(dialog, "Txt_code_cala2_Leave");
                Assert.Equal("لولا", Field<Label>(dialog, "labNameKala2").Text);
                Field<TextBox>(dialog, "txtCodeAnbar").Text = "556";
                Field<TextBox>(dialog, "txtTaTarikh").Text = "1400/02/01";
                Field<Button>(dialog, "btnShow").PerformClick();
                Application.DoEvents();

                var list = main.MdiChildren.OfType<Browse_MojoudiKalaDarAnbarha>().Single();
                var rows = Field<DataGridView>(list, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem).OfType<viewMojodi>().ToList();
                // the goods' stock in the warehouse asked for, up to the date asked for
                var row = Assert.Single(rows);
                Assert.Equal(556, row.Anbar_Code);
                Assert.Equal(5561, row.Code_Kala);
                Assert.Equal(40m, row.Tedad);
                Assert.Contains("لولا", list.Text);
                Assert.Empty(main.MdiChildren.OfType<frmListMojoudiCala>());
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void GroupStockDialogListsTheStockOfTheGoodsOfItsCodesUpToItsDate()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.Kalas.InsertAllOnSubmit(new[] { new Kala { idKala = 5571, NameKala = "سیم" }, new Kala { idKala = 5572, NameKala = "کابل" }, new Kala { idKala = 5573, NameKala = "فیوز" } });
                db.Mojoudis.InsertAllOnSubmit(new[]
                {
                    new Mojoudi { Anbar_Code = 558, Code_Kala = 5571, Tarikh = "1400/01/05", Input = 30 },
                    new Mojoudi { Anbar_Code = 559, Code_Kala = 5571, Tarikh = "1400/01/06", Input = 6, Output = 2 },
                    new Mojoudi { Anbar_Code = 558, Code_Kala = 5572, Tarikh = "1400/02/05", Input = 11 },
                    new Mojoudi { Anbar_Code = 558, Code_Kala = 5572, Tarikh = "1499/02/05", Output = 11 },
                    new Mojoudi { Anbar_Code = 558, Code_Kala = 5573, Tarikh = "1400/02/05", Input = 4 }
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                using (WhenShown(f => f is IxlaFen.Menu2__EtelatAnbar._7_Taghirat_Kala.frmCalaMogh, f =>
                {
                    Field<Amin8TextBox>(f, "txtAzCodeKala").Text = "5571";
                    Field<Amin8TextBox>(f, "txtTaCodeKala").Text = "5572";
                    Field<Button>(f, "btnOK").PerformClick();
                }))
                    main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "مشخصات موجودی کالا گروهی").PerformClick();
                Application.DoEvents();

                var list = main.MdiChildren.OfType<frmBrowseCalaMogh>().Single();
                var rows = Field<DataGridView>(list, "grdCalaMogh").Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).ToList();
                Assert.Equal(new[] { 5571, 5572 }, rows.Select(r => (int)r.Cells["CodeKala"].Value));
                Assert.Equal(new[] { "سیم", "کابل" }, rows.Select(r => (string)r.Cells["NameKala"].Value));
                Assert.Equal(new[] { 34m, 11m }, rows.Select(r => (decimal)r.Cells["Mojoodi"].Value));
                Assert.Equal("میزان", Field<DataGridView>(list, "grdCalaMogh").Columns["Mojoodi"].HeaderText);
            }
            finally
            {
                main.Dispose();
            }
        }

        [Fact]
        public void NonMovingGoodsDialogListsTheGoodsNotSoldBetweenItsDates()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.Kalas.InsertAllOnSubmit(new[] { new Kala { idKala = 5581, NameKala = "پیچ" }, new Kala { idKala = 5582, NameKala = "واشر" }, new Kala { idKala = 5583, NameKala = "مهره" } });
                db.Mojoudis.InsertAllOnSubmit(new[]
                {
                    new Mojoudi { Anbar_Code = 558, Code_Kala = 5581, Tarikh = "1401/03/05", Input = 30 },
                    new Mojoudi { Anbar_Code = 558, Code_Kala = 5581, Tarikh = "1401/04/05", Output = 3 },
                    new Mojoudi { Anbar_Code = 558, Code_Kala = 5582, Tarikh = "1401/04/05", Input = 8 },
                    new Mojoudi { Anbar_Code = 558, Code_Kala = 5583, Tarikh = "1400/12/01", Output = 2 }
                });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuWarehouse.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "کالاهای بدون گردش و فروش صفر").PerformClick();
                Application.DoEvents();
                var dialog = main.MdiChildren.OfType<frmKalaNotGardeshAndForoushZero>().Single();
                Field<TextBox>(dialog, "txtAzTarikh").Text = "1401/01/01";
                Field<TextBox>(dialog, "txtTaTarikh").Text = "1401/12/29";
                Field<Button>(dialog, "btnShow").PerformClick();
                Application.DoEvents();

                var list = main.MdiChildren.OfType<BrowseKala2NotGardesh>().Single();
                var rows = Field<DataGridView>(list, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => (clsViewKala2NotGardesh)r.DataBoundItem)
                    .Where(r => r.CodeCala / 10 == 558).ToList();
                Assert.Equal(new[] { 5582, 5583 }, rows.Select(r => r.CodeCala));
                Assert.Equal(new[] { "واشر", "مهره" }, rows.Select(r => r.NameCala));
                Assert.Empty(main.MdiChildren.OfType<frmKalaNotGardeshAndForoushZero>());
            }
            finally
            {
                main.Dispose();
            }
        }
    }
}
