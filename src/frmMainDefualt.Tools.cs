/*
 * Registers the tools-menu entries. Each AddScreen call pairs mnuTools with a Persian title and a
 * lambda that builds the screen for Program.User, so no form is constructed here, only inside the
 * lambda.
 */
using Utilities;

namespace Elsanex
{
    // The settings and workstation tools under the main window's tools menu.
    public partial class frmMainDefualt
    {
        partial void AddToolsScreens()
        {
            AddScreen(mnuTools, "کلیدهای میانبر", () => new frmBrowse_Shortcut(Program.User, EnSetrr.Browse, "کلیدهای میانبر"));
            AddScreen(mnuTools, "ساخت پوسته", () => new FrmCreateTheme());
            AddScreen(mnuTools, "تقویم", () => new frmTaghvim(Program.User));
            AddScreen(mnuTools, "بازیابی اطلاعات", () => new frmSelectTypeRestore(EnSetrr.Browse, Program.User));
            AddScreen(mnuTools, "ورودی یا خروجی در چاپ کالا", () => new frmSelectInpOutForPrintKala2(EnSetrr.Browse, Program.User));
        }
    }
}
