/*
 * Holds a list of clsSang entries, each a row number and a non-negative weight, and GetWazn
 * reports their total weight. AddSang appends without checking for duplicate row numbers.
 * GetListSang returns the internal list itself, so changes a caller makes to it affect GetWazn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataBaseControlers;

namespace Elsanex
{
    class clsKupSang
    {
        //---------owner of list
        List<clsSang> ListSang = new List<clsSang>();


        //------------------------get function 
        public double GetWazn
        {
            get
            {
                return ListSang.Sum(z => z.Wazn);
            }
                               
        }

        //------------------Method
        public void AddSang(int radif, double wazn)
        {
            ListSang.Add(new clsSang() { Radif = radif, Wazn = wazn });
        }
        public List<clsSang> GetListSang()
        {
            return ListSang;
        }
    }
    class clsSang
    {
        //-------------variable
        int radif;
        double wazn;

        //-------------Property
        public int Radif
        {
            get { return radif; }
            set { radif = value; }
        }
        public double Wazn
        {
            get { return wazn; }
            // Zero is accepted; a negative value throws before the field is assigned, so a failed
            // set keeps the old weight.
            set
            {
                if (value < 0)
                    throw new Exception("-arzesh balatari az sefr");
                wazn = value;
 
            }
        }

    }
}
