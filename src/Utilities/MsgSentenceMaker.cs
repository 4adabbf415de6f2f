namespace Utilities
{
    /// <summary>Makes the sentences the record dialogs ask the user.</summary>
    public static class MsgSentenceMaker
    {
        /// <summary>
        /// The question before a record of the screen is deleted: a plain question when nothing keeps it
        /// (recordsHaveNotDel), else a warning that documents use it.
        /// </summary>
        public static string RUDWhichInDelete(EnSetrr setrr, bool recordsHaveNotDel)
        {
            return recordsHaveNotDel
                ? "آیا از حذف این رکورد مطمئن هستید؟"
                : "این رکورد در اسناد به کار رفته است. آیا باز هم حذف شود؟";
        }
    }
}
