/*
 * Gathers the program's message boxes and screen captions. Every box goes through the same
 * right-to-left options with the first button as default, except where stated. AminMessages maps
 * the program's own button and icon kinds onto MessageBox ones, and MyMessageBox adds warnings and
 * questions. CurrentLanguageValues keeps the name of the last screen that asked for captions,
 * while the captions themselves are fixed texts returned whatever that name is.
 */
using System;
using System.Windows.Forms;
using Utilities;

namespace Elsanex
{
    /// <summary>
    /// The program's messages to the user: errors, questions and notices in its own message boxes,
    /// and the captions (CurrentLanguageValues) that screens read for their buttons and labels.
    /// </summary>
    public static class Messages
    {
        /// <summary>
        /// Used by ShowException and by the private Show, so every box here reads right to left and
        /// aligns right.
        /// </summary>
        const MessageBoxOptions Rtl = MessageBoxOptions.RtlReading | MessageBoxOptions.RightAlign;

        /// <summary>
        /// ShowCustomMessage maps these onto MessageBoxIcon, with Information also serving as its
        /// fallback.
        /// </summary>
        public enum IconType
        {
            Information,
            Warning,
            Error,
            Question
        }

        /// <summary>The screens that load their captions through CurrentLanguageValues.SetLanguageValues.</summary>
        public enum Forms
        {
            Browse_StockHolderBuy,
            frmAddEditClienteleClubGroup
        }

        /// <summary>Reports an error that stopped a screen's work.</summary>
        public static void ShowException(Exception ex)
        {
            // Shows only the exception's message, under the error caption, with OK alone.
            MessageBox.Show(ex.Message, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, Rtl);
        }

        /// <summary>
        /// The first button is always the default here, so Enter takes the first answer, such as
        /// Yes or OK.
        /// </summary>
        static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon, MessageBoxDefaultButton.Button1, Rtl);
        }

        public static class AminMessages
        {
            public static DialogResult ShowCustomMessage(string text, string caption, MessageDlgButtons buttons, IconType icon)
            {
                // Any MessageDlgButtons value other than OKCancel, YesNo or YesNoCancel yields a
                // box with OK alone.
                MessageBoxButtons b = buttons == MessageDlgButtons.OKCancel ? MessageBoxButtons.OKCancel
                    : buttons == MessageDlgButtons.YesNo ? MessageBoxButtons.YesNo
                    : buttons == MessageDlgButtons.YesNoCancel ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.OK;
                // Warning, Error and Question map by name; anything else, Information included,
                // gives the information icon.
                MessageBoxIcon i = icon == IconType.Warning ? MessageBoxIcon.Warning
                    : icon == IconType.Error ? MessageBoxIcon.Error
                    : icon == IconType.Question ? MessageBoxIcon.Question : MessageBoxIcon.Information;
                return Show(text, caption, b, i);
            }

            public static void ShowErrorMessage(string text)
            {
                Show(text, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            public static void ShowSuccessMessage(string text)
            {
                Show(text, "پیام", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            /// <summary>True when the user answers OK.</summary>
            public static bool ShowOkCancelMessage(string text)
            {
                // Closing the box with its close button returns Cancel, so that also gives false.
                return Show(text, "توجه", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
            }

            /// <summary>
            /// Shows a fixed success text under the success caption, through ShowSuccessMessage.
            /// </summary>
            public static void ShowInsertSucssesMessage()
            {
                ShowSuccessMessage("اطلاعات با موفقیت ثبت شد");
            }

            public static void ShowSaveNotSuccessMessage()
            {
                ShowErrorMessage("ذخیره اطلاعات انجام نشد");
            }

            /// <summary>
            /// Shares its caption with ShowWarning and ShowOkCancelMessage, and its warning icon
            /// with ShowWarning.
            /// </summary>
            public static void ShowNotSaveAcceptableMessage()
            {
                Show("اطلاعات وارد شده قابل ذخیره نیست", "توجه", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        public static class MyMessageBox
        {
            public static void ShowWarning(string text)
            {
                Show(text, "توجه", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            /// <summary>
            /// Yes is the default button here, whereas MessageShow.ShowQuestion defaults to No.
            /// </summary>
            public static DialogResult ShowQuestion(string text)
            {
                return Show(text, "سوال", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
        }

        /// <summary>The captions of the screen that loaded them last (one language: Persian).</summary>
        public static class CurrentLanguageValues
        {
            /// <summary>The screen (a Forms name) whose captions are loaded.</summary>
            public static string FormName { get; private set; } = "";

            /// <summary>
            /// Only the name is stored, with null kept as an empty string; none of the captions
            /// below change with it.
            /// </summary>
            public static void SetLanguageValues(string formName)
            {
                FormName = formName ?? "";
            }

            /// <summary>
            /// Each caption is a fixed text computed on every read, and it is the same for every
            /// screen.
            /// </summary>
            public static string Code => "کد";
            public static string Quantity => "تعداد";
            public static string CostTotal => "مبلغ کل";
            public static string SearchTilte => "جستجو";
            public static string CommandNew => "جدید";
            public static string CommandEdit => "اصلاح";
            public static string CommandDelete => "حذف";
            public static string CommandSort => "مرتب سازی";
            public static string CommandSearch => "جستجو";
            public static string CommandPrint => "چاپ";
            public static string CommandExit => "خروج";
            public static string FormText_New => "جدید";
            public static string FormText_Edit => "اصلاح";
            public static string FormText_Delete => "حذف";
            public static string FormText_Display => "نمایش";
            public static string Message_Cancel => "از انصراف مطمئن هستید؟";
            public static string DetailDelete => "از حذف مطمئن هستید؟";
            public static string DetailEnter_GroupName => "نام گروه را وارد کنید";
            public static string DetailRepeat_CodeGroup => "کد گروه تکراری است";
            public static string ErrorCodeGroup => "کد گروه درست نیست";
            /// <summary>The kinds of customer-club group, comma separated.</summary>
            public static string CombeGroupPrice => "Normal, Discount";
        }

        /// <summary>The name of the language the screens are written in; the texts of a code's label.</summary>
        public static string CurrentLanguage => "فارسی";
        /// <summary>
        /// These texts sit outside CurrentLanguageValues and do not depend on FormName.
        /// </summary>
        public static string NotFind => "یافت نشد";
        public static string CodeNotSelected => "کد درست وارد نشده است";
        public static string Message2 => "پیغام";
    }
}
