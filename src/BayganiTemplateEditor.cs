using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;

namespace Elsanex
{
    /// <summary>The editor of the archive's form templates (dbo.tblchktemplate): their codes and titles, added,
    /// changed or removed in a grid and saved when the editor closes (a row without a title is not a template); its
    /// design button opens the chosen template's fields in the designer (FrmVosolTextBox).</summary>
    public class BayganiTemplateEditor : Form
    {
        private readonly LinqDataBaseDataContext db = new LinqDataBaseDataContext();
        private readonly BindingSource templates = new BindingSource();

        public BayganiTemplateEditor()
        {
            Text = "طراحی فرمهای بایگانی";
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            templates.DataSource = db.tblchktemplates.OrderBy(t => t.TblChkTemplateId).ToList();
            var grid = new DataGridView { Dock = DockStyle.Fill, DataSource = templates, Name = "grid" };
            Controls.Add(grid);
            var design = new Button { Dock = DockStyle.Bottom, Name = "design", Text = "طراحی فیلدهای فرم" };
            design.Click += (s, e) => Design();
            Controls.Add(design);
            FormClosing += (s, e) => Save();
        }

        private void Save()
        {
            var kept = templates.List.Cast<tblchktemplate>().ToList();
            db.tblchktemplates.DeleteAllOnSubmit(db.tblchktemplates.ToList().Where(t => !kept.Contains(t)));
            db.tblchktemplates.InsertAllOnSubmit(kept.Where(t => t.TblChkTemplateId == 0 && !string.IsNullOrWhiteSpace(t.Title)));
            db.SubmitChanges();
        }

        /// <summary>Saves the templates, then lays out the chosen one's fields (a row not kept, having no title, has none).</summary>
        private void Design()
        {
            var template = templates.Current as tblchktemplate;
            if (template == null)
                return;
            Save();
            if (template.TblChkTemplateId == 0)
                return;
            using (var designer = new FrmVosolTextBox(Program.User) { ArchiveTemplate = true, Template_ID = template.TblChkTemplateId })
                designer.ShowDialog(this);
        }
    }

    /// <summary>The editor of the Sana industry form templates, as the archive's.</summary>
    public class SanaTemplateEditor : BayganiTemplateEditor
    {
    }
}
