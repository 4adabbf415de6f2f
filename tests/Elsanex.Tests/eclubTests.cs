using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    [Collection("Database")]
    public class eclubTests
    {
        static string Label(Form screen, string name)
        {
            return screen.Controls.Find(name, true).First().Text;
        }

        [Fact]
        public void PurchaseAnalysisShowsTheMembersPurchasesWithTheirTotals()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                Form screen = null;
                try
                {
                    using (var db = new LinqDataBaseDataContext())
                    {
                        db.GetTable<clsViewAnalysisBuyClienteleClub>().InsertAllOnSubmit(new[]
                        {
                            new clsViewAnalysisBuyClienteleClub { CodeCustomer = 7341, NameCustomer = "کاوه", Code_cala = 4731, NameKala = "چای", GroupID = 1, Tarikh = "1405/09/01", BuyCount = 2, Tedad = 3, Price = 45000 },
                            new clsViewAnalysisBuyClienteleClub { CodeCustomer = 7342, NameCustomer = "شیرین", Code_cala = 4732, NameKala = "قند", GroupID = 1, Tarikh = "1405/09/02", BuyCount = 1, Tedad = 5, Price = 25000 },
                        });
                        db.SubmitChanges();
                    }
                    main.Show();
                    main.mnuClub.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "تحلیل خرید اعضای باشگاه").PerformClick();
                    screen = Application.OpenForms.OfType<MiriTro.Menu__ClienteleClub.ClienteleClubReport.Browse_ReportAnalysisBuyClienteleClub>().Last();
                    Application.DoEvents();
                    var grid = screen.Controls.Find("dataGridView1", true).OfType<DataGridView>().First();
                    var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (clsViewAnalysisBuyClienteleClub)r.DataBoundItem).ToList();
                    Assert.Equal(new[] { "کاوه", "شیرین" }, rows.Select(r => r.NameCustomer).ToArray());
                    Assert.Equal("2", Label(screen, "labCount"));
                    Assert.Equal("3", Label(screen, "labBuyCount"));
                    Assert.Equal("8", Label(screen, "labSumTedad").Split('.')[0]);
                    Assert.Equal("70000", Label(screen, "labSumPrice"));
                }
                finally
                {
                    if (screen != null)
                    {
                        screen.Close();
                        screen.Dispose();
                    }
                    using (var db = new LinqDataBaseDataContext())
                    {
                        var table = db.GetTable<clsViewAnalysisBuyClienteleClub>();
                        table.DeleteAllOnSubmit(table.Where(r => r.CodeCustomer == 7341 || r.CodeCustomer == 7342));
                        db.SubmitChanges();
                    }
                }
            }
        }

        [Fact]
        public void GuildsListTheGuildsByName()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                Form screen = null;
                try
                {
                    using (var db = new LinqDataBaseDataContext())
                    {
                        db.GetTable<guild>().InsertAllOnSubmit(new[] { new guild { Name = "صنف نانوایان 7343" }, new guild { Name = "صنف بزازان 7343" } });
                        db.SubmitChanges();
                    }
                    main.Show();
                    main.mnuModiriyati.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "اصناف").PerformClick();
                    screen = main.MdiChildren.OfType<Browse_Guild>().Last();
                    Application.DoEvents();
                    var grid = screen.Controls.Find("dataGridView1", true).OfType<DataGridView>().First();
                    var names = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => ((guild)r.DataBoundItem).Name).Where(n => n.EndsWith("7343")).ToArray();
                    Assert.Equal(new[] { "صنف بزازان 7343", "صنف نانوایان 7343" }, names);
                }
                finally
                {
                    if (screen != null)
                    {
                        screen.Close();
                        screen.Dispose();
                    }
                    using (var db = new LinqDataBaseDataContext())
                    {
                        var table = db.GetTable<guild>();
                        table.DeleteAllOnSubmit(table.Where(g => g.Name.EndsWith("7343")));
                        db.SubmitChanges();
                    }
                }
            }
        }

        [Fact]
        public void PointsDossierShowsTheMembersPointsRecordsOfTheYear()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                Form screen = null;
                try
                {
                    string day = Program.User.StartDate ?? "";
                    using (var db = new LinqDataBaseDataContext())
                    {
                        db.GetTable<clsViewClienteleClubDossierPrestige>().InsertAllOnSubmit(new[]
                        {
                            new clsViewClienteleClubDossierPrestige { CodeCustomer = 7344, NameCustomer = "نگار", Tarikh = day, Title = "خرید", Prestige = 30 },
                            new clsViewClienteleClubDossierPrestige { CodeCustomer = 7344, NameCustomer = "نگار", Tarikh = day, Title = "معرفی دوست", Prestige = 12.5 },
                        });
                        db.SubmitChanges();
                    }
                    main.Show();
                    main.mnuClub.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "پرونده امتیاز مشتریان").PerformClick();
                    screen = main.MdiChildren.OfType<MiriTro.Menu__ClienteleClub.Browse_ClienteleClubDossierPrestige>().Last();
                    Application.DoEvents();
                    var grid = screen.Controls.Find("dataGridView1", true).OfType<DataGridView>().First();
                    var rows = grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => (clsViewClienteleClubDossierPrestige)r.DataBoundItem).Where(r => r.CodeCustomer == 7344).ToList();
                    Assert.Equal(new[] { "خرید", "معرفی دوست" }, rows.Select(r => r.Title).ToArray());
                    Assert.Equal(42.5, rows.Sum(r => r.Prestige));
                }
                finally
                {
                    if (screen != null)
                    {
                        screen.Close();
                        screen.Dispose();
                    }
                    using (var db = new LinqDataBaseDataContext())
                    {
                        var table = db.GetTable<clsViewClienteleClubDossierPrestige>();
                        table.DeleteAllOnSubmit(table.Where(r => r.CodeCustomer == 7344));
                        db.SubmitChanges();
                    }
                }
            }
        }

        [Fact]
        public void ClubGroupMembersScreenPutsTheSelectedCustomerInTheGroupEntered()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                Form screen = null;
                long telId = 0;
                try
                {
                    using (var db = new LinqDataBaseDataContext())
                    {
                        db.clienteleclubgroups.InsertOnSubmit(new clienteleclubgroup { Code = 7345, GroupName = "طلایی 7345", TypeGroup = 1 });
                        var customer = new tel { Name = "مینا 7345" };
                        db.tels.InsertOnSubmit(customer);
                        db.SubmitChanges();
                        telId = customer.ID;
                        db.telmobiles.InsertOnSubmit(new telmobile { TelID = telId, Mobile = "09120007345", Onvan = "همراه" });
                        db.SubmitChanges();
                    }
                    main.Show();
                    main.mnuClub.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "اعضای گروه های باشگاه").PerformClick();
                    screen = main.MdiChildren.OfType<MiriTro.Menu__ClienteleClub.frmAddEditClubCustomerToClubGroup>().Last();
                    Application.DoEvents();
                    var code = screen.Controls.Find("txtGroupID", true).First();
                    code.Text = "7345";
                    screen.GetType().GetMethod("txtGroupID_Leave", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(screen, new object[] { code, System.EventArgs.Empty });
                    Assert.Equal("طلایی 7345", Label(screen, "LabGroupName"));
                    var grid = screen.Controls.Find("amin8DataGridView1", true).OfType<DataGridView>().First();
                    grid.ClearSelection();
                    grid.Rows.Cast<DataGridViewRow>().First(r => ((clsViewCustomerClub)r.DataBoundItem).TelID == telId).Selected = true;
                    screen.Controls.Find("BtnSave", true).OfType<Button>().First().PerformClick();
                    var member = grid.Rows.Cast<DataGridViewRow>().Select(r => (clsViewCustomerClub)r.DataBoundItem).First(c => c.TelID == telId);
                    Assert.Equal("طلایی 7345", member.GroupName);
                    Assert.Equal("09120007345", member.Mobile);
                    using (var db = new LinqDataBaseDataContext())
                        Assert.Equal(7345, db.tels.Single(t => t.ID == telId).ClienteleClubGroupID);
                }
                finally
                {
                    if (screen != null)
                    {
                        screen.Close();
                        screen.Dispose();
                    }
                    using (var db = new LinqDataBaseDataContext())
                    {
                        db.telmobiles.DeleteAllOnSubmit(db.telmobiles.Where(m => m.TelID == telId));
                        db.tels.DeleteAllOnSubmit(db.tels.Where(t => t.ID == telId));
                        db.clienteleclubgroups.DeleteAllOnSubmit(db.clienteleclubgroups.Where(g => g.Code == 7345));
                        db.SubmitChanges();
                    }
                }
            }
        }

        [Fact]
        public void PrestigeRewardRuleIsSavedForThePatternAndAWrongRangeRefused()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                var messages = new System.Collections.Generic.List<string>();
                using (var answer = new Timer { Interval = 50 })
                using (var work = new Timer { Interval = 50 })
                {
                    try
                    {
                        using (var db = new LinqDataBaseDataContext())
                        {
                            db.clienteleclubprestigepattern.InsertOnSubmit(new clienteleclubprestigepattern { code = 7346, name = "الگوی 7346" });
                            db.SubmitChanges();
                        }
                        answer.Tick += (s, e) =>
                        {
                            foreach (var m in Application.OpenForms.Cast<Form>().Where(m => m.Visible && m.GetType().Name.Contains("MessageBox")).ToList())
                            {
                                messages.Add(string.Join("|", m.Controls.Cast<Control>().Select(c => c.Text)));
                                m.Close();
                            }
                        };
                        work.Tick += (s, e) =>
                        {
                            var dialog = Application.OpenForms.OfType<MiriTro.Menu__ClienteleClub.FrmAddEditClienteleClubPrestigeProcedureOthere>().FirstOrDefault(f => f.Visible);
                            if (dialog == null)
                                return;
                            work.Stop();
                            try
                            {
                                dialog.txtOldCode.Text = "7346";
                                ((RadioButton)dialog.Controls.Find("RBtnPatternTypeGift", true).First()).Checked = true;
                                dialog.txtFrom.Text = "10";
                                dialog.txtTo.Text = "1";
                                dialog.Controls.Find("txtPorsant", true).First().Text = "5";
                                var register = dialog.Controls.Find("btnRegister", true).OfType<Button>().First();
                                register.PerformClick();
                                dialog.txtFrom.Text = "1";
                                dialog.txtTo.Text = "10";
                                dialog.Controls.Find("txtPorsant", true).First().Text = "5";
                                register.PerformClick();
                                Assert.Equal("الگوی 7346", dialog.Controls.Find("labOldNamePattern", true).First().Text);
                            }
                            finally
                            {
                                dialog.Close();
                            }
                        };
                        answer.Start();
                        work.Start();
                        main.Show();
                        main.mnuClub.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "قوانین پاداش الگوی امتیاز").PerformClick();
                        Assert.Single(messages);
                        using (var db = new LinqDataBaseDataContext())
                        {
                            var rule = db.GetTable<ClienteleClubPrestigePatternDetail>().Single(r => r.PatternID == 7346);
                            Assert.Equal((int)Utilities.EnPatternTypeClienteleClubPrestigePattern.Gift, rule.PatternType);
                            Assert.Equal(new[] { 1, 10 }, new[] { rule.FromDay, rule.ToDay });
                            Assert.Equal(5, rule.PercentPriceValue);
                        }
                    }
                    finally
                    {
                        using (var db = new LinqDataBaseDataContext())
                        {
                            var rules = db.GetTable<ClienteleClubPrestigePatternDetail>();
                            rules.DeleteAllOnSubmit(rules.Where(r => r.PatternID == 7346));
                            db.clienteleclubprestigepattern.DeleteAllOnSubmit(db.clienteleclubprestigepattern.Where(p => p.code == 7346));
                            db.SubmitChanges();
                        }
                    }
                }
            }
        }

        [Fact]
        public void ChartDesignsListTheSavedDesignsAndDeleteOneOnConsent()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                Form screen = null;
                using (var answer = new Timer { Interval = 50 })
                {
                    try
                    {
                        using (var db = new LinqDataBaseDataContext())
                        {
                            db.tblchktemplates.InsertAllOnSubmit(new[] { new tblchktemplate { Code = 7348, Title = "نمودار فروش" }, new tblchktemplate { Code = 7348, Title = "نمودار خرید" } });
                            db.SubmitChanges();
                        }
                        answer.Tick += (s, e) =>
                        {
                            foreach (var m in Application.OpenForms.Cast<Form>().Where(m => m.Visible && m.GetType().Name.Contains("MessageBox")).ToList())
                            {
                                m.DialogResult = DialogResult.Yes;
                                m.Close();
                            }
                        };
                        answer.Start();
                        main.Show();
                        main.mnuModiriyati.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "طراحی نمودار").PerformClick();
                        screen = main.MdiChildren.OfType<Browse_ChartDesign>().Last();
                        Application.DoEvents();
                        var grid = screen.Controls.Find("tblChkTemplateDataGridView", true).OfType<DataGridView>().First();
                        System.Func<string[]> titles = () => grid.Rows.Cast<DataGridViewRow>().Select(r => (System.Data.DataRowView)r.DataBoundItem)
                            .Where(r => System.Convert.ToInt32(r["Code"]) == 7348).Select(r => (string)r["Title"]).ToArray();
                        Assert.Equal(new[] { "نمودار فروش", "نمودار خرید" }, titles());
                        grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => (string)((System.Data.DataRowView)r.DataBoundItem)["Title"] == "نمودار خرید").Cells[0];
                        screen.GetType().GetMethod("DoDelete", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(screen, null);
                        Assert.Equal(new[] { "نمودار فروش" }, titles());
                    }
                    finally
                    {
                        if (screen != null)
                        {
                            screen.Close();
                            screen.Dispose();
                        }
                        using (var db = new LinqDataBaseDataContext())
                        {
                            db.tblchktemplates.DeleteAllOnSubmit(db.tblchktemplates.Where(t => t.Code == 7348));
                            db.SubmitChanges();
                        }
                    }
                }
            }
        }

        [Fact]
        public void ThemeColoursAreSavedToAFileAndLoadedBack()
        {
            using (var main = Program.Start("admin", "admin"))
            {
                Form screen = null;
                string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid().ToString("N") + ".thm");
                try
                {
                    main.Show();
                    main.mnuTools.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "ساخت پوسته").PerformClick();
                    screen = main.MdiChildren.OfType<FrmCreateTheme>().Last();
                    Application.DoEvents();
                    var line = screen.Controls.Find("txtGridLineColor", true).First();
                    var form = screen.Controls.Find("txtFormBackColor", true).First();
                    line.BackColor = System.Drawing.Color.FromArgb(255, 73, 48, 7);
                    var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
                    screen.GetType().GetMethod("CreateTheme", flags).Invoke(screen, new object[] { file });
                    line.BackColor = System.Drawing.Color.White;
                    form.BackColor = System.Drawing.Color.White;
                    screen.GetType().GetMethod("LoadTheme", flags).Invoke(screen, new object[] { file });
                    Assert.Equal(System.Drawing.Color.FromArgb(255, 73, 48, 7).ToArgb(), line.BackColor.ToArgb());
                    Assert.NotEqual(System.Drawing.Color.White.ToArgb(), form.BackColor.ToArgb());
                    Assert.Equal(109, System.IO.File.ReadAllLines(file).Length);
                }
                finally
                {
                    if (screen != null)
                    {
                        screen.Close();
                        screen.Dispose();
                    }
                    if (System.IO.File.Exists(file))
                        System.IO.File.Delete(file);
                }
            }
        }
    }
}
