using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;

namespace Elsanex
{
    // The members of frmGetChart that its code uses and its layout does not declare.
    public partial class frmGetChart
    {
        /// <summary>The lookups' titles of the code boxes, set when the defaults are filled.</summary>
        private string titleHesab, titleCala, titleKala_k, titleAnbar, titleSynehKar;

        /// <summary>The boxes Enter moves through, in order.</summary>
        private readonly List<Control> KeysEnter = new List<Control>();

        /// <summary>What the user may do with the choice: "Add" after OK, nothing after exit.</summary>
        public string Permission { get; private set; }

        private void OutputPermission(string permission)
        {
            Permission = permission;
        }

        /// <summary>Lays a panel's boxes from the right; Enter in a box of KeysEnter moves to the next one.</summary>
        private void SetStyleControlForForm(Control panel)
        {
            panel.RightToLeft = RightToLeft.Yes;
            foreach (Control c in panel.Controls)
                if (KeysEnter.Contains(c))
                {
                    c.KeyDown -= NextOnEnter;
                    c.KeyDown += NextOnEnter;
                }
        }

        private void NextOnEnter(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
                return;
            var next = KeysEnter.Skip(KeysEnter.IndexOf((Control)sender) + 1).FirstOrDefault(c => c.Visible && c.Parent != null && c.Parent.Visible);
            if (next != null)
                next.Focus();
        }

        /// <summary>
        /// Writes into the label (when a label is given) the name of the code typed in the box: an account, a goods
        /// group or goods item, a store or the fiscal year, by the box; nothing when the code is unknown.
        /// </summary>
        private void Control_Validating(Control sender, Control box, object label, string title, string kind, int mode, string panelText)
        {
            var target = label as Control;
            if (target == null)
                return;
            long code;
            if (!long.TryParse(box.Text.Trim(), out code))
            {
                target.Text = string.Empty;
                return;
            }
            using (var db = new LinqDataBaseDataContext())
            using (var selects = new clsDataBase.Selects())
            {
                if (box == txtCodeHesab)
                    target.Text = db.GetTable<hesab>().Where(h => h.code == code).Select(h => h.title).FirstOrDefault() ?? string.Empty;
                else if (box == txtCodeCala && txtCodeCala.ControlType == Utilities.EnControlType.Group)
                    target.Text = selects.GetTitleGorouhKala(code);
                else if (box == txtCodeCala || box == txtCode_kkk)
                    target.Text = db.GetTable<Kala>().Where(k => k.idKala == code).Select(k => k.NameKala).FirstOrDefault()
                        ?? (box == txtCodeCala ? selects.GetTitleGorouhKala(code) : string.Empty);
                else if (box == txtCodeAnbar)
                    target.Text = selects.GetTitleAnbar(code);
                else if (box == txtSalMali)
                    target.Text = db.GetTable<salmali>().Where(s => s.year_id == code).Select(s => s.title).FirstOrDefault() ?? string.Empty;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // the months, by number, under their names
            comMah.DisplayMember = "Text";
            comMah.ValueMember = "Value";
            comMah.DataSource = Utilities.PersianDate.MonthNames.Select((name, i) => new { Text = name, Value = i + 1 }).ToList();
            comMah.SelectedIndex = Kernel.intCurrentMonth - 1;
            base.OnLoad(e);
        }
    }
}
