/*
 * Plain data holder with three get/set properties, RowNumber, seri and CodeRahgiri, each storing
 * and returning its private field with no checks.
 */
namespace Elsanex.IxlaFen._Factor._Detial_.Form
{
    public class ClsViewFrmSeriall
    {
        private int mRowNumber;
        private string mseri;
        private string mrahgiri;

        public int RowNumber
        {
            get
            {
                return this.mRowNumber;
            }
            set
            {
                this.mRowNumber = value;
            }
        }

        public string seri
        {
            get
            {
                return this.mseri;
            }
            set
            {
                this.mseri = value;
            }
        }

        /// <summary>
        /// CodeRahgiri is backed by the field mrahgiri, whose name differs from the property's.
        /// </summary>
        public string CodeRahgiri
        {
            get
            {
                return this.mrahgiri;
            }
            set
            {
                this.mrahgiri = value;
            }
        }
    }
}
