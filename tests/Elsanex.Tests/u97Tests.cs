using System;
using System.Data;
using System.Linq;
using System.Reflection;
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

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>Puts the template's fields on the dialog as its overlays (nothing in the first commit draws them) and fills them.</summary>
        static void Fill(frmAddEditBayganiValue form, params string[] nameValue)
        {
            var panel = Field<Panel>(form, "pBackground");
            for (int i = 0; i < nameValue.Length; i += 2)
            {
                var field = panel.Controls.Find(nameValue[i], true).FirstOrDefault();
                if (field == null)
                    panel.Controls.Add(field = new Amin8NamspaceHelper.Amin8Label { Name = nameValue[i], Location = new System.Drawing.Point(10, 10 + 20 * i) });
                field.Text = nameValue[i + 1];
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
                Fill(form, "txtU97Name", "پرونده u97", "txtU97Code", "9797");
                Field<Button>(form, "btnOk").PerformClick();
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
            }
        }

        [Fact]
        public void ARecordOpenedAgainHasItsValuesReplacedByTheEdit()
        {
            int template = FirstTemplate();
            int id = 0;
            var main = Program.Start("admin", "admin");
            try
            {
                main.Show();
                var archive = new DstAmin();
                archive.tblChkTemplateTableAdapter.SelectWhere_TemPlateID(((DataSet)archive).Tables["tblChkTemplate"], template);
                using (var form = new frmAddEditBayganiValue(Program.User, "مقادیر بایگانی", archive, template, 0, false))
                {
                    form.Show();
                    Fill(form, "txtU97Name", "قدیم", "txtU97Code", "9798");
                    Field<Button>(form, "btnOk").PerformClick();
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
                    Field<Button>(form, "btnEslah").PerformClick();
                    Fill(form, "txtU97Name", "جدید");
                    Field<Button>(form, "btnOk").PerformClick();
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
            }
        }
            [Fact]
        public void ARequiredFieldLeftEmptyIsRefusedAndNothingIsSaved()
        {
            int template = FirstTemplate();
            var main = Program.Start("admin", "admin");
            using (var db = new LinqDataBaseDataContext())
                db.ExecuteCommand("INSERT INTO [dbo].[tblChkTxtBox] ([IDTextBox], [TemplateID], [isMustForSave]) VALUES ('txtU97Must', {0}, 1)", template);
            try
            {
                main.Show();
                main.mnuClub.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "ثبت مقادیر بایگانی").PerformClick();
                Application.DoEvents();
                var form = main.MdiChildren.OfType<frmAddEditBayganiValue>().Single();
                Fill(form, "txtU97Name", "پرونده ناقص", "txtU97Must", " ");
                Field<Button>(form, "btnOk").PerformClick();
                Assert.False(form.IsDisposed);
                Assert.Equal(0, form.Baygani_ID);
                using (var db = new LinqDataBaseDataContext())
                    Assert.False(db.bayganis.Any(b => b.Baygani_Title == "پرونده ناقص"));
                form.Close();
            }
            finally
            {
                main.Dispose();
                using (var db = new LinqDataBaseDataContext())
                    db.ExecuteCommand("DELETE FROM [dbo].[tblChkTxtBox] WHERE [IDTextBox] = 'txtU97Must'");
            }
        }
    }
}
