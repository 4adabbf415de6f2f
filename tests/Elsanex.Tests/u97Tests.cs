using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Xunit;

namespace Elsanex.Tests
{
    /// <summary>The archive values dialog (J97): Ok writes the record and its field values; a record opened again has them replaced.</summary>
    [Collection("Database")]
    public class u97Tests
    {
        public u97Tests(DatabaseFixture database)
        {
        }

        static Button Button(Form form, string name)
        {
            return form.Controls.Find(name, true).OfType<Button>().Single();
        }

        /// <summary>Types into the fields that the dialog laid from the template's field rows.</summary>
        static void Fill(frmAddEditBayganiValue form, params string[] nameValue)
        {
            for (int i = 0; i < nameValue.Length; i += 2)
                form.Controls.Find(nameValue[i], true).OfType<Amin8NamspaceHelper.Amin8Label>().First().Text = nameValue[i + 1];
        }

        /// <summary>The template's field rows (one below the other; the first may be required), and a centre where there
        /// is none; gives the centre added (0: none).</summary>
        static int Fields(int template, bool firstRequired, params string[] names)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                for (int i = 0; i < names.Length; i++)
                    db.ExecuteCommand("INSERT INTO [dbo].[tblChkTxtBox] ([IDTextBox], [TemplateID], [X], [Y], [Width], [Height], [isMustForSave]) VALUES ({0}, {1}, 20, {2}, 120, 20, {3})",
                        names[i], template, 10 + 40 * i, firstRequired && i == 0);
                if (db.concourses.Any())
                    return 0;
                var centre = new concourse { concourseName = "u97" };
                db.concourses.InsertOnSubmit(centre);
                db.SubmitChanges();
                return centre.concourseID;
            }
        }

        static void RemoveFields(int centre)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[tblChkTxtBox] WHERE [IDTextBox] IN ('txtU97Name', 'txtU97Code', 'txtU97Must')");
                db.ExecuteCommand("DELETE FROM [dbo].[concourse] WHERE [concourseID] = {0}", centre);
            }
        }

        static string[] Values(int id)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.ExecuteQuery<string>("SELECT [fk_TxtBoxTypeValue] || '=' || [tblval] FROM [dbo].[bayganivalue] WHERE [bayganiid] = {0} ORDER BY [fk_TxtBoxTypeValue]", id).ToArray();
        }

        static void Remove(int id)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ExecuteCommand("DELETE FROM [dbo].[bayganivalue] WHERE [bayganiid] = {0}", id);
                db.ExecuteCommand("DELETE FROM [dbo].[baygani] WHERE [Baygani_ID] = {0}", id);
            }
        }

        static int FirstTemplate()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                if (!db.tblchktemplates.Any())
                    db.ExecuteCommand("INSERT INTO [dbo].[tblchktemplate] ([Code], [Title]) VALUES (9797, {0})", "پرونده");
                return db.tblchktemplates.Min(t => t.TblChkTemplateId);
            }
        }

        [Fact]
        public void SavedValuesMakeARecordThatTheArchiveListShows()
        {
            int template = FirstTemplate();
            int centre = Fields(template, false, "txtU97Name", "txtU97Code");
            int id = 0, before;
            using (var db = new LinqDataBaseDataContext())
                before = db.bayganis.Where(b => b.Template_ID == template).Max(b => (int?)b.Baygani_Number) ?? 0;
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                main.mnuClub.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "ثبت مقادیر بایگانی").PerformClick();
                Application.DoEvents();
                var form = main.MdiChildren.OfType<frmAddEditBayganiValue>().Single();
                // the template's fields are laid at their places, and a field takes the focus
                var fields = form.Controls.Find("pBackground", true).Single().Controls.OfType<Amin8NamspaceHelper.Amin8Label>().Where(f => f.Name.StartsWith("txtU97")).ToList();
                Assert.Equal(new[] { "txtU97Code", "txtU97Name" }, fields.Select(f => f.Name).Distinct().OrderBy(n => n).ToArray());
                Assert.Equal(new System.Drawing.Point(20, 10), fields.First(f => f.Name == "txtU97Name").Location);
                fields.First(f => f.Name == "txtU97Name").Select();
                Assert.True(fields.First(f => f.Name == "txtU97Name").Focused);
                Fill(form, "txtU97Name", "پرونده u97", "txtU97Code", "9797");
                Button(form, "btnOk").PerformClick();
                id = form.Baygani_ID;
                Assert.True(form.IsDisposed);
                Assert.Equal(new[] { "txtU97Code=9797", "txtU97Name=پرونده u97" }, Values(id));
                using (var db = new LinqDataBaseDataContext())
                {
                    var record = db.bayganis.Single(b => b.Baygani_ID == id);
                    Assert.Equal(before + 1, record.Baygani_Number);
                    Assert.Equal("پرونده u97", record.Baygani_Title);
                }
                main.mnuClub.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "پرونده های بایگانی").PerformClick();
                Application.DoEvents();
                var list = main.MdiChildren.OfType<BrowseBaygani>().Single();
                var grid = (DataGridView)list.Controls.Find("grdBayGani", true).Single();
                var row = grid.Rows.Cast<DataGridViewRow>().Select(r => (DataRowView)r.DataBoundItem).Single(r => Convert.ToInt32(r["Baygani_ID"]) == id);
                Assert.Equal("پرونده u97", row["Baygani_Title"]);
            }
            finally
            {
                main.Dispose();
                Remove(id);
                RemoveFields(centre);
            }
        }

        [Fact]
        public void ARecordOpenedAgainHasItsValuesReplacedByTheEdit()
        {
            int template = FirstTemplate();
            int centre = Fields(template, false, "txtU97Name", "txtU97Code");
            int id = 0;
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var archive = new DstAmin();
                archive.tblChkTemplateTableAdapter.SelectWhere_TemPlateID(((DataSet)archive).Tables["tblChkTemplate"], template);
                archive.tblChkTxtBoxTableAdapter.SelectWhere_TemPlateID(((DataSet)archive).Tables["tblChkTxtBox"], template);
                using (var form = new frmAddEditBayganiValue(Program.User, "مقادیر بایگانی", archive, template, 0, false))
                {
                    form.Show();
                    Fill(form, "txtU97Name", "قدیم", "txtU97Code", "9798");
                    Button(form, "btnOk").PerformClick();
                    id = form.Baygani_ID;
                }
                int number;
                using (var db = new LinqDataBaseDataContext())
                    number = db.bayganis.Single(b => b.Baygani_ID == id).Baygani_Number;
                // opened again on the record: Edit, one field changed, Ok
                using (var form = new frmAddEditBayganiValue(Program.User, "مقادیر بایگانی", archive, template, id, false))
                {
                    form.Show();
                    Fill(form, "txtU97Name", "قدیم", "txtU97Code", "9798");
                    Button(form, "btnEslah").PerformClick();
                    Fill(form, "txtU97Name", "جدید");
                    Button(form, "btnOk").PerformClick();
                    Assert.Equal(id, form.Baygani_ID);
                }
                Assert.Equal(new[] { "txtU97Code=9798", "txtU97Name=جدید" }, Values(id));
                using (var db = new LinqDataBaseDataContext())
                {
                    var record = db.bayganis.Single(b => b.Baygani_ID == id);
                    Assert.Equal(number, record.Baygani_Number);
                    Assert.Equal("جدید", record.Baygani_Title);
                }
            }
            finally
            {
                main.Dispose();
                Remove(id);
                RemoveFields(centre);
            }
        }
            [Fact]
        public void ARequiredFieldLeftEmptyIsRefusedAndNothingIsSaved()
        {
            int template = FirstTemplate();
            var main = Program.Start("admin", "admin");
            int centre = Fields(template, true, "txtU97Must", "txtU97Name");
            int id = 0;
            try
            {
                main.Show();
                main.mnuClub.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "ثبت مقادیر بایگانی").PerformClick();
                Application.DoEvents();
                var form = main.MdiChildren.OfType<frmAddEditBayganiValue>().Single();
                Fill(form, "txtU97Name", "پرونده ناقص", "txtU97Must", " ");
                var messages = new System.Collections.Generic.List<string>();
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name.Contains("MessageBox")).ToList())
                    {
                        messages.Add(box.Text);
                        box.Close();
                    }
                };
                timer.Start();
                Button(form, "btnOk").PerformClick();
                timer.Dispose();
                Assert.Equal(new[] { "ثبت اطلاعات" }, messages);
                Assert.False(form.IsDisposed);
                Assert.Equal(0, form.Baygani_ID);
                using (var db = new LinqDataBaseDataContext())
                    Assert.False(db.bayganis.Any(b => b.Baygani_Title == "پرونده ناقص"));

                // filled, it is saved
                Fill(form, "txtU97Must", "لازم");
                Button(form, "btnOk").PerformClick();
                id = form.Baygani_ID;
                Assert.True(form.IsDisposed);
                Assert.Equal(new[] { "txtU97Must=لازم", "txtU97Name=پرونده ناقص" }, Values(id));
            }
            finally
            {
                main.Dispose();
                Remove(id);
                RemoveFields(centre);
            }
        }
    }
}
