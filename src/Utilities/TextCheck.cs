namespace Utilities
{
    /// <summary>The kinds of text a screen checks before it saves.</summary>
    public enum TextType
    {
        SMPTServer,
        SMTPPort,
        SMTPUsername,
        SMTPPassword
    }

    public static class TextCheck
    {
        /// <summary>True when the text is set and, for a port, a whole number from 1 to 65535.</summary>
        public static bool Check(this string text, TextType type, ChekMode chekMode)
        {
            if (string.IsNullOrWhiteSpace(text))
                return false;
            if (type == TextType.SMTPPort)
            {
                int port;
                return int.TryParse(text.Trim(), out port) && port > 0 && port <= 65535;
            }
            return true;
        }
    }
}
