using System.Drawing;
using Utilities;

namespace Elsanex
{
    /// <summary>Tells the user of an error a screen met.</summary>
    public static class ErrorLib
    {
        public static class Base
        {
            /// <summary>Shows the error's text in a message box titled "خطا" (the point is where the screen stands).</summary>
            public static void ShowError(Point at, EnVer version, EnShowErrors then, string text)
            {
                UserControls.UCMessageBox.Show(text, "خطا", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }
    }

    /// <summary>The program's culture on its screens.</summary>
    public static class Validations
    {
        /// <summary>Lays the screen out right to left and takes Persian input where a Persian keyboard is installed.</summary>
        public static void SetPersianCulture(System.Windows.Forms.Form form)
        {
            form.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            foreach (System.Windows.Forms.InputLanguage language in System.Windows.Forms.InputLanguage.InstalledInputLanguages)
                if (language.Culture.TwoLetterISOLanguageName == "fa")
                    System.Windows.Forms.InputLanguage.CurrentInputLanguage = language;
        }
    }
}
