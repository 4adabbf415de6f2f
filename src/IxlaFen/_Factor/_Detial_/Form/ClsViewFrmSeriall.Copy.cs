/*
 * Plain settable data holder pairing a row number with seri and CodeRahgiri strings.
 */
namespace Elsanex.IxlaFen._Factor._Detial_.Form
{
   public class ClsViewFrmSeriall
    {
        public int RowNumber { get; set; }

        public string seri { get; set; }

        public string CodeRahgiri { get; set; }
    }
}
