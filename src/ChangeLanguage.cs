using System.Collections.Generic;
using System.Windows.Forms;

namespace Elsanex
{
    /// <summary>
    /// The screens' texts in the program's language. The screens are written in Persian, the one language
    /// whose words the program holds, so its texts stay as they are.
    /// </summary>
    public static class ChangeLanguage
    {
        /// <summary>Puts the screen's texts into the language (Persian: they stay).</summary>
        public static void CheckForTranslate(Control screen, string language, string prefix, bool rightToLeft, bool onlyGrids, List<Control> except)
        {
        }

        /// <summary>The word in the program's language.</summary>
        public static string ChangeWord(string word)
        {
            return word;
        }
    }
}
