// Copies of frmAddEditSMSPatternToClubGroup members that frmAddEditSMSPatternToClubGroup.cs also held; the copies built stand in the class's other files.
namespace Elsanex.MiriTro.Menu__ClienteleClub
{
    partial class frmAddEditSMSPatternToClubGroup
    {
        void txtGroupID_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter, Down and Up each turn NumLock off and move focus forward one control.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
            {
                NumLock.setNumLock(false);
                this.DoEnter();
            }
        }
        void DefineKey()
        {
        }
    }
}
