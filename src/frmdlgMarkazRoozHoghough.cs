using System;
using System.Linq;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    // The edit dialogs of the payroll days per cost centre (Browse_Day): one record, or all the records of a cost centre.

    /// <summary>Edits the payroll days of one record (by its ID): the person and cost centre are shown, the days typed.</summary>
    public class frmdlgMarkazRoozHoghough : Amin8Form
    {
        private readonly int id;
        private readonly Label lblRecord = new Label { Dock = DockStyle.Top, Height = 40 };
        private readonly TextBox txtRooz = new TextBox { Dock = DockStyle.Top };
        private readonly Button btnOk = new Button { Text = "تایید", Dock = DockStyle.Bottom };

        public frmdlgMarkazRoozHoghough(user pCurrentUser, int sal, EnSetrr pESetrr, int id)
            : base(pESetrr, pCurrentUser)
        {
            this.id = id;
            Text = "روز حقوقی";
            RightToLeft = RightToLeft.Yes;
            Width = 320;
            Height = 160;
            Controls.Add(txtRooz);
            Controls.Add(lblRecord);
            Controls.Add(btnOk);
            AcceptButton = btnOk;
            btnOk.Click += (s, e) => DoSave();
            using (var db = new LinqDataBaseDataContext())
            {
                var record = db.MarkazRoozHoghoughs.FirstOrDefault(r => r.ID == id);
                lblRecord.Text = record == null ? "" : record.NAME_PRSL + " - " + record.NAME_MARKAZ;
                txtRooz.Text = record == null ? "" : record.ROOZ.ToString();
                btnOk.Enabled = record != null;
            }
        }

        /// <summary>Saves the days typed, a whole number not below 0; anything else is refused.</summary>
        public void DoSave()
        {
            int rooz;
            if (!int.TryParse(txtRooz.Text.Trim(), out rooz) || rooz < 0)
            {
                MsgBox.ShowError("تعداد روز درست نیست");
                return;
            }
            using (var db = new LinqDataBaseDataContext())
            {
                db.MarkazRoozHoghoughs.First(r => r.ID == id).ROOZ = rooz;
                db.SubmitChanges();
            }
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>Gives all the records of a cost centre the same payroll days.</summary>
    public class frmMultifrmdlgMarkazRoozHoghough : Amin8Form
    {
        private readonly ComboBox cmbMarkaz = new ComboBox { Dock = DockStyle.Top, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox txtRooz = new TextBox { Dock = DockStyle.Top };
        private readonly Button btnOk = new Button { Text = "تایید", Dock = DockStyle.Bottom };

        public frmMultifrmdlgMarkazRoozHoghough(user pCurrentUser, string language, EnSetrr pESetrr, EnumParvandeType parvandeType, EnumTaeed taeed)
            : base(pESetrr, pCurrentUser)
        {
            RightToLeft = RightToLeft.Yes;
            Width = 320;
            Height = 160;
            Controls.Add(txtRooz);
            Controls.Add(cmbMarkaz);
            Controls.Add(btnOk);
            AcceptButton = btnOk;
            btnOk.Click += (s, e) => DoSave();
            using (var db = new LinqDataBaseDataContext())
                cmbMarkaz.Items.AddRange(db.MarkazRoozHoghoughs.Select(r => r.CODE_MARKAZ).Distinct().ToList().OrderBy(c => c).Cast<object>().ToArray());
            if (cmbMarkaz.Items.Count > 0)
                cmbMarkaz.SelectedIndex = 0;
        }

        /// <summary>Saves the days typed (a whole number not below 0) on every record of the cost centre chosen.</summary>
        public void DoSave()
        {
            int rooz;
            if (cmbMarkaz.SelectedItem == null || !int.TryParse(txtRooz.Text.Trim(), out rooz) || rooz < 0)
            {
                MsgBox.ShowError("مرکز یا تعداد روز درست نیست");
                return;
            }
            string markaz = (string)cmbMarkaz.SelectedItem;
            using (var db = new LinqDataBaseDataContext())
            {
                foreach (var record in db.MarkazRoozHoghoughs.Where(r => r.CODE_MARKAZ == markaz))
                    record.ROOZ = rooz;
                db.SubmitChanges();
            }
            DialogResult = DialogResult.OK;
        }
    }
}
