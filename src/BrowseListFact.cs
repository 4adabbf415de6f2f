using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>The lines of a general accounting voucher (dbo.sanad, by the voucher's number), as the goods ledger
    /// shows the voucher of one of its rows.</summary>
    public class BrowseListFact : Amin8Form
    {
        private readonly Amin8DataGridView grid = new Amin8DataGridView { Name = "grid", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };

        public BrowseListFact(EnSetrr pESetrr, user pCurrentUsers, string title, long codeSanad) : base(pCurrentUsers, pESetrr)
        {
            Text = title;
            RightToLeft = RightToLeft.Yes;
            ClientSize = new System.Drawing.Size(760, 420);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(grid);
            grid.DataSource = GeneralFun.TableFill("SELECT [tarikh], [codehesab], [namehesab], [sharh], [bestankar] FROM [dbo].[sanad] WHERE [codesanad] = @p0 AND [hazfshode] = 0 ORDER BY [sanadid]", codeSanad);
        }
    }
}
