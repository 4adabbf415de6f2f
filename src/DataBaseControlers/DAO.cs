using System;
using System.Collections.Generic;
using System.Data;

namespace DataBaseControlers
{
    /// <summary>
    /// Runs a procedure of the database by its name with the parameters set on it, and hands back its rows.
    /// The procedures are methods of the context (Functions.*.cs) that compute their result over the tables.
    /// </summary>
    public class DAO
    {
        private readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        public void ParametersClear()
        {
            parameters.Clear();
        }

        /// <summary>Sets a parameter, named as in the procedure ("@Name"), to the value.</summary>
        public void CreateParameter(string ParameterName, object Value, DbType pDbType)
        {
            parameters[ParameterName.TrimStart('@')] = Value;
        }

        /// <summary>The rows of the procedure named, run with the parameters set.</summary>
        public DataTable ExecuteDataTable(string QuarySelect)
        {
            var db = LinqDataBaseDataContext.CurrentContext;
            switch (QuarySelect)
            {
                case "Prodact_Get_Summary_Volume_In_Month":
                    return db.Prodact_Get_Summary_Volume_In_Month(Convert.ToString(Get(ParametersName.CurrentDate)),
                        Convert.ToInt64(Get(ParametersName.WorkStationID)));
                case "Prodact_Get_Summary_Volume_In_Week":
                    return db.Prodact_Get_Summary_Volume_In_Week(Convert.ToString(Get(ParametersName.CurrentDate)),
                        Convert.ToInt64(Get(ParametersName.WorkStationID)));
                default:
                    throw new NotSupportedException(QuarySelect);
            }
        }

        private object Get(ParametersName name)
        {
            object value;
            return parameters.TryGetValue(name.ToString(), out value) ? value : null;
        }
    }
}
