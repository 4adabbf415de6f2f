using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>The archive records (J97): the records of a template over dates, numbers and a field's value.</summary>
    [Collection("Database")]
    public class s97Tests
    {
        public s97Tests(DatabaseFixture database)
        {
        }

        /// <summary>The first template (the one the menu opens), made when there is none, with three records:
        /// two of this year (numbers 9702 and 9701) and one of an old year (9703); 9701 holds the name علی.</summary>
        static int AddRecords(string date)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                if (!db.tblchktemplates.Any())
                    db.ExecuteCommand("INSERT INTO [dbo].[tblchktemplate] ([Code], [Title]) VALUES (97, {0})", "پرونده");
                int template = db.tblchktemplates.Min(t => t.TblChkTemplateId);
                db.bayganis.InsertAllOnSubmit(new[]
                {
                    new baygani { Template_ID = template, Baygani_Number = 9702, Baygani_Date = date, Baygani_Title = "قرارداد دوم" },
                    new baygani { Template_ID = template, Baygani_Number = 9701, Baygani_Date = date, Baygani_Title = "قرارداد اول" },
                    new baygani { Template_ID = template, Baygani_Number = 9703, Baygani_Date = "1300/01/01", Baygani_Title = "قرارداد قدیم" },
                });
                db.SubmitChanges();
                int first = db.bayganis.Single(b => b.Baygani_Number == 9701).Baygani_ID;
                db.ExecuteCommand("INSERT INTO [dbo].[bayganivalue] ([bayganiid], [fk_TxtBoxTypeValue], [tblval]) VALUES ({0}, 'txtName', {1})", first, "علی رضایی");
                return template;
            }
        }

        static void RemoveRecords()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[bayganivalue] WHERE [bayganiid] IN (SELECT [Baygani_ID] FROM [dbo].[baygani] WHERE [Baygani_Number] BETWEEN 9701 AND 9703)");
                db.ExecuteCommand("DELETE FROM [dbo].[baygani] WHERE [Baygani_Number] BETWEEN 9701 AND 9703");
            }
        }

        static int[] Numbers(BrowseBaygani screen)
        {
            var grid = (DataGridView)screen.Controls.Find("grdBayGani", true).Single();
            return grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToInt32(((DataRowView)r.DataBoundItem)["Baygani_Number"]))
                .Where(n => n >= 9701 && n <= 9703).ToArray();
        }

        [Fact]
        public void ArchiveRecordsMenuListsThisYearsRecordsOfTheTemplate()
        {
            var main = Program.Start("admin", "admin");
            AddRecords(Program.User.StartDate);
            try
            {
                main.Show();
                main.mnuClub.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "پرونده های بایگانی").PerformClick();
                Application.DoEvents();
                var screen = main.MdiChildren.OfType<BrowseBaygani>().Single();
                // by date and number; the old year's record stays out
                Assert.Equal(new[] { 9701, 9702 }, Numbers(screen));
                Assert.Equal(Utilities.enuRecord.Found, screen.RecordStatus);
            }
            finally
            {
                main.Dispose();
                RemoveRecords();
            }
        }

        [Fact]
        public void ArchiveRecordsKeepOnlyThoseWhoseFieldHoldsTheValueAndHandBackTheChosenOne()
        {
            var main = Program.Start("admin", "admin");
            int template = AddRecords(Program.User.StartDate);
            try
            {
                main.Show();
                using (var screen = new BrowseBaygani(Program.User, Utilities.EnSetrr.Browse, template, "1300/01/01", Program.User.EndDate, 9701, 9703, "txtName", "علی"))
                {
                    screen.Show();
                    Application.DoEvents();
                    Assert.Equal(new[] { 9701 }, Numbers(screen));
                    // F10 hands the chosen record back
                    screen.RunHotkey(Keys.F10);
                    Assert.Equal(9701, Convert.ToInt32(screen.DtSelected.Rows.Cast<DataRow>().Single()["Baygani_Number"]));
                    Assert.Equal(Convert.ToInt32(screen.DtSelected.Rows[0]["Baygani_ID"]), screen.Baygani_ID);
                }
                // numbers 9702 to 9703 over every date and no field: the old record too, not 9701
                using (var screen = new BrowseBaygani(Program.User, Utilities.EnSetrr.Browse, template, "1300/01/01", Program.User.EndDate, 9702, 9703, "", ""))
                {
                    screen.Show();
                    Application.DoEvents();
                    Assert.Equal(new[] { 9703, 9702 }, Numbers(screen));
                }
            }
            finally
            {
                main.Dispose();
                RemoveRecords();
            }
        }
    }
}
