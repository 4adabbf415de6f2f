using System;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Orders and stock enquiry (J40), and marketers' screens whose bodies were filled: each opened through the main window's menu.</summary>
    [Collection("Database")]
    public class h8Tests
    {
        readonly DatabaseFixture database;

        public h8Tests(DatabaseFixture database)
        {
            this.database = database;
        }

        static void Enter(Form form, string box, string text)
        {
            form.Controls.Find(box, true).Single().Text = text;
            form.GetType().GetMethod(box + "_Leave", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(form, new object[] { form, EventArgs.Empty });
        }

        static void Click(Form screen, string button)
        {
            var bar = (Amin8BubbleBar)screen.Controls.Find("amin8BubbleBar1", true).Single();
            bar.Tabs[0].Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().Single(b => b.Name == button).PerformClick();
        }

        [Fact]
        public void StockEnquiryTitlesTheGoodsColumnsTakesOnlyTheOrderedQuantityAndSortsOnTheCurrentColumn()
        {
            int anbar;
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("INSERT INTO dbo.anbar (code_cala, name) VALUES ({0}, {1})", 0, "انبار ح۸");
                anbar = db.Anbars.Single(a => a.NameAnbar == "انبار ح۸").idAnbar;
                db.ExecuteCommand("INSERT INTO dbo.Kala (idKala, NameKala) VALUES (48801, N'عدس')");
                db.ExecuteCommand("INSERT INTO dbo.Kala (idKala, NameKala) VALUES (48802, N'نخود')");
                db.ExecuteCommand("INSERT INTO dbo.Mojoudi (Anbar_Code, Code_Kala, Tarikh, Input, Output) VALUES ({0}, 48801, '1405/02/01', 40, 5)", anbar);
                db.ExecuteCommand("INSERT INTO dbo.Mojoudi (Anbar_Code, Code_Kala, Tarikh, Input, Output) VALUES ({0}, 48802, '1405/02/01', 30, 0)", anbar);
                db.hesabs.InsertOnSubmit(new hesab { code = 48810, title = "خرید حبوبات" });
                db.SubmitChanges();
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuBuySale.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "ورود و اصلاح سفارش").PerformClick();
                Application.DoEvents();
                var order = main.MdiChildren.OfType<frmSefaresh_>().Last();
                Enter(order, "txtCodeAnbar", anbar.ToString());
                Enter(order, "txtCodeHesab", "48810");
                ((Button)order.Controls.Find("btnShow", true).Single()).PerformClick();
                Application.DoEvents();
                var goods = main.MdiChildren.OfType<BrowseVorodVaEslahSefaresh>().Single();
                var grid = (DataGridView)goods.Controls.Find("dataGridView1", true).Single();
                Assert.Equal("موجودی", grid.Columns["Mojodi"].HeaderText);
                Assert.Equal(new[] { "QtySefaresh" }, grid.Columns.Cast<DataGridViewColumn>().Where(c => !c.ReadOnly).Select(c => c.Name).ToArray());
                Func<decimal[]> stock = () => grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToDecimal(r.Cells["Mojodi"].Value)).ToArray();
                grid.CurrentCell = grid.Rows[0].Cells["Mojodi"];
                Click(goods, "btnSort");
                Assert.Equal(new[] { 30m, 35m }, stock());
                Click(goods, "btnSort");
                Assert.Equal(new[] { 35m, 30m }, stock());
            }
            finally
            {
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("DELETE FROM dbo.anbar WHERE ID = {0}", anbar);
            }
        }
    }
}
