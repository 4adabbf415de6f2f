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
    }
}
