using System;
using System.Collections.Generic;
using System.Data;

namespace DataBaseControlers.Class.F_Reports
{
    public partial class F_KolVorodkhorojKala
    {
        public partial class ClsViewKolVorodkhorojKala { }
    }
}
