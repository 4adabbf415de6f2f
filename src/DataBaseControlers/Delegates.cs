using System;

namespace DataBaseControlers
{
    /// <summary>A method a screen binds to a key.</summary>
    public delegate void clsMethodCaller();

    /// <summary>Tells whether an e-mail went out, with the error or the message that says why.</summary>
    public delegate void SendEvent(bool sent, object result);

    /// <summary>Tells a list's screen that the list changed, and how.</summary>
    public delegate void Amin8ListChangedEventHandler(global::Utilities.EnGridSummaryCall CallAs);
}
