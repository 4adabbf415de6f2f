using Utilities;

namespace Elsanex
{
    // The fishery screens under the main window's fishery menu.
    public partial class frmMainDefualt
    {
        partial void AddShilatScreens()
        {
            AddScreen(mnuShilat, "جدول برنامه غذادهی", () => new frmBarnameGhazadehi(Program.User, EnSetrr.Browse));
        }
    }
}
