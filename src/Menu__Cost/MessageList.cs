using System.Collections.Generic;
using System.Globalization;

namespace Elsanex
{
    /// <summary>
    /// The messages the screens define for themselves: each under the screen's name and its own key,
    /// with the text of a string resource in the culture it was defined for.
    /// </summary>
    public static class MessageList
    {
        public static readonly Dictionary<string, string> messages = new Dictionary<string, string>();

        public static void defineMessage(string componentName, string key, string resourceKey, CultureInfo culture)
        {
            messages[componentName + "." + key + "." + culture.Name] = ClsMain.GetResourceStr(resourceKey);
        }
    }
}
