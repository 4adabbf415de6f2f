/*
 * Records data-change events and discrepancy details for tables in the database behind
 * objFennotroDB, and builds helper tables and lookups around them. FillEvents writes one event
 * record per incoming row, optional login records and a row in the table's Logs table.
 * AddMoghayerat then looks up that event by code, log code and date, stores a detail record per
 * changed column, and copies the original value into both the live table and its Orginal copy.
 * Table and column names are wrapped by QuoteName and text values have their quotes doubled before
 * being joined into SQL, while numbers are rendered with the invariant culture. The remaining
 * public methods read metadata tables into small DataTables or strings.
 */
using System;
using System.Data;
using System.Collections;
using System.Linq;
using System.Data.Linq;
using System.Globalization;
using Facets;
using Utilities;
using DataBaseControlers;
using UserControls;

namespace Elsanex
{
    class clsMoghHistory
    {
        /// <summary>
        /// Data context through which every query and write in this class runs; it must be set
        /// before any method that touches the database is called.
        /// </summary>
        private clsFaDB objFennotroDB;
        private clsUTDataBase objDBDB;

        /// <summary>
        /// Wraps a name in square brackets for T-SQL and doubles any closing bracket so it can't
        /// end the identifier early; for example, a]b becomes [a]]b], and null gives [].
        /// </summary>
        private static string QuoteName(string name)
        {
            return "[" + (name ?? "").Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Renders a value as decimal text with a period separator whatever the current culture, so
        /// 1234.5 is written as 1234.5 even where the culture uses a comma; a DBNull or non-numeric
        /// value throws.
        /// </summary>
        private static string DecimalLiteral(object value)
        {
            return Convert.ToDecimal(value).ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Adds to tbl each schema column listed for tableName that tbl lacks, mapping the stored
        /// type name, compared in lower case, to a CLR type. Every added column also adds its own
        /// new row with a default set for that column only, so adding three columns yields three
        /// rows, each set in just one column. Type names not listed below add nothing.
        /// </summary>
        private void ReadMoghSchema(DataTable tbl,string tableName)
        {
            foreach (column ct in objFennotroDB.moghschema.column.Where(w => w.TableName == tableName))
            {
                System.Type currType;
                DataRow dr;
                // Existing columns are left as they are, so calling this twice on the same table
                // adds neither duplicate columns nor extra rows.
                if (tbl.Columns.Contains(ct.ColumnName))
                {
                    continue;
                }
                switch (ct.TypeName.ToLower())
                {
                    // Bool columns start at false and text columns at an empty string, while date,
                    // time and number columns start as DBNull.
                    case "bool":
                        currType = System.Type.GetType("System.Boolean");
                        tbl.Columns.Add(ct.ColumnName, currType);
                        dr = tbl.NewRow();
                        dr[ct.ColumnName] = false;
                        tbl.Rows.Add(dr);
                        break;
                    case "date":
                        currType = System.Type.GetType("System.DateTime");
                        tbl.Columns.Add(ct.ColumnName, currType);
                        dr = tbl.NewRow();
                        dr[ct.ColumnName] = DBNull.Value;
                        tbl.Rows.Add(dr);

                        break;
                    case "datetime":
                        currType = System.Type.GetType("System.DateTime");
                        tbl.Columns.Add(ct.ColumnName, currType);
                        dr = tbl.NewRow();
                        dr[ct.ColumnName] = DBNull.Value;
                        tbl.Rows.Add(dr);
                        break;
                    case "time":
                        currType = System.Type.GetType("System.DateTime");
                        tbl.Columns.Add(ct.ColumnName, currType);
                        dr = tbl.NewRow();
                        dr[ct.ColumnName] = DBNull.Value;
                        tbl.Rows.Add(dr);
                        break;
                    // Both decimal and float map to Double, not Decimal.
                    case "decimal":
                        currType = System.Type.GetType("System.Double");
                        tbl.Columns.Add(ct.ColumnName, currType);
                        dr = tbl.NewRow();
                        dr[ct.ColumnName] =DBNull.Value;
                        tbl.Rows.Add(dr);
                        break;
                    case "float":
                        currType = System.Type.GetType("System.Double");
                        tbl.Columns.Add(ct.ColumnName, currType);
                        dr = tbl.NewRow();
                        dr[ct.ColumnName] = DBNull.Value;
                        tbl.Rows.Add(dr);
                        break;
                    case "int":
                        currType = System.Type.GetType("System.Int32");
                        tbl.Columns.Add(ct.ColumnName, currType);
                        dr = tbl.NewRow();
                        dr[ct.ColumnName] =DBNull.Value;
                        tbl.Rows.Add(dr);
                        break;
                    case "char":
                        currType = System.Type.GetType("System.String");
                        tbl.Columns.Add(ct.ColumnName, currType);
                        dr = tbl.NewRow();
                        dr[ct.ColumnName] = "";
                        tbl.Rows.Add(dr);
                        break;
                    case "text":
                        currType = System.Type.GetType("System.String");
                        tbl.Columns.Add(ct.ColumnName, currType);
                        dr = tbl.NewRow();
                        dr[ct.ColumnName] = "";
                        tbl.Rows.Add(dr);
                        break;
                    case "varchar":
                        currType = System.Type.GetType("System.String");
                        tbl.Columns.Add(ct.ColumnName, currType);
                        dr = tbl.NewRow();
                        dr[ct.ColumnName] = "";
                        tbl.Rows.Add(dr);
                        break;
                    case "nvarchar":
                        currType = System.Type.GetType("System.String");
                        tbl.Columns.Add(ct.ColumnName, currType);
                        dr = tbl.NewRow();
                        dr[ct.ColumnName] = "";
                        tbl.Rows.Add(dr);
                        break;
                }
            }
        }

        /// <summary>
        /// For each row of tblEvents, stores an event record, optional login rows and a Logs entry
        /// for TableName. Code, LogCode and UserId are cast straight to int, so a DBNull or non-int
        /// value there throws and stops the loop partway, leaving the earlier rows written.
        /// </summary>
        private void FillEvents(DataTable tblEvents,string TableName,int EventType,int ErrorType)
        {
            int codemas;
            int logcode;
            int RemoteUserId;
            string EvDate;
            string EvTime;
            object Eventid;

            foreach (DataRow dr in tblEvents.Rows)
            {
                codemas = (int)dr["Code"];
                logcode = (int)dr["LogCode"];
                EvDate = dr["Date"].ToString();
                EvTime = dr["Time"].ToString();
                RemoteUserId = (int)dr["UserId"];

                // Log is fixed at 0 and LogieUserID is left null for every event created here.
                MR mr = new MR()
                {
                    TableName = TableName,
                    Event_Type = EventType,
                    Error_Type = ErrorType,
                    Event_Date = EvDate,
                    Event_Time = EvTime,
                    Master = codemas,
                    Log = 0,
                    RemoteUserID = RemoteUserId,
                    LogieUserID = null,
                };

                // Submitted at once, per row, so the event record exists before the raw SQL
                // statements below run.
                objFennotroDB.MRs.InsertOnSubmit(mr);
                objFennotroDB.SubmitChanges();
                // A non-zero remote user gets two UserLogin rows: one for the current local user,
                // and one pairing the remote user with the local-user value read from
                // ERPLocalUser. A UserId of zero writes neither.
                if (RemoteUserId != 0)
                {
                    int LocalUserID = clsPublicFunction.usr.User_ID;
                    // Date, time and the Windows user name are embedded as text literals with
                    // single quotes doubled; the user ids and login type are numbers and go in
                    // unquoted.
                    string strLoginSQLC =
                    @"INSERT INTO UserLogin
                    (
                    [User_ID]
                    ,[LocalUser]
                    ,[LoginDate]
                    ,[LoginTime]
                    ,[UserType]
                    ,LoginPC 
                    )
                    VALUES
                    (
                    "+LocalUserID+","+ LocalUserID + ",'" + EvDate.Replace("'", "''") + "','"+EvTime.Replace("'", "''")+"'," + (int)(eLoginType.User) + ",'" + System.Windows.Forms.SystemInformation.UserName.Replace("'", "''") + "')";

                    objFennotroDB.ExecuteCommand(strLoginSQLC);

                    // The second row's LocalUser comes from this lookup, not from the signed-in
                    // user.
                    LocalUserID = (int)objFennotroDB.GetTableEvalue(objFennotroDB.name, "[ERPLocalUser]", 1);

                    strLoginSQLC =
                    @"INSERT INTO UserLogin
                    (
                    [User_ID]
                    ,[LocalUser]
                    ,[LoginDate]
                    ,[LoginTime]
                    ,[UserType]
                    ,LoginPC 
                    )
                    VALUES
                    (
                  
                    " + RemoteUserId + "," + LocalUserID + ",'" + EvDate.Replace("'", "''") + "','" + EvTime.Replace("'", "''") + "'," + (int)(eLoginType.User) + ",'" + System.Windows.Forms.SystemInformation.UserName.Replace("'", "''") + "')";

                    objFennotroDB.ExecuteCommand(strLoginSQLC);
                }

                Eventid = objFennotroDB.ExecuteScalar("SELECT @@IDENTITY");

                    

                
                    // The Logs row is written with Active and Event_ID both 0. Its table name is
                    // TableName plus Logs, so a TableName of Sale writes to [SaleLogs].
                    string strLogsMR =
                @"INSERT INTO " + QuoteName(TableName + "Logs") +
                @"([Code],
                [LogCode],
                [EvDate],
                [EvTime],
                [EventType],
                [ErrorType],
                [UserId],
                [Active],
                [Event_ID])
                VALUES
                (
                " +
                codemas + "," +
                logcode + "," +
                "'" + EvDate.Replace("'", "''") + "'," +
                "'" + EvTime.Replace("'", "''") + "'," +
                EventType + "," +
                ErrorType + "," +
                RemoteUserId + "," +
                0 + "," +
                0 +
                ")";
                objFennotroDB.ExecuteCommand(strLogsMR);

            }


        }


        /// <summary>
        /// Saves one detail record per row of tblMogh and pushes each row's original value back
        /// into tableName and its Orginal copy. tblMogh must hold at least one row, because the
        /// master event is looked up from row 0's Code, OrginalLogCode and EvDate. That one id is
        /// then given to every detail.
        /// </summary>
        private void AddMoghayerat(string tableName, DataTable tblMogh,DataTable tblOrginal ,DataTable tblLog,
            DataTable dtOrginalref,DataTable dtLogref,int Event_Type,string EventDate,string EventTime)
        {
            int MasterEventId  =(int)objFennotroDB.GetTableEvalue(tableName + "Logs", "Event_ID", "Code", tblMogh.Rows[0]["Code"], "LogCode", tblMogh.Rows[0]["OrginalLogCode"], "[EvDate]", tblMogh.Rows[0]["EvDate"]);
           
            // Prints the looked-up event id to the console, framed by blank lines.
            Console.WriteLine();
            Console.WriteLine(" Event_ID=" + MasterEventId);
            Console.WriteLine();
            bool IsText ;
            string str = "";

            foreach (DataRow dr in tblMogh.Rows)
            {
                int clmn;
                // A Column value that is not an integer is stored as 0 in the detail rather than
                // failing.
                if (!Int32.TryParse(dr["Column"].ToString(), out clmn))
                    clmn = 0;
                MoghDetail md = new MoghDetail()
                {
                    Code = (int)dr["Code"],
                    LogCode = (int)dr["LogCode"],
                    Column = clmn,
                    OrginalValue = dr["OrginalValue"],
                    LogValue = dr["LogValue"],
                    OrginalLogCode = (int)dr["OrginalLogCode"],
                    EvDate = (string)dr["EvDate"],
                    EvTime = (string)dr["EvTime"],                    
                    ErrorType = (int)dr["ErrorType"],
                    OrginalEvent_ID = MasterEventId,
                    LogEvent_ID = 0,
                    Deleted = (int)dr["Deleted"],
                    User_ID = (int)dr["User_ID"],
                    EventType = Event_Type,
                    Serial = dr["Serial"].ToString()
                };
                // The detail is submitted before the try block, so it stays saved even when the
                // column lookup or the updates below fail for this row.
                objFennotroDB.MoghDetails.InsertOnSubmit(md);
                objFennotroDB.SubmitChanges();
                // Any failure in this block, such as no column with the row's code, shows an error
                // message with the exception text, and the loop goes on with the next row.
                try
                {

                    // Reset for each row; only the numeric cases below clear it.
                    IsText = true;

                    // First throws when no column matches the code. Convert.ToInt32 throws on a
                    // non-numeric Column, unlike the TryParse above.
                    string clmName = objFennotroDB.mtableColumn.First(w => w.Code == Convert.ToInt32(dr["Column"])).Name;
                    int ofTypeIndex = 0 ;
                    int.TryParse( objFennotroDB.mtableColumn.First(w => w.Code == Convert.ToInt32(dr["Column"])).TypeId.ToString(),out ofTypeIndex);

                    switch (ofTypeIndex)
                    {
                        // The original value becomes a SQL literal matched to the column's type; a
                        // date-time, for example, becomes an ISO literal with milliseconds such as
                        // '2024-03-10T14:05:00.000'.
                        case (int)SQLSERVERTYPE.XDatetime:
                            str = "'" + Convert.ToDateTime(dr["OrginalValue"]).ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) + "'";
                            break;
                        // Years 1970, 1753 and 9999 are treated as empty and written as NULL. Any
                        // other date is written as it is, as an invariant yyyy-MM-dd literal; for
                        // example, 10 March 2024 becomes '2024-03-10'.
                        case (int)SQLSERVERTYPE.XDate:
                            DateTime ms = DateTime.Now;
                            if (Convert.ToDateTime(dr["OrginalValue"]).Year == 1970 ||Convert.ToDateTime(dr["OrginalValue"]).Year ==1753||  Convert.ToDateTime(dr["OrginalValue"]).Year == 9999)
                            {
                                ms = Convert.ToDateTime(dr["OrginalValue"]);
                                str = "NULL";
                            }
                            else
                            {
                                ms = Convert.ToDateTime(dr["OrginalValue"]);
                                str = "'" + ms.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "'";
                            }
                            break;
                        // TimeSpan text is hh:mm:ss, so 14:05 is written as '14:05:00'.
                        case (int)SQLSERVERTYPE.XTime:
                            str = "'" + TimeSpan.Parse(dr["OrginalValue"].ToString()) + "'";
                            break;
                        // Booleans are written as 'True' or 'False', strings that SQL Server
                        // converts to bit.
                        case (int)SQLSERVERTYPE.XBool:
                            str = "'" + Convert.ToBoolean(dr["OrginalValue"]) + "'";
                            break;
                        // An empty string is written as SQL NULL. Other text is quoted with its
                        // single quotes doubled and has a trailing space inside the statement.
                        case (int)SQLSERVERTYPE.Xvarchar:
                            str = dr["OrginalValue"].ToString() == "" ? "NUll" :  "'" + dr["OrginalValue"].ToString().Replace("'", "''") + "' ";
                            break;
                        case (int)SQLSERVERTYPE.Xnvarchar:
                            str = dr["OrginalValue"].ToString() == "" ? "NUll" : "'" + dr["OrginalValue"].ToString().Replace("'", "''") + "' ";
                            break;
                        case (int)SQLSERVERTYPE.Xtext:
                            str = dr["OrginalValue"].ToString() == "" ? "NUll" : "'" + dr["OrginalValue"].ToString().Replace("'", "''") + "' ";
                            break;
                        case (int)SQLSERVERTYPE.Xchar:
                            str = dr["OrginalValue"].ToString() == "" ? "NUll" : "'" + dr["OrginalValue"].ToString().Replace("'", "''") + "' ";
                            break;
                        // Numeric types are written unquoted and flagged as non-text. Float uses
                        // round-trip format so the value reads back exactly.
                        case (int)SQLSERVERTYPE.Xint:
                            str = DecimalLiteral(dr["OrginalValue"]);
                            IsText = false;
                            break;
                        case (int)SQLSERVERTYPE.Xdecimal:
                            str = DecimalLiteral(dr["OrginalValue"]);
                            IsText = false;
                            break;
                        case (int)SQLSERVERTYPE.Xfloat:
                            str = Convert.ToDouble(dr["OrginalValue"]).ToString("R", CultureInfo.InvariantCulture);
                            IsText = false;
                            break;
                        case (int)SQLSERVERTYPE.Xnumeric:
                            str = DecimalLiteral(dr["OrginalValue"]);
                            IsText = false;
                            break;
                        case (int)SQLSERVERTYPE.Xmoney:
                            str = DecimalLiteral(dr["OrginalValue"]);
                            IsText = false;
                            break;
                    }

                    // Copies the row from the Orginal table into the live table only when its Code
                    // is missing there; SELECT * relies on both tables having the same columns in
                    // the same order. A failure here is ignored so the updates below still run.
                    string strInsert =
                    @"INSERT INTO " + QuoteName(tableName) + @" SELECT  *
                FROM " +
                    QuoteName(tableName + "Orginal") + " WHERE Code =  " + dr["Code"] + " AND NOT Code IN (SELECT Code FROM " + QuoteName(tableName) + ")";

                    try
                    {
                        objFennotroDB.ExecuteCommand(strInsert);
                    }
                    catch (Exception )
                    {
                    }

                    // Counts how many discrepancies the row has had, treating a NULL count as 0,
                    // so a first change sets it to 1.
                    string strUpdateCount = @"UPDATE " + QuoteName(tableName + "Orginal") + " SET MogCount = IsNull(MogCount,0) + 1 WHERE Code =  " + dr["Code"];
                    objFennotroDB.ExecuteCommand(strUpdateCount);


                    // Sets the column in the live table and stamps EvDate and EvTime from the
                    // given event date and time, which SQL Server converts through Date and Time
                    // variables. Text that won't convert fails the whole batch, and control goes
                    // to the catch.
                    string strUpdate =
                        @"DECLARE @EventTime Time;
                    DECLARE @EventDate Date;
                    SET @EventTime = '" + (EventTime ?? "").Replace("'", "''") + @"';SET @EventDate = '" + (EventDate ?? "").Replace("'", "''") + @"';
                    UPDATE " + QuoteName(tableName) + @" SET 
                    " + QuoteName(clmName) + @" = " + str + @",
                    EvDate =@EventDate,
                    EvTime =@EventTime
                    WHERE Code =  " + dr["Code"];
                    objFennotroDB.ExecuteCommand(strUpdate);

                    // The same literal is then written into the Orginal table, so both tables hold
                    // the original value for that column.
                    if (IsText == true)
                    {
                        string strUpdateOrginal =
                            @"UPDATE " + QuoteName(tableName + "Orginal") + @" SET 
                    " + QuoteName(clmName) + @" = " + str + @"
                    WHERE Code =  " + dr["Code"];
                        objFennotroDB.ExecuteCommand(strUpdateOrginal);
                    }
                    else
                    {
                        string strUpdateOrginal =
                            @"UPDATE " + QuoteName(tableName + "Orginal") + @" SET 
                    " + QuoteName(clmName) + @" = " + str + @"
                    WHERE Code =  " + dr["Code"];
                        objFennotroDB.ExecuteCommand(strUpdateOrginal);

                    }

                }
                catch (Exception ex)
                {
                    UserMessages.ShowErrorMessage("خطا در ایجاد مغایرت\r\n" + ex.Message);
                }

            }
        }

        /// <summary>
        /// Returns column names by status. A status of 2 gives every column of tblLog, and 1 gives
        /// the shared columns whose first-row values differ. Any other status gives the shared
        /// columns that fnGetTypeOfColumn reports as NOTSERVICE and whose first-row values are
        /// equal.
        /// </summary>
        public ArrayList ChangedColumns(DataTable tblOrginal, DataTable tblLog, int status)
        {
            if (status == 2)
                return new ArrayList(tblLog.Columns.Cast<DataColumn>().Select(s => s.ColumnName).ToList());
            
            ArrayList colNames = new ArrayList();
            foreach (DataColumn dc in tblOrginal.Columns)
            {
                if (tblLog.Columns.Contains(dc.ColumnName))
                {
                    if (status == 1)
                    {
                        // Values are compared as text from row 0 only, so DBNull and an empty
                        // string count as equal while 5 and 5.0 count as different. Both tables
                        // need a row, or this throws.
                        if (tblOrginal.Rows[0][dc.ColumnName].ToString() != tblLog.Rows[0][dc.ColumnName].ToString())
                            colNames.Add(dc.ColumnName);
                    }
                    else
                    {
                        // This asks the database once for each shared column.
                        if(objFennotroDB.fnGetTypeOfColumn(tblOrginal.TableName,dc.ColumnName)=="NOTSERVICE")
                            if (tblOrginal.Rows[0][dc.ColumnName].ToString() == tblLog.Rows[0][dc.ColumnName].ToString())
                                colNames.Add(dc.ColumnName);
                    }
                    
                }

            }

            return colNames;
        }

        private DataTable CreateChangeTypeTableName()
        {
            DataTable tbl = new DataTable();

            return tbl;

        }
        /// <summary>
        /// Returns the empty, column-less table from CreateChangeTypeTableName; tblName does not
        /// affect the result.
        /// </summary>
        public DataTable GettblChangesNameTable(string tblName)
        {
            DataTable tbl = CreateChangeTypeTableName();
            return tbl;
        }

        /// <summary>
        /// Returns true for every table and column.
        /// </summary>
        public bool IsSHowColumns(string tableName, string columnName)
        {

            return true;
        }
        public bool IsMasterColumns(string tableName, string columnName)
        {
            return true;

        }

        /// <summary>
        /// Builds a select of every row of the bracket-quoted table.
        /// </summary>
        public string getDeletedSelect(string dbName, string tblname)
        {
            string qry = "SELECT * FROM " + QuoteName(tblname);
            return qry;
        }

        /// <summary>
        /// Collects the Code of each metadata table named tblname, or tblname plus Orginal when
        /// Deleted is false, and keeps only codes equal to Event_ID. The result has one Event_ID
        /// row per match, so it is either empty or repeats the same id.
        /// </summary>
        public DataTable getTblSelect(string dbName, string tblname, long Event_ID, bool Deleted)
        {
            IQueryable<int> qry;
            if (Deleted)
                qry = objFennotroDB.mtable.Where(w => w.Name == tblname).Select(s => s.Code);
            else
                qry = objFennotroDB.mtable.Where(w => w.Name == tblname + "Orginal").Select(s => s.Code);

            qry = qry.Where(w => w == Event_ID);

            DataTable tbl = new DataTable();
            tbl.Columns.Add("Event_ID", Type.GetType("System.Int32"));
            foreach (int i in qry)
            {
                DataRow dr = tbl.NewRow();
                dr["Event_ID"] = i;
                tbl.Rows.Add(dr);
            }

            return tbl;
        }


        public DataTable GetDeletedData(string dbname, string tblname)
        {
            // Lists the Code of every metadata table named tblname plus Orginal, one per row in
            // Column1.
            IQueryable<int> qry = objFennotroDB.mtable.Where(w => w.Name == tblname + "Orginal").Select(s => s.Code);

            DataTable dt = new DataTable();
            dt.Columns.Add("Column1", Type.GetType("System.Int32"));
            foreach (int i in qry)
            {
                DataRow dr = dt.NewRow();
                dr["Column1"] = i;
                dt.Rows.Add(dr);
            }

            return dt;
        }

        /// <summary>
        /// Returns the first login of User_ID, in query order, that has a date, as a short date in
        /// the current culture. It returns an empty string when none has a date.
        /// </summary>
        public string GetMinUserActivityDate(int User_ID)
        {
            foreach (mtableLogin tblLogin in objFennotroDB.mtableLogin.Where(w => w.User_ID == User_ID))
            {

                if (tblLogin.LoginDate != null)
                    return ((DateTime)tblLogin.LoginDate).ToShortDateString();

            }

            return "";
        }
        /// <summary>
        /// Returns the first dated login of User_ID in query order as a current-culture short date,
        /// or an empty string when none has a date.
        /// </summary>
        public string GetMaxUserActivityDate(int User_ID)
        {
            foreach (mtableLogin tblLogin in objFennotroDB.mtableLogin.Where(w => w.User_ID == User_ID))
            {

                if (tblLogin.LoginDate != null)
                    return ((DateTime)tblLogin.LoginDate).ToShortDateString();

            }

            return "";
        }

        /// <summary>
        /// Builds the empty schema for user-activity rows: text for table name, data, message and
        /// user name, and ints for user id, user type, event id and code.
        /// </summary>
        private DataTable CreateUserActivitiesTable()
        {
            DataTable tbl = new DataTable();
            tbl.Columns.Add("TableName", Type.GetType("System.String"));
            tbl.Columns.Add("Data", Type.GetType("System.String"));
            tbl.Columns.Add("Message", Type.GetType("System.String"));
            tbl.Columns.Add("User_ID", Type.GetType("System.Int32"));
            tbl.Columns.Add("User_Name", Type.GetType("System.String"));
            tbl.Columns.Add("UserType", Type.GetType("System.Int32"));
            tbl.Columns.Add("Event_ID", Type.GetType("System.Int32"));            
            tbl.Columns.Add("Code", Type.GetType("System.Int32"));
            return tbl;

        }

        /// <summary>
        /// All three columns, ids included, are typed as strings.
        /// </summary>
        private DataTable CreateUserChangesTable()
        {
            DataTable tbl = new DataTable();
            tbl.Columns.Add("Event_ID", Type.GetType("System.String"));
            tbl.Columns.Add("Code", Type.GetType("System.String"));
            tbl.Columns.Add("TableCode", Type.GetType("System.String"));
            return tbl;
        }

        /// <summary>
        /// Maps a table name to its display name. Both .. and _ become spaces; then a metadata
        /// table with that name gives its RadifOfTable, or its Caption when that is null. With no
        /// match the adjusted name itself comes back, so Sale_Items returns Sale Items.
        /// </summary>
        internal string getRadifTableName(string dtName)
        {

            dtName = dtName.Replace("..", " ");
            dtName = dtName.Replace("_", " ");

            if (objFennotroDB.mtable.Where(w => w.Name == dtName).Count() != 0)
            {
                mtable tbl = new mtable();
                tbl = objFennotroDB.mtable.Where(w => w.Name == dtName).First();
                if (tbl != null)
                {
                    if (tbl.RadifOfTable != null)
                        return tbl.RadifOfTable;
                    else
                        return tbl.Caption;
                }
            }
            return dtName;

        }

    }
}
