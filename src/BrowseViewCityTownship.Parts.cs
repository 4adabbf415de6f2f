using System;

namespace Elsanex
{
    // The fields of BrowseViewCityTownship that its code uses and its layout does not declare.
    public partial class BrowseViewCityTownship
    {
        /// <summary>The position of the current row among the rows shown.</summary>
        private UserControls.UCLabel sbStatusText = new UserControls.UCLabel { Dock = System.Windows.Forms.DockStyle.Bottom, Name = "sbStatusText" };

        /// <summary>The city or township of the current row.</summary>
        private object SelectedObject
        {
            get { return dataGridView1.CurrentRow == null ? null : dataGridView1.CurrentRow.DataBoundItem; }
        }

        protected override void OnLoad(EventArgs e)
        {
            Controls.Add(sbStatusText);
            base.OnLoad(e);
        }
    }
}
