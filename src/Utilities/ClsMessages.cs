/*
 * Holds the program's fixed message texts and thin wrappers that show them through MsgBox. The
 * error and notice enums keep their texts in Description attributes. RuleQueStr picks the question
 * asked before saving or cancelling. The dialog wrappers return the button pressed for the caller
 * to test, and the completion notices return nothing.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Utilities
{
    /// <summary>The program's standard messages: errors and notices (title by kind, text as description),
    /// and the questions and notices of the add and edit forms.</summary>
    public static class clsMessages
    {
        /// <summary>
        /// The texts are read from the Description attributes, for example by
        /// BusinessUtilities.GetDescription, which falls back to the member name when there is
        /// none.
        /// </summary>
        public enum Amin8Error
        {
            [Description("این رکورد قبلا ثبت شده است")] ExistRecord,
            [Description("این ارتباط سطح شناور قبلا ثبت شده است")] IsExistLevelAFloatToLevelAFloat,
            [Description("لطفا عدد وارد کنید")] YouNeedToEnteringTheNumber
        }

        public enum Amin8Infors
        {
            [Description("آیا رکوردهای انتخاب شده حذف شوند؟")] DoYouDeleteRecords,
            [Description("آیا این رکورد حذف شود؟")] DoYouDeleteRecored,
            [Description("آیا رکورد انتخاب شده حذف شود؟")] EqualityRecored
        }

        public enum Vlt { Valitation }

        /// <summary>The question an add or edit form asks before the step.</summary>
        public static string RuleQueStr(EnumMessagesP message, EnSetrr setrr)
        {
            // Only the message chooses the text; any message value not listed gets the question
            // about saving changes.
            switch (message)
            {
                case EnumMessagesP.MsgCancelMessages: return "آیا از ثبت اطلاعات انصراف می دهید؟";
                case EnumMessagesP.MsgCancelEdit: return "آیا از ویرایش اطلاعات انصراف می دهید؟";
                case EnumMessagesP.MsgDoINSERT: return "آیا اطلاعات ثبت شود؟";
                default: return "آیا تغییرات ذخیره شود؟";
            }
        }

        /// <summary>
        /// The three question helpers differ only in caption; each asks yes or no with the question
        /// icon.
        /// </summary>
        public static DialogResult CancelMessageDialogResult(string question) => MsgBox.Show(question, "انصراف", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

        public static DialogResult InsertMessageDialogResult(string question) => MsgBox.Show(question, "ثبت", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

        public static DialogResult EditMessageDialogResult(string question) => MsgBox.Show(question, "ویرایش", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

        public static void MsgInsertCompleted() => MsgBox.MsgInformation("ثبت اطلاعات با موفقیت انجام شد");

        public static void MsgEditCompleted() => MsgBox.MsgInformation("ویرایش اطلاعات با موفقیت انجام شد");
    }
}
