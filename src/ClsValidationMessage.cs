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

        // accounting: voucher import
        public string ParamMessage { get { return Message; } set { Message = value; } }

        public MessageType ParamMessageType
        {
            get { MessageType type; return System.Enum.TryParse(Type, out type) ? type : MessageType.Information; }
            set { Type = value.ToString(); }
        }

        /// <summary>The row of the sheet the message is about (0: the whole sheet).</summary>
        public int ParamInRow { get { return Index; } set { Index = value; } }

        /// <summary>Whether the message stops the import.</summary>
        public bool ParamStatus { get; set; }
    }
}
