/*
 * Carries one entry of the list built by GetListViewRelationParameterMaliatHoghoughRiz. Each entry
 * holds the parameter's ID, pay type, OnvanParameter, DataType and Description, plus its PHoghough
 * code, name and type, all as settable properties. It repeats the layout of
 * ClsViewParameterMaliatHoghough and adds the three PHoghough strings and eleven Column
 * properties. IDType is read-only and derived from EDskmType.
 */
using System.Data.Linq;
using DataBaseControlers;
using DataBaseControlers.Class.F_Hoghough.F__DSKM;


namespace Elsanex.Menu__Hoghoug.F_Maliat
{
    public class ClsViewRelationParameterMaliatHoghoughRiz
    {
        public ClsViewRelationParameterMaliatHoghoughRiz() { }

        private byte _ID;
        public byte ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        private Utilities.EnDskmType _EDskmType;
        public Utilities.EnDskmType EDskmType
        {
            get { return _EDskmType; }
            set { _EDskmType = value; }
        }

        /// <summary>
        /// Always the byte value of EDskmType; in rows built by
        /// GetListViewRelationParameterMaliatHoghoughRiz this is the enum GetDskmTypeByValue
        /// returned for the parsed ID byte, read back as a number.
        /// </summary>
        public byte IDType
        {
            get { return (byte)_EDskmType; }
        }

        private string _OnvanParameter;
        public string OnvanParameter
        {
            get { return _OnvanParameter; }
            set { _OnvanParameter = value; }
        }

        private string _DataType;
        public string DataType
        {
            get { return _DataType; }
            set { _DataType = value; }
        }

        private string _Description;
        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }

        private string _PHoghoughCode;
        public string PHoghoughCode
        {
            get { return _PHoghoughCode; }
            set { _PHoghoughCode = value; }
        }

        private string _PHoghoughName;
        public string PHoghoughName
        {
            get { return _PHoghoughName; }
            set { _PHoghoughName = value; }
        }

        private string _PHoghoughType;
        public string PHoghoughType
        {
            get { return _PHoghoughType; }
            set { _PHoghoughType = value; }
        }

        // The eleven fields of a line of the payroll-tax file, as the file screen shows them.
        public string Column1 { get; set; }
        /// <summary>
        /// Column2, Column4 and Column9 to Column11 are doubles, and the other six are strings.
        /// </summary>
        public double Column2 { get; set; }
        public string Column3 { get; set; }
        public double Column4 { get; set; }
        public string Column5 { get; set; }
        public string Column6 { get; set; }
        public string Column7 { get; set; }
        public string Column8 { get; set; }
        public double Column9 { get; set; }
        public double Column10 { get; set; }
        public double Column11 { get; set; }
    }
}
