using System;

namespace Utilities
{
    /// <summary>The kinds of outcome a screen announces when it ends a step.</summary>
    public enum EnMessageError
    {
        /// <summary>The step ended without an error.</summary>
        ExceptionsNonError,
    }

    /// <summary>The outcome of a screen's step.</summary>
    public class EnExceptions
    {
        public EnExceptions(EnMessageError error)
        {
            Error = error;
        }

        public EnMessageError Error { get; private set; }
    }

    public class MessageEventArgs : EventArgs
    {
        public MessageEventArgs(EnExceptions exception)
        {
            Exception = exception;
        }

        public EnExceptions Exception { get; private set; }
    }

    /// <summary>Where screens announce the outcome of their steps, for whoever listens.</summary>
    public static class MessageHandler
    {
        public static event EventHandler<MessageEventArgs> MessageRaised;

        public static void RaiseMessage(MessageEventArgs e)
        {
            var handler = MessageRaised;
            if (handler != null)
                handler(null, e);
        }
    }
}
