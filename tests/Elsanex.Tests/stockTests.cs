using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    [Collection("Database")]
    public class stockTests
    {
        static IEnumerable<Control> All(Control c) { foreach (Control d in c.Controls) { yield return d; foreach (var e in All(d)) yield return e; } }

        /// <summary>Two shareholders kept (5, then 3), the second one inactive where asked.</summary>
        static void KeepShareholders(bool secondInactive)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM dbo.stockholder");
                db.ExecuteCommand("DELETE FROM dbo.accountheaderforstockholder");
            }
            var keeper = new clsDBStockHolder();
            keeper.AddRecord(new viewstockholderPATTERN { Fld_ID = 5, Fld_oldID = 5, Fld_NameMember = "حسن رضایی", Fld_PhoneMobile = "0912" });
            keeper.AddRecord(new viewstockholderPATTERN { Fld_ID = 3, Fld_oldID = 3, Fld_NameMember = "مریم کریمی" });
            if (secondInactive)
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("UPDATE dbo.stockholder SET ItsActive = 0 WHERE ID = 3");
        }

        static Browse_StockHolder OpenList(frmMainDefualt main)
        {
            main.Show();
            main.mnuModiriyati.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "فهرست سهامداران").PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<Browse_StockHolder>().Single();
        }

        /// <summary>Clicks the list's Info button on that row; the edit dialog, once shown, is handed to edit, and every
        /// message box shown meanwhile is answered OK (its text kept in messages).</summary>
        static void ShowDetails(Browse_StockHolder screen, DataGridView grid, int row, Action<frmAddEditDeleteStockHolder> edit, List<string> messages)
        {
            grid.CurrentCell = grid.Rows[row].Cells["Fld_NameMember"];
            var modal = new Func<IEnumerable<Form>>(() => Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList());
            using (var dialogs = new Timer { Interval = 50 })
            using (var boxes = new Timer { Interval = 50 })
            {
                dialogs.Tick += (s, e) =>
                {
                    var dialog = modal().OfType<frmAddEditDeleteStockHolder>().FirstOrDefault();
                    if (dialog == null)
                        return;
                    dialogs.Stop();
                    edit(dialog);
                    dialog.Close();
                };
                boxes.Tick += (s, e) =>
                {
                    foreach (var box in modal().Where(f => !(f is frmAddEditDeleteStockHolder)))
                        Answer(box, messages);
                };
                dialogs.Start();
                boxes.Start();
                var bar = All(screen).OfType<Amin8BubbleBar>().Single();
                bar.PerformClickItem(bar.Buttons.Cast<DevComponents.DotNetBar.BubbleButton>().Single(b => b.Name == "buttonXInfo"));
            }
        }

        static void Answer(Form box, List<string> messages)
        {
            var text = box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            messages.Add(text == null ? box.Text : Convert.ToString(text.GetValue(box)));
            box.DialogResult = DialogResult.OK;
            box.Close();
        }

        [Fact]
        public void ShareholdersListShowsTheKeptShareholdersAndItsDetailsEditOne()
        {
            KeepShareholders(false);
            using (var main = Program.Start("admin", "admin"))
            {
                var screen = OpenList(main);
                var grid = All(screen).OfType<DataGridView>().Single();
                Assert.Equal("سهامداران", screen.Text);
                Assert.Equal(new[] { "مریم کریمی", "حسن رضایی" }, grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells["Fld_NameMember"].Value)));
                Assert.Equal(new object[] { 1, 2 }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["RowNumber"].Value));
                Assert.Equal("0912", grid.Rows[1].Cells["Fld_PhoneMobile"].Value);

                // Info on the second row: the edit dialog shows him; a new name with fresh account codes is kept.
                string shownName = null;
                var messages = new List<string>();
                ShowDetails(screen, grid, 1, dialog =>
                {
                    shownName = dialog.Controls.Find("txtName", true).Single().Text;
                    dialog.Controls.Find("txtName", true).Single().Text = "حسن رضایی نژاد";
                    dialog.Controls.Find("TxtCodeHesabStock", true).Single().Text = "3001";
                    dialog.Controls.Find("TxtCodeHesabBuy", true).Single().Text = "3002";
                    ((Button)dialog.Controls.Find("btnAddUpDate", true).Single()).PerformClick();
                }, messages);
                Assert.Equal("حسن رضایی", shownName);
                Assert.Single(messages);
                Assert.Equal("حسن رضایی نژاد", grid.Rows[1].Cells["Fld_NameMember"].Value);
                using (var db = new LinqDataBaseDataContext())
                    Assert.Equal("حسن رضایی نژاد", db.GetTable<stockholder>().Single(s => s.ID == 5).Fld_NameMember);
            }
        }

        [Fact]
        public void AnInactiveShareholderIsNotOpenedForEditing()
        {
            KeepShareholders(true);
            using (var main = Program.Start("admin", "admin"))
            {
                var screen = OpenList(main);
                var grid = All(screen).OfType<DataGridView>().Single();
                var opened = new List<string>();
                ShowDetails(screen, grid, 0, dialog => opened.Add("dialog"), opened);
                Assert.Single(opened);
                Assert.Contains("غیر فعال", opened[0]);
            }
        }
    }
}
