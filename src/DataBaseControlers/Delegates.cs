using System;

namespace DataBaseControlers
{
    /// <summary>A method a screen binds to a key.</summary>
    public delegate void clsMethodCaller();

    /// <summary>Tells whether an e-mail went out, with the error when it didn't.</summary>
    public delegate void SendEvent(bool sent, Exception error);
}
