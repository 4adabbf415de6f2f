using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    [Collection("Database")]
    public class mgmtTests
    {
        static T OpenFromMenu<T>(frmMainDefualt main, string caption) where T : Form
        {
            main.Show();
            main.mnuModiriyati.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == caption).PerformClick();
            Application.DoEvents();
            return main.MdiChildren.OfType<T>().Last();
        }

        /// <summary>Answers every message box shown with OK and keeps its text, until disposed.</summary>
        static Timer AnswerMessages(List<string> texts)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    var field = box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    texts.Add(field == null ? box.Text : Convert.ToString(field.GetValue(box)));
                    // a question is answered Yes, a message OK
                    var yes = All(box).OfType<Button>().FirstOrDefault(b => b.DialogResult == DialogResult.Yes || b.Text.Replace("&", "") == "Yes");
                    if (yes != null)
                        yes.PerformClick();
                    else
                        box.DialogResult = DialogResult.OK;
                    if (box.Visible)
                        box.Close();
                }
            };
            timer.Start();
            return timer;
        }

        static IEnumerable<Control> All(Control c) { foreach (Control d in c.Controls) { yield return d; foreach (var e in All(d)) yield return e; } }

        static void Type(Form form, string name, string text)
        {
            form.Controls.Find(name, true).Single().Text = text;
        }

        static void Click(Form form, string name)
        {
            ((Button)form.Controls.Find(name, true).Single()).PerformClick();
        }

        [Fact]
        public void ShareholderIsAddedWithItsTwoAccountsAndATakenNumberIsRefused()
        {
            ClearShareholders();
            using (var main = Program.Start("admin", "admin"))
            {
                var screen = OpenFromMenu<frmAddEditDeleteStockHolder>(main, "سهامداران");
                var messages = new List<string>();
                using (AnswerMessages(messages))
                {
                    Type(screen, "txtOldID", "7");
                    Type(screen, "txtName", "رضا احمدی");
                    Type(screen, "TxtFatherName", "علی");
                    Type(screen, "TxtCodeHesabStock", "1001");
                    Type(screen, "TxtCodeHesabBuy", "1002");
                    Type(screen, "TxtAuthenticity", "12.346");
                    Click(screen, "btnAddUpDate");
                    using (var db = new LinqDataBaseDataContext())
                    {
                        var row = db.ExecuteQuery<viewstockholderPATTERN>("SELECT ID AS Fld_ID, Fld_oldID, Fld_NameMember, Fld_FatherName, Fld_Authenticity, AccountAndSharesCode FROM dbo.stockholder").Single();
                        Assert.Equal(7, row.Fld_ID);
                        Assert.Equal("رضا احمدی", row.Fld_NameMember);
                        Assert.Equal(12.35, row.Fld_Authenticity);
                        Assert.Null(row.AccountAndSharesCode);
                        var accounts = db.ExecuteQuery<accountheaderforstockholder>("SELECT Fld_CodeHesab, Fld_EType, ItemID FROM dbo.accountheaderforstockholder ORDER BY Fld_CodeHesab").ToList();
                        Assert.Equal(new[] { 1001m, 1002m }, accounts.Select(a => a.Fld_CodeHesab));
                        Assert.All(accounts, a => { Assert.Equal(1, a.ItemID); Assert.Equal(20, a.Fld_EType); });
                    }
                    Assert.Single(messages);

                    // The same number again (typed anew, as the saved values were cleared): refused with its message, nothing more is kept.
                    Type(screen, "txtOldID", "");
                    Type(screen, "txtOldID", "7");
                    Type(screen, "TxtCodeHesabStock", "1003");
                    Type(screen, "TxtCodeHesabBuy", "1004");
                    Click(screen, "btnAddUpDate");
                    Assert.Contains("ER165", messages.Last());
                    using (var db = new LinqDataBaseDataContext())
                        Assert.Equal(2, db.ExecuteQuery<int>("SELECT COUNT(*) FROM dbo.accountheaderforstockholder").First());
                }
            }
        }

        static void Raise(Control control, string onEvent)
        {
            typeof(Control).GetMethod(onEvent, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        [Fact]
        public void ScaleDrawerIsKeptEditedAndDeletedAndATakenDrawerNumberIsRefused()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM dbo.balancedrawer");
                db.ExecuteCommand("DELETE FROM dbo.balancetypeprice");
                db.ExecuteCommand("INSERT INTO dbo.balancetypeprice (ID, Name, Price) VALUES ({0}, {1}, {2})", 4, "قیمت عادی", 1000m);
            }
            using (var main = Program.Start("admin", "admin"))
            {
                var screen = OpenFromMenu<Menu__Modiriyati.Balance.FrmAddEditDeleteBalance>(main, "کشوهای ترازو");
                var messages = new List<string>();
                using (AnswerMessages(messages))
                {
                    Click(screen, "btnRegister");
                    Type(screen, "TxtOldID", "5");
                    screen.ActiveControl = screen.Controls.Find("txtNameBalance", true).Single();
                    Assert.Equal("172.16.1.5", screen.Controls.Find("TxtIP", true).Single().Text);
                    Type(screen, "txtNameBalance", "ترازوی میوه");
                    Type(screen, "TxtNumberBooth", "3");
                    Click(screen, "BtnSaveBalanceKala");
                    using (var db = new LinqDataBaseDataContext())
                    {
                        var drawer = db.GetTable<DataBaseControlers.Class.F_Balance.balancedrawer>().Single();
                        Assert.Equal(new object[] { 5, "ترازوی میوه", 3, 4m }, new object[] { drawer.OldID, drawer.NameBalance, drawer.NumberBooth, drawer.TypePirce });
                        Assert.Equal(drawer.ID, main.MdiChildren.OfType<AnalysisForms.BalanceAnalysis.BalancePre.FrmBalanceUser>().Single().LoadBalanceUserTransActionID);
                    }
                    Assert.Contains(messages, m => m.Contains("اطلاعات با موفقیت ثبت شد"));

                    // A drawer number a drawer holds is refused with its message.
                    Click(screen, "btnRegister");
                    Type(screen, "TxtOldID", "5");
                    Raise(screen.Controls.Find("TxtOldID", true).Single(), "OnLeave");
                    Assert.Contains("این شماره کشو در سیستم وجود دارد", messages.Last());

                    // Edit shows the drawer of the list's row and writes the boxes over it.
                    Click(screen, "btnEdit");
                    Assert.Equal("ترازوی میوه", screen.Controls.Find("txtNameBalance", true).Single().Text);
                    Type(screen, "txtNameBalance", "ترازوی سبزی");
                    Click(screen, "BtnEditBalanceKala");
                    using (var db = new LinqDataBaseDataContext())
                        Assert.Equal(new object[] { 5, "ترازوی سبزی", "172.16.1.5", 3 }, db.GetTable<DataBaseControlers.Class.F_Balance.balancedrawer>().ToList()
                            .Select(d => new object[] { d.OldID, d.NameBalance, d.BalanceIP, d.NumberBooth }).Single());

                    // Deleting from the list removes the drawer.
                    Click(screen, "btnDelete");
                    using (var db = new LinqDataBaseDataContext())
                        Assert.Empty(db.GetTable<DataBaseControlers.Class.F_Balance.balancedrawer>().ToList());
                    Assert.Contains("اطلاعات با موفقیت حذف شد", messages.Last());
                }
            }
        }

        static void ClearShareholders()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM dbo.stockholder");
                db.ExecuteCommand("DELETE FROM dbo.accountheaderforstockholder");
            }
        }

        [Fact]
        public void ShareholderWhoseShareAccountIsTakenOrMissingIsRefused()
        {
            ClearShareholders();
            using (var db = new LinqDataBaseDataContext())
                db.ExecuteCommand("INSERT INTO dbo.accountheaderforstockholder (Fld_CodeHesab, Fld_OnvanHesab, ItemID) VALUES ({0}, {1}, 1)", 2001m, "سهام قبلی");
            using (var main = Program.Start("admin", "admin"))
            {
                var screen = OpenFromMenu<frmAddEditDeleteStockHolder>(main, "سهامداران");
                var messages = new List<string>();
                using (AnswerMessages(messages))
                {
                    Type(screen, "txtOldID", "8");
                    Type(screen, "TxtCodeHesabStock", "2001");
                    Type(screen, "TxtCodeHesabBuy", "2002");
                    Click(screen, "btnAddUpDate");
                    Assert.Contains("2001", messages.Last());
                    Assert.Contains("ER165", messages.Last());

                    Type(screen, "TxtCodeHesabStock", "");
                    Click(screen, "btnAddUpDate");
                    Assert.Contains("ER141", messages.Last());
                }
                using (var db = new LinqDataBaseDataContext())
                {
                    Assert.Equal(0, db.ExecuteQuery<int>("SELECT COUNT(*) FROM dbo.stockholder").First());
                    Assert.Equal(1, db.ExecuteQuery<int>("SELECT COUNT(*) FROM dbo.accountheaderforstockholder").First());
                }
            }
        }
    }
}
