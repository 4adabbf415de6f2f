using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Elsanex
{
    public partial class frmAddEditBayganiValue
    {
        /// <summary>The place in Ctrls of the field that has the focus (-1: none).</summary>
        private int currentIndex = -1;

        /// <summary>Whether editing applies the stored values again.</summary>
        private bool OlrApply;

        /// <summary>0: the record prints through the print server when one is set, else here; otherwise through the
        /// other layout (frmPrint3).</summary>
        private int istcpbayagani;

        /// <summary>Gives the focus to the field at that place in Ctrls (-1: none).</summary>
        private void SetFocusOnIndex(int index)
        {
            currentIndex = index;
            if (index < 0 || index >= Ctrls.Count)
                return;
            var control = pBackground.Controls[Ctrls[index].ToString()];
            if (control != null)
                control.Focus();
        }

        private void SetFocus()
        {
            Focus();
        }

        /// <summary>Lays a plain label for each of the template's field rows (tblChkTxtBox) on the panel, at its place and
        /// size, named as the row's field; AddLabels turns them into the fields. The row's text is the field's caption, shown
        /// at its right.</summary>
        private void AddTemplateLabels()
        {
            foreach (var row in m_dstAmin.tblChkTxtBox.Where(r => r.TemplateID == Template_ID && !String.IsNullOrEmpty(r.IDTextBox)))
                if (!pBackground.Controls.ContainsKey(row.IDTextBox))
                {
                    pBackground.Controls.Add(new Label { Name = row.IDTextBox, Location = new Point(row.X, row.Y), Size = new Size(row.Width, row.Height), BorderStyle = BorderStyle.FixedSingle });
                    pBackground.Controls.Add(new UserControls.UCLabel { Text = Convert.ToString(row["Text"]), AutoSize = true, Location = new Point(row.X + row.Width + 4, row.Y + 2) });
                }
        }

        /// <summary>Takes the plain labels that AddLabels turned into fields off the panel, so that a field's name finds
        /// the field (a record's values are shown in it), and a further centre lays no field again.</summary>
        private void DropTemplateLabels()
        {
            foreach (var label in pBackground.Controls.OfType<Label>().Where(l => l.GetType() == typeof(Label) && !l.Visible).ToList())
                pBackground.Controls.Remove(label);
        }

        /// <summary>What the dialog reads of an archive template: its row, its field rows, the archive types and the
        /// field types (the cheque designer's fields, dbo.tbltxtBoxType, by which the template's fields are laid).</summary>
        public static DataBaseControlers.DstAmin Archive(int template)
        {
            var archive = new DataBaseControlers.DstAmin();
            archive.tblChkTemplateTableAdapter.SelectWhere_TemPlateID(archive.tblChkTemplate, template);
            archive.tblChkTxtBoxTableAdapter.SelectWhere_TemPlateID(archive.tblChkTxtBox, template);
            archive.bayganitypeTableAdapter.Fill(archive.bayganitype);
            foreach (System.Data.DataRow type in DataBaseControlers.DBRoozHeader.Query("SELECT [txtBoxType_ID], [txtBoxType_Name] FROM [dbo].[tbltxtBoxType]").Rows)
                archive.tblChkTxtBoxType.Rows.Add(false, false, Convert.ToInt64(type[0]), type[1], 100);
            return archive;
        }
    }
}
