using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>Voucher annexes, account conversion, cheque print templates and agents: opened from the main window's menu on a fresh database.</summary>
    [Collection("Database")]
    public class eaccTests
    {
        public eaccTests(DatabaseFixture database)
        {
            Program.User = new LinqDataBaseDataContext().Login("admin", "admin");
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        static T OpenFromMenu<T>(frmMainDefualt main, ToolStripMenuItem menu, string caption) where T : Form
        {
            main.Show();
            menu.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Last();
        }

        [Fact]
        public void AnnexScreenListsTheVouchersAndTheAnnexFilesOfTheChosenOne()
        {
            string date = new PersianDate(PersianDate.Today.Year, 5, 1).ToString();
            using (var db = new LinqDataBaseDataContext())
            {
                foreach (var number in new[] { 66001m, 66002m })
                {
                    db.ExecuteCommand("INSERT INTO [dbo].[roozheader] ([DorehId], [san_no], [Date], [Sharh], [UserId]) VALUES (1, {0}, {1}, '', 1)", number, date);
                    long code = db.ExecuteQuery<long>("SELECT [CodeRooz] FROM [dbo].[roozheader] WHERE [san_no] = {0}", number).First();
                    db.ExecuteCommand("INSERT INTO [dbo].[rooz] ([CodeRooz], [radif], [code], [onvan], [bedeh], [bestan]) VALUES ({0}, 1, 66101, {1}, 500, 0)", code, "صندوق");
                }
                db.ExecuteCommand("INSERT INTO [dbo].[roozannex] ([san_no], [Radif], [AnnexName], [Annex]) VALUES (66002, 1, {0}, {1})", "رسید.txt", new byte[] { 1, 2, 3 });
            }
            var main = new frmMainDefualt();
            try
            {
                var screen = OpenFromMenu<MiriTro.Menu3__Hesabdari.Annex.frmAddEditDeleteAnnex>(main, main.mnuHesabdari, "پیوست های اسناد");
                var vouchers = Field<Fennotro8BindingList<ViewListAsnad>>(screen, "AListViewListAsnad");
                Assert.Equal(new[] { 66001m, 66002m }, vouchers.Where(v => v.code_hesab == 66101).Select(v => v.san_no));
                var grid = Field<NewFennotro8DataGridView>(screen, "NADGViewListAsnad");
                grid.CurrentCell = grid.Rows[vouchers.IndexOf(vouchers.Single(v => v.san_no == 66002))].Cells[0];
                Assert.Equal(new[] { "رسید.txt" }, Field<Fennotro8BindingList<roozannex>>(screen, "AListRoozAnnex").Select(a => a.AnnexName));
                grid.CurrentCell = grid.Rows[vouchers.IndexOf(vouchers.Single(v => v.san_no == 66001))].Cells[0];
                Assert.Empty(Field<Fennotro8BindingList<roozannex>>(screen, "AListRoozAnnex"));
                grid.CurrentCell = grid.Rows[grid.Rows.Count - 1].Cells[0];
                Field<UserControls.MyCheckBox>(screen, "ChBoxOnlyAnnex").Checked = true;
                Assert.Equal(new[] { 66002m }, Field<Fennotro8BindingList<ViewListAsnad>>(screen, "AListViewListAsnad").Where(v => v.code_hesab == 66101).Select(v => v.san_no));
            }
            finally
            {
                foreach (var child in main.MdiChildren)
                    child.Dispose();
                main.Dispose();
            }
        }

        [Fact]
        public void ChequeTemplatesScreenListsTheSavedTemplates()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<TblTemplate>().InsertOnSubmit(new TblTemplate { BankName = "بانک آزمون 66 ب", Width = 660, Height = 290, Count = 3 });
                db.GetTable<TblTemplate>().InsertOnSubmit(new TblTemplate { BankName = "بانک آزمون 66 الف", Width = 650, Height = 280, Multi = true });
                db.SubmitChanges();
            }
            var main = new frmMainDefualt();
            try
            {
                var screen = OpenFromMenu<Browse_Vosol_Check>(main, main.mnuKhazanehDari, "الگوهای چاپ چک");
                var grid = Field<Amin8DataGridView>(screen, "tblChkTemplateDataGridView");
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => ((string)r.Cells["BankName"].Value).StartsWith("بانک آزمون 66")).ToList();
                Assert.Equal(new[] { "بانک آزمون 66 الف", "بانک آزمون 66 ب" }, rows.Select(r => (string)r.Cells["BankName"].Value));
                Assert.Equal(new[] { 650, 660 }, rows.Select(r => (int)r.Cells["Width"].Value));
                Assert.Equal(new[] { true, false }, rows.Select(r => (bool)r.Cells["Multi"].Value));
            }
            finally
            {
                foreach (var child in main.MdiChildren)
                    child.Dispose();
                main.Dispose();
            }
        }

        [Fact]
        public void AgentsScreenListsTheAgentsAndHandsOnTheTickedOnes()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("INSERT INTO [dbo].[avamel] ([Code], [Name], [Bed_Code], [Bes_Code]) VALUES (6601, {0}, 66201, 66301)", "باربری");
                db.ExecuteCommand("INSERT INTO [dbo].[avamel] ([Code], [Name], [Bed_Code], [Bes_Code]) VALUES (6602, {0}, 66202, 66302)", "بیمه");
            }
            var main = new frmMainDefualt();
            Browse_Avamel screen = null;
            try
            {
                main.Show();
                main.mnuHesabdari.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "عوامل").PerformClick();
                Application.DoEvents();
                screen = Application.OpenForms.OfType<Browse_Avamel>().Single();
                var grid = Field<Amin8DataGridView>(screen, "grdAvamel");
                var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => System.Convert.ToInt32(r.Cells["Code"].Value) / 100 == 66).ToList();
                Assert.Equal(new[] { "باربری", "بیمه" }, rows.Select(r => (string)r.Cells["Name"].Value));
                Assert.Equal(new[] { 66302m }, rows.Skip(1).Select(r => System.Convert.ToDecimal(r.Cells["Bes_Code"].Value)));
                grid.CurrentCell = rows[1].Cells["Name"];
                typeof(Browse_Avamel).GetMethod("grdAvamel_CellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(screen, new object[] { grid, new DataGridViewCellEventArgs(2, rows[1].Index) });
                screen.Close();
                Assert.Equal(new[] { "بیمه" }, screen.dtSelected.Rows.Cast<System.Data.DataRow>().Select(r => (string)r["Name"]));
            }
            finally
            {
                if (screen != null)
                    screen.Dispose();
                main.Dispose();
            }
        }

        [Fact]
        public void ConvertAccountShowsTheTypedAccountAndTheAccountsItStandsUnder()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title]) VALUES (69, {0})", "دارایی آزمون");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (6966, {0}, 69)", "بانک ها");
                db.ExecuteCommand("INSERT INTO [dbo].[hesab] ([code], [title], [Code_Hesab_kol]) VALUES (6966001, {0}, 6966)", "بانک ملت");
            }
            var main = new frmMainDefualt();
            try
            {
                var screen = OpenFromMenu<Menu__Hesabdari.Hesab.frmConvertHesab>(main, main.mnuHesabdari, "تبدیل حساب");
                var leave = typeof(Menu__Hesabdari.Hesab.frmConvertHesab).GetMethod("txtCodeHesab_Leave", BindingFlags.Instance | BindingFlags.NonPublic);
                Field<Amin8TextBox>(screen, "txtCodeHesab").Text = "6966001";
                leave.Invoke(screen, new object[] { null, System.EventArgs.Empty });
                Assert.Equal("بانک ملت", screen.OnvanHesab);
                Assert.Equal(new[] { "بانک ها", "دارایی آزمون" }, new[] { screen.OnvanMoin, screen.OnvanKol });
                Assert.Equal(69m, screen.CodeKol);
                Field<Amin8TextBox>(screen, "txtCodeHesab").Text = "6966999";
                leave.Invoke(screen, new object[] { null, System.EventArgs.Empty });
                Assert.Equal("", screen.OnvanHesab);
            }
            finally
            {
                foreach (var child in main.MdiChildren)
                    child.Dispose();
                main.Dispose();
            }
        }
    }
}
