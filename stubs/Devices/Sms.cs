// Stand-in for the SMS gateway (an outside service that can't be had here): messages are not sent
// anywhere; they are kept in Sent, where a test can read them.
using System;
using System.Collections.Generic;

namespace Stubs.Devices
{
    public class SmsMessage
    {
        public string Number { get; set; } = "";
        public string Text { get; set; } = "";
        public DateTime Time { get; set; }
    }

    public static class SmsGateway
    {
        public static readonly List<SmsMessage> Sent = new List<SmsMessage>();

        /// <summary>Keeps the message; false for an empty number.</summary>
        public static bool Send(string number, string text)
        {
            if (string.IsNullOrWhiteSpace(number)) return false;
            lock (Sent)
                Sent.Add(new SmsMessage { Number = number.Trim(), Text = text ?? "", Time = DateTime.Now });
            return true;
        }
    }
}
