using System;
using System.Collections.Generic;
using System.Data;

namespace DataBaseControlers.Class
{
    public partial class FV
    {
    }

    public partial class Hoghough
    {
    }
}
