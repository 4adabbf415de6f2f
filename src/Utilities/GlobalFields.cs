using System;
using System.Drawing;
using System.IO;

namespace Utilities
{
    /// <summary>The looks the screens share across the program.</summary>
    public static class GlobalFields
    {
        /// <summary>The back colour of a screen's group panels in the kept theme (white while none is kept); the program
        /// keeps one theme.</summary>
        public static Color GroupBackColorStyle(int themeIndex)
        {
            return ThemeColor("txtGroupBackColor", Color.White);
        }

        /// <summary>The theme the program keeps (the one the theme screen saves on OK), beside the database: a line
        /// "name=ARGB" for each colour.</summary>
        public static string ThemeFile
        {
            get
            {
                string folder = AppDomain.CurrentDomain.GetData("DataDirectory") as string
                    ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Elsanex");
                return Path.Combine(folder, "Theme.thm");
            }
        }

        /// <summary>The colour of this name in the kept theme, else the default.</summary>
        public static Color ThemeColor(string name, Color defaultColor)
        {
            if (File.Exists(ThemeFile))
                foreach (string line in File.ReadAllLines(ThemeFile))
                {
                    string[] parts = line.Split('=');
                    int argb;
                    if (parts.Length == 2 && parts[0] == name && int.TryParse(parts[1], out argb))
                        return Color.FromArgb(argb);
                }
            return defaultColor;
        }
    }
}
