/*
 * Names the database kinds the data controllers can target; SqlServer is the only one declared.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DataBaseControlers.Enums
{
    public enum EnDataBaseTypes
    {
        SqlServer
    }
}
