using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>A message that an import check leaves for the user, shown with the screen's other messages.</summary>
    public class ClsValidationMessage : viewMessage
    {
        public ClsValidationMessage()
        {
        }

        public ClsValidationMessage(string message, string caption, EnMessageType type, int index, string title, EnMessageID messageID, bool status)
        {
            Message = message;
            MessageCaption = caption;
            Type = type.ToString();
            Index = index;
            Title = title;
            Source = messageID.ToString();
        }
    }
}
