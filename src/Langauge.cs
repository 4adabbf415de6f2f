/*
 * Exposes named texts, each read from ClsMain's string resources whenever it is requested, plus
 * one image.
 */
using System.Drawing;

namespace Elsanex
{
    /// <summary>The texts and images of the SMS template screen, from the string resources (ClsMain.resx).</summary>
    public static class Langauge
    {
        /// <summary>The cancel button's image: a blank placeholder.</summary>
        public static Image Cancel
        {
            // Every read builds a new 16-by-16 bitmap, so each caller receives its own image
            // object.
            get { return new Bitmap(16, 16); }
        }

        /// <summary>
        /// Each property passes its own name as the resource key and looks it up again on every
        /// read. Nothing is cached, so renaming a property also means renaming its resource entry.
        /// </summary>
        public static string Cancel_Tooltip { get { return ClsMain.GetResourceStr("Cancel_Tooltip"); } }
        public static string msgInvalidFieldValue { get { return ClsMain.GetResourceStr("msgInvalidFieldValue"); } }
        public static string msgNotSetfield { get { return ClsMain.GetResourceStr("msgNotSetfield"); } }
        public static string msgSmsDefaultTemplate { get { return ClsMain.GetResourceStr("msgSmsDefaultTemplate"); } }
        public static string msgSmsCodeDuplicate { get { return ClsMain.GetResourceStr("msgSmsCodeDuplicate"); } }
        public static string msgALreadyDeleteRecord { get { return ClsMain.GetResourceStr("msgALreadyDeleteRecord"); } }
        public static string label1 { get { return ClsMain.GetResourceStr("label1"); } }
        public static string label8 { get { return ClsMain.GetResourceStr("label8"); } }
    }
}
