using System;
using System.Collections.Generic;
using System.Data;

namespace DataBaseControlers.Class.F_Anbar.View
{
    public partial class ClsViewSetSendGroupKalaInWeb
    {
        public ClsViewSetSendGroupKalaInWeb() { }
    }

    public partial class ClsViewSetSendKalaInWeb
    {
        public string Expr1 { get; set; }
    }
}
