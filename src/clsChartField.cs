/*
 * Holds the settings of one chart field as plain values: selected data, title, selected value and
 * table, a math-operation number, a column code, and a column format and type. Each private field
 * is read and written only through its matching property, whose getter and setter pass the value
 * through unchanged, with no checks or defaults. Nothing here reacts to a change, so callers must
 * set every value they later read; unset strings stay null and unset numbers stay zero.
 */
using System.Data.SqlClient;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;
using Facets;

namespace Elsanex
{
    public class clsChartField
    {
        private string m_SelectedData;
        private string m_Title;
        private string m_SelectedVal;
        private string m_SelectedTable;
        private int m_MathOp;
        private int m_ColumnCode;
        /// <summary>
        /// ColumnFormat and ColumnType come from the referenced libraries; while unset, both hold
        /// their type's default value.
        /// </summary>
        private ColumnFormat m_ColumnFormat;
        private ColumnType m_ColType;
        public string SelectedData
        {
            get
            {
                return m_SelectedData;
            }
            set
            {
                m_SelectedData = value;
            }
        }
        public string Title
        {
            get
            {
                return m_Title;
            }
            set
            {
                m_Title = value;
            }

        }
        public string SelectedVal
        {
            get
            {
                return m_SelectedVal;
            }
            set
            {
                m_SelectedVal = value;
            }
        }
        public string SelectedTable
        {
            get
            {
                return m_SelectedTable;
            }
            set
            {
                m_SelectedTable = value;
            }
        }
        public int MathOp
        {
            get
            {
                return m_MathOp;
            }
            set
            {
                m_MathOp = value;
            }
        }
        public int ColumnCode
        {
            get
            {
                return m_ColumnCode;
            }
            set
            {
                m_ColumnCode = value;
            }
        }
        public ColumnFormat ColumnFormat
        {
            get
            {
                return m_ColumnFormat;
            }
            set
            {
                m_ColumnFormat = value;
            }
        }
        public ColumnType ColType
        {
            get
            {
                return m_ColType;
            }
            set
            {
                m_ColType = value;
            }
        }

    }
}
