using System;
using System.Collections.Generic;
using System.Data;

namespace DataBaseControlers.Class.F_Modiriyati
{
    public partial class clsPubMessageMessage
    {
        public string MessageNotCorect { get; set; }
    }
}
