using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>The archive values dialog (J97) from the club menu lays the template's field rows as fields that take
    /// what the user types, and Ok keeps the record and its values.</summary>
    [Collection("Database")]
    public class u97bTests
    {
        public u97bTests(DatabaseFixture database)
        {
        }

        [Fact]
        public void TheMenuOpensTheTemplatesTwoFieldsAndOkKeepsWhatIsTyped()
        {
            int template, id = 0, centre = 0;
            using (var db = new LinqDataBaseDataContext())
            {
                if (!db.tblchktemplates.Any())
                    db.ExecuteCommand("INSERT INTO [dbo].[tblchktemplate] ([Code], [Title]) VALUES (9771, {0})", "پرونده");
                template = db.tblchktemplates.Min(t => t.TblChkTemplateId);
                db.ExecuteCommand("INSERT INTO [dbo].[tblChkTxtBox] ([IDTextBox], [TemplateID], [X], [Y], [Width], [Height]) VALUES ('txtU97bName', {0}, 40, 30, 150, 22), ('txtU97bCode', {0}, 40, 70, 80, 22)", template);
                if (!db.concourses.Any())
                {
                    var own = new concourse { concourseName = "u97b" };
                    db.concourses.InsertOnSubmit(own);
                    db.SubmitChanges();
                    centre = own.concourseID;
                }
            }
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuClub.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "ثبت مقادیر بایگانی").PerformClick();
                Application.DoEvents();
                var form = main.MdiChildren.OfType<frmAddEditBayganiValue>().Single();
                var fields = form.Controls.Find("pBackground", true).Single().Controls.OfType<Amin8NamspaceHelper.Amin8Label>().ToList();
                Assert.Equal(new[] { "txtU97bCode", "txtU97bName" }, fields.Select(f => f.Name).Distinct().OrderBy(n => n).ToArray());
                var name = fields.First(f => f.Name == "txtU97bName");
                Assert.Equal(new System.Drawing.Point(40, 30), name.Location);
                name.Select();
                Assert.True(name.Focused);
                name.Text = "ab";
                fields.First(f => f.Name == "txtU97bCode").Text = "7";
                ((Button)form.Controls.Find("btnOk", true).Single()).PerformClick();
                id = form.Baygani_ID;
                Assert.True(form.IsDisposed);
                using (var db = new LinqDataBaseDataContext())
                {
                    Assert.Equal("ab", db.bayganis.Single(b => b.Baygani_ID == id).Baygani_Title);
                    Assert.Equal(new[] { "txtU97bCode=7", "txtU97bName=ab" }, db.ExecuteQuery<string>("SELECT DISTINCT [fk_TxtBoxTypeValue] || '=' || [tblval] FROM [dbo].[bayganivalue] WHERE [bayganiid] = {0} ORDER BY 1", id).ToArray());
                }
            }
            finally
            {
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                {
                    db.ExecuteCommand("DELETE FROM [dbo].[bayganivalue] WHERE [bayganiid] = {0}", id);
                    db.ExecuteCommand("DELETE FROM [dbo].[baygani] WHERE [Baygani_ID] = {0}", id);
                    db.ExecuteCommand("DELETE FROM [dbo].[tblChkTxtBox] WHERE [IDTextBox] IN ('txtU97bName', 'txtU97bCode')");
                    db.ExecuteCommand("DELETE FROM [dbo].[concourse] WHERE [concourseID] = {0}", centre);
                }
            }
        }
    }
}
