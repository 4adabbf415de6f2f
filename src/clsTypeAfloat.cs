/*
 * Provides InsertDefaultTypeAfloat, whose body only returns true, so every caller sees success.
 */
using System.Windows.Forms;
using DataBaseControlers;

namespace Elsanex
{
    class clsTypeAfloat
    {        
        public bool InsertDefaultTypeAfloat()
        {           
            return true;
        }
        
    }
}
