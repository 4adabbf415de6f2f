using System;
using System.Collections.Generic;
using System.Data;

namespace DataBaseControlers.Class.F_Reports.F_NewSoodVaZiyan
{
    public partial class ClsViewNewSoodVaZiyan
    {
    }
}
