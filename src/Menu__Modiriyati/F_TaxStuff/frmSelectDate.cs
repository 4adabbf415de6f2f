using System.Windows.Forms;
using Utilities;

namespace Elsanex.Menu__Modiriyati.F_TaxStuff
{
    /// <summary>Picks the dates (from, to: Persian) whose invoices of the tax subject are shown.</summary>
    public class frmSelectDate : Amin8Form
    {
        private readonly Fennotro8TextBox txtAzTarikh = new Fennotro8TextBox { Name = "txtAzTarikh", Dock = DockStyle.Top };
        private readonly Fennotro8TextBox txtTaTarikh = new Fennotro8TextBox { Name = "txtTaTarikh", Dock = DockStyle.Top };

        public frmSelectDate()
        {
            RightToLeft = RightToLeft.Yes;
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(320, 170);
            var ok = new Button { Name = "btnOK", Text = "تایید", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(txtTaTarikh);
            Controls.Add(new Label { Text = "تا تاریخ", Dock = DockStyle.Top });
            Controls.Add(txtAzTarikh);
            Controls.Add(new Label { Text = "از تاریخ", Dock = DockStyle.Top });
            Controls.Add(ok);
            AcceptButton = ok;
            txtAzTarikh.Text = txtTaTarikh.Text = PersianDate.TodayString;
        }

        /// <summary>Whether the months are offered as well as days (no: days only).</summary>
        public bool ShowMonths { get; set; }
        /// <summary>Whether the days are picked one by one.</summary>
        public bool SealtBardariRoozane { get; set; }
        /// <summary>The tax subject whose invoices are picked.</summary>
        public EnGovTaxSubject FactorType { get; set; }
        /// <summary>Whether the tax report's dialog opened the picker.</summary>
        public bool OpenFromGetCreateTaxReport { get; set; }

        public string AzTarikh { get { return txtAzTarikh.Text; } }
        public string TaTarikh { get { return txtTaTarikh.Text; } }
    }
}
