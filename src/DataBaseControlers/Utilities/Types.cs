/*
 * Two small enums name a cell's content kind and a value's validation method.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DataBaseControlers.Utilities
{
    public enum CellContentType
    {
        Alphanumeric, Numeric
    }

    public enum ValidationMethod
    {
        Constraints_LessthanOrEqualTo, None
    }
}
