using System;
using System.Collections.Generic;
using System.Data;

namespace DataBaseControlers.Class.F_CnfTax
{
    public partial class clsDBCnfTax
    {
        public clsDBCnfTax() { }
    }

    public partial class cmdChangeClientProductVersion
    {
    }
}
