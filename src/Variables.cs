using System;

namespace Elsanex
{
    /// <summary>The fixed values the screens share: the names of the bar's buttons, column widths, and the earliest date.</summary>
    public static class Variables
    {
        public const string Txt_Name__TButton_SelectRow_TButton = "btnSelectRow";
        public const string Txt_Name__TButton_SelectAll_TButton = "btnSelectAll";
        public const string Txt_Name__TButton_UnSelectAll_TButton = "btnUnSelectAll";
        public const string Txt_Name__TButton_Exit_TButton = "btnExit";
        public const string Txt_Name__TButton_Help_TButton = "btnHelp";
        public const string Txt_Name__TButton_Sort_TButton = "btnSort";
        public const string Txt_Name__TButton_Search_TButton = "btnSearch";
        public const string Txt_Name__TButton_Print_TButton = "btnPrint";
        public const string Txt_Name__TButton_Home_TButton = "btnHome";
        public const string Txt_Name__TButton_End_TButton = "btnEnd";

        public const int Size_Column__20 = 20;
        public const int Size_Column__65 = 65;

        public const string StringNullOrEmpty = "";

        /// <summary>The earliest date: a bound before every record.</summary>
        public static readonly DateTime WorstDateTime = DateTime.MinValue;

        /// <summary>Whether the text is a whole number.</summary>
        public static bool IntTryParse(string text)
        {
            int value;
            return int.TryParse(text, out value);
        }
    }
}
