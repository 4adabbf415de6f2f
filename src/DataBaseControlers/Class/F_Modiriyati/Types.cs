/*
 * Declares a one-member enum; MessageNotCorect has the value 0.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DataBaseControlers.Class.F_Modiriyati
{
    public enum clsPubMessageMessage
    {
        MessageNotCorect
    }
}
