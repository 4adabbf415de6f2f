/*
 * Holds shared mutable state as static fields on a class extending clsPublicUtilityVariable, so
 * all code in the process reads and writes one copy.
 */
using System.Collections.Generic;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    public class clsPublicVariable : clsPublicUtilityVariable
    {
        /// <summary>
        /// Starts as a new user rather than null, so it can be read before it is reassigned.
        /// </summary>
        public static user ActiveUser = new user();

        public static List<ShortcutStruct> UserShortcuts = new List<ShortcutStruct>();
        public static string resetFile = "";
        public static int ___LastKey = -1;
        public static bool FoxproTxtBox_Selection = true;
        public static string allSsett = "";
        public static bool isList_Asnad = false;
        public static bool isSanad_Report = true;
        public static string pathBackup_ = "";
        /// <summary>
        /// Typed as byte, so values stay within 0–255, unlike BarcodeLenAnbar, which is an int.
        /// </summary>
        public static byte BarcodeLenCala = 6;
        public static byte BarcodeLenCala2 = 8;
        public static int BarcodeLenAnbar = 2;
    }
}
