using System;
using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>The order options of the terminal list, which Fetch reads: by name or by short name, ascending or descending.</summary>
    public partial class Browse_POSSetting
    {
        private readonly RadioButton optSearch1 = new RadioButton { Name = "optSearch1", Text = "نام صندوق", Checked = true, AutoSize = true };
        private readonly RadioButton optSearch2 = new RadioButton { Name = "optSearch2", Text = "نام کوتاه صندوق", AutoSize = true };
        private readonly CheckBox optAsc = new CheckBox { Name = "optAsc", Text = "صعودی", Checked = true, AutoSize = true };

        protected override void OnLoad(EventArgs e)
        {
            var order = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true, RightToLeft = RightToLeft.Yes };
            order.Controls.AddRange(new Control[] { optSearch1, optSearch2, optAsc });
            grpAll.Controls.Add(order);
            optSearch1.CheckedChanged += (s, a) => { if (optSearch1.Checked) Fetch(); };
            optSearch2.CheckedChanged += (s, a) => { if (optSearch2.Checked) Fetch(); };
            optAsc.CheckedChanged += (s, a) => Fetch();
            base.OnLoad(e);
            // the columns SetGrid added after the grid was bound take their values once the grid is bound anew (Mono)
            grdPOSSetting.DataSource = null;
            grdPOSSetting.DataSource = bndPOSSetting;
        }
    }
}
