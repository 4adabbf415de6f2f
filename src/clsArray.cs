/*
 * Orders rows of double arrays by a single column: the comparer casts each object to double[] and
 * compares the entries at one column index, ascending or descending depending on a flag.
 */
using System;
using System.Data.Linq;

namespace Elsanex
{
    public static class clsArray
    {
        
        public class CompareArrayElemet : System.Collections.IComparer
        {
            private int colIndex, Asc0_Desc1;
            /// <summary>
            /// Each argument must be a double[] long enough to hold colIndex, or the cast or
            /// indexing throws. Equal values, and any NaN, yield 0.
            /// </summary>
            public int Compare(object x, object y)
            {
                double[] new_x = (double[])x;
                double[] new_y = (double[])y;
                double value1 = new_x[colIndex];
                double value2 = new_y[colIndex];
                // Flag 0 sorts ascending (3 vs 5 gives -1), 1 reverses the sign (gives 1), and any
                // other value throws on every call.
                if (Asc0_Desc1 == 0)
                {
                    if (value1 > value2)
                        return 1;
                    else if (value1 < value2)
                        return -1;
                    else return 0;
                }
                else
                    if (Asc0_Desc1 == 1)
                    {
                        if (value1 < value2)
                            return 1;
                        else if (value1 > value2)
                            return -1;
                        else return 0;
                    }
                    else
                        throw new Exception("Asc0_Desc1 is neither 0 or 1");
            }
        }
    }//class

}//namespace
