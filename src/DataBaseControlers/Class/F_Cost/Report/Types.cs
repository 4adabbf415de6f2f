using System;
using System.Collections.Generic;
using System.Data;

namespace DataBaseControlers.Class.F_Cost.Report
{
    public partial class costmachinery
    {
    }
}
