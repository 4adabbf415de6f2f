/*
 * Holds one parameter's ID, pay type, OnvanParameter, DataType and Description as a plain settable
 * object. IDType has no setter and is always the byte value of EDskmType, so changing EDskmType is
 * the only way to change it.
 */
using System.Data.Linq;
using DataBaseControlers;
using DataBaseControlers.Class.F_Hoghough.F__DSKM;


namespace Elsanex.Menu__Hoghoug.F_Maliat
{
    public class ClsViewParameterMaliatHoghough
    {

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

        public ClsViewParameterMaliatHoghough() { }

        /// <summary>
        /// The argument named IDType is the EDskmType enum itself and is stored in _EDskmType; the
        /// IDType property then reads it back as a byte.
        /// </summary>
        public ClsViewParameterMaliatHoghough
        (
            byte iD,
            Utilities.EnDskmType IDType,
            string onvanParameter,
            string DataType,
            string description
        )
        {
            _ID = iD;
            _EDskmType = IDType;
            _OnvanParameter = onvanParameter;
            _DataType = DataType;
            _Description = description;
        }
    }
}
