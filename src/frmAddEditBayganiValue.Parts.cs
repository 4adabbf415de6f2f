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
        /// size, named as the row's field; AddLabels turns them into the fields.</summary>
        private void AddTemplateLabels()
        {
            foreach (var row in m_dstAmin.tblChkTxtBox.Where(r => r.TemplateID == Template_ID && !String.IsNullOrEmpty(r.IDTextBox)))
                if (!pBackground.Controls.ContainsKey(row.IDTextBox))
                    pBackground.Controls.Add(new Label { Name = row.IDTextBox, Location = new Point(row.X, row.Y), Size = new Size(row.Width, row.Height), BorderStyle = BorderStyle.FixedSingle });
        }
    }
}
