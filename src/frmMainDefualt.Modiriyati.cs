using Utilities;

namespace Elsanex
{
    // The management screens under the main window's management menu.
    public partial class frmMainDefualt
    {
        partial void AddModiriyatiScreens()
        {
            AddScreen(mnuModiriyati, "تنظیم ساعت سیستم", () => new frmSaat(EnSetrr.Edit, Program.User));
        }
    }
}
