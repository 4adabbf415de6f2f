/*
 * Declares a public class with only a parameterless constructor and no members.
 */
using System.Data.Linq;
using DataBaseControlers;
using DataBaseControlers.Class.F_Hoghough.F__DSKM;


namespace Elsanex.Menu__Hoghoug.F_Maliat
{
    public class ClsViewFileParameterMaliatHoghough
    {
        public ClsViewFileParameterMaliatHoghough() { }
    }
}
