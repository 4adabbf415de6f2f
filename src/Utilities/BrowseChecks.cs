using System.Windows.Forms;

namespace Utilities
{
    /// <summary>Checks of a text box's text before a screen uses it; the error shows beside the box.</summary>
    public static class validitycheck
    {
        /// <summary>Whether the text is at most maxLength long and, where it must be filled, not empty.</summary>
        public static bool validityvarchar(ErrorProvider error, Control box, int maxLength, EnTxtValidatityCheck check)
        {
            string text = (box.Text ?? "").Trim();
            string message = check == EnTxtValidatityCheck.tvMustFilled && text.Length == 0 ? "این قسمت باید پر شود"
                : text.Length > maxLength ? "حداکثر " + maxLength + " حرف" : "";
            error.SetError(box, message);
            return message.Length == 0;
        }
    }

    /// <summary>The names the program gives goods and services in its titles.</summary>
    public static class VarSet
    {
        public static string KalaName { get; set; } = "کالا";
        public static string KhadamatName { get; set; } = "خدمات";
    }
}
