namespace Utilities
{
    /// <summary>The names of the list screens' toolbar buttons, which the screens compare with the button clicked.</summary>
    public static class ConstStr
    {
        public const string TXT_Radif = "btnRadif";
        public const string TXT_next = "btnNext";
        public const string TXT_last = "btnLast";
        public const string TXT_Search = "btnSearch";
        public const string TXT_AllSelection = "btnAllSelection";
        public const string TXT_SelectPerColumn = "btnSelectPerColumn";
        public const string TXT_Add = "btnAdd";
        public const string TXT_Edit = "btnEdit";
        public const string TXT_Delete = "btnDelete";
        public const string TXT_Exit = "btnExit";
        public const string TXT_Select = "btnSelect";
    }
}
