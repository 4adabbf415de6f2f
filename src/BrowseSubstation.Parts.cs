using System;
using DataBaseControlers;

namespace Elsanex
{
    // The fields of BrowseSubstation that its code uses and its layout does not declare.
    public partial class BrowseSubstation
    {
        /// <summary>The key of the last sort, applied again when the rows are reloaded.</summary>
        private Func<substation, string> ProForSort;

        /// <summary>The table the sort's select names.</summary>
        private const string TbName = "substation";

        /// <summary>1 while the rows are sorted.</summary>
        private int SortedFlage;

        /// <summary>The position of the current row among the rows shown.</summary>
        private UserControls.UCLabel lblRecordNo = new UserControls.UCLabel { Dock = System.Windows.Forms.DockStyle.Bottom, Name = "lblRecordNo" };

        protected override void OnLoad(EventArgs e)
        {
            Controls.Add(lblRecordNo);
            base.OnLoad(e);
        }

        /// <summary>A property of a row, by its name, as text.</summary>
        private static class property
        {
            public static string GetProperty(object row, string propertyName)
            {
                return Convert.ToString(row.GetType().GetProperty(propertyName).GetValue(row, null));
            }
        }
    }
}
