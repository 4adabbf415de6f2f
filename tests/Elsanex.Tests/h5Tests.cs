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
                Field<Button>(dialog, "btnShow").PerformClick();
                Application.DoEvents();

                var list = main.MdiChildren.OfType<Browse_MojoudiKalaDarAnbarha>().Single();
                var rows = Field<DataGridView>(list, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => r.DataBoundItem).OfType<viewMojodi>().ToList();
                Assert.Equal(new[] { 556, 557 }, rows.Select(r => r.Anbar_Code));
                Assert.All(rows, r => Assert.Equal(5561, r.Code_Kala));
                Assert.Equal(new[] { 28m, 9m }, rows.Select(r => r.Tedad));
                Assert.Contains("لولا", list.Text);
                Assert.Empty(main.MdiChildren.OfType<frmListMojoudiCala>());
            }
            finally
            {
                main.Dispose();
            }
        }
    }
}
