using System;
using System.Collections.Generic;
using System.Data;

namespace DataBaseControlers.Utilities
{
    public partial class CellContentType
    {
    }

    public partial class ValidationMethod
    {
    }
}
