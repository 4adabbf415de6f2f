/*
 * Reads and writes shareholders in dbo.stockholder, their accounts in
 * dbo.accountheaderforstockholder, and the single-row share settings in dbo.stocksetting. Each
 * method opens its own data context and closes it before returning. Reads use ExecuteQuery with
 * column aliases so rows map onto the result classes by name, and writes go through Execute, which
 * turns {n} placeholders into numbered parameters. A shareholder's accounts are tied together by
 * an ItemID drawn from NextItemID.
 */
using System.Linq;

namespace DataBaseControlers
{
    /// <summary>A shareholder's details (dbo.stockholder, the columns the shareholders' screens keep).</summary>
    public partial class stockholder
    {
        [System.Data.Linq.Mapping.Column] public int Fld_oldID { get; set; }
        [System.Data.Linq.Mapping.Column] public string Fld_NameMember { get; set; }
        [System.Data.Linq.Mapping.Column] public string Fld_FatherName { get; set; }
        [System.Data.Linq.Mapping.Column] public string Fld_Date { get; set; }
        [System.Data.Linq.Mapping.Column] public string Fld_MelliCode { get; set; }
        [System.Data.Linq.Mapping.Column] public string Fld_PersonalCode { get; set; }
        [System.Data.Linq.Mapping.Column] public string Fld_ShenasNameDateIssue { get; set; }
        [System.Data.Linq.Mapping.Column] public string Fld_ShenasNameEmission { get; set; }
        [System.Data.Linq.Mapping.Column] public string Fld_DaftarTabtSaham { get; set; }
        [System.Data.Linq.Mapping.Column] public string Fld_Address { get; set; }
        [System.Data.Linq.Mapping.Column] public string Fld_PhoneMobile { get; set; }
        [System.Data.Linq.Mapping.Column] public double? Fld_Authenticity { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal? AccountAndSharesCode { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal? BuyerAccountCode { get; set; }
        /// <summary>
        /// Archive flag of the shareholder, written on every add and edit.
        /// </summary>
        [System.Data.Linq.Mapping.Column] public bool Fld_Archive { get; set; }

        // shareholders' list: whether the shareholder is active (an inactive one is not opened for editing)
        [System.Data.Linq.Mapping.Column] public bool? ItsActive { get; set; }
    }

    // Management: the shareholders (dbo.stockholder) and the share and purchase accounts opened for them
    // (dbo.accountheaderforstockholder), as the shareholders' screen reads and writes them.

    public partial class clsDBStockHolder
    {
        /// <summary>
        /// ID is returned as Fld_ID so ExecuteQuery can fill the Fld_ID member by name; the
        /// trailing space lets a WHERE clause be appended directly.
        /// </summary>
        private const string Select = "SELECT ID AS Fld_ID, Fld_oldID, Fld_NameMember, Fld_FatherName, Fld_Date, Fld_MelliCode, Fld_PersonalCode, Fld_ShenasNameDateIssue, "
            + "Fld_ShenasNameEmission, Fld_DaftarTabtSaham, Fld_Address, Fld_PhoneMobile, Fld_Authenticity, AccountAndSharesCode, BuyerAccountCode, Fld_Archive FROM dbo.stockholder ";

        /// <summary>The shareholder kept under that old number, into the given row; false where there is none.</summary>
        public bool GetRecordByOldID(int oldID, ref viewstockholderPATTERN row)
        {
            // The ref row is replaced only when a match is found; otherwise the caller's row is
            // left untouched.
            using (var db = new LinqDataBaseDataContext())
            {
                // With several rows under the same old number, only the first returned is taken.
                var found = db.ExecuteQuery<viewstockholderPATTERN>(Select + "WHERE Fld_oldID = {0}", oldID).FirstOrDefault();
                if (found == null)
                    return false;
                row = found;
                return true;
            }
        }

        /// <summary>How many shareholders have that number.</summary>
        public long RecordCntByID(int id)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.ExecuteQuery<int>("SELECT COUNT(*) FROM dbo.stockholder WHERE ID = {0}", id).First();
        }

        public bool AddRecord(viewstockholderPATTERN row)
        {
            // The caller supplies ID, and OwnerPercentage always starts at 0; the result is true
            // only when exactly one row went in.
            return Execute("INSERT INTO dbo.stockholder (ID, OwnerPercentage, Fld_oldID, Fld_NameMember, Fld_FatherName, Fld_Date, Fld_MelliCode, Fld_PersonalCode, "
                    + "Fld_ShenasNameDateIssue, Fld_ShenasNameEmission, Fld_DaftarTabtSaham, Fld_Address, Fld_PhoneMobile, Fld_Authenticity, AccountAndSharesCode, BuyerAccountCode, Fld_Archive) "
                    + "VALUES ({0}, 0, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10}, {11}, {12}, {13}, {14}, {15})",
                    row.Fld_ID, row.Fld_oldID, row.Fld_NameMember, row.Fld_FatherName, row.Fld_Date, row.Fld_MelliCode, row.Fld_PersonalCode, row.Fld_ShenasNameDateIssue,
                    row.Fld_ShenasNameEmission, row.Fld_DaftarTabtSaham, row.Fld_Address, row.Fld_PhoneMobile, row.Fld_Authenticity, row.AccountAndSharesCode, row.BuyerAccountCode, row.Fld_Archive) == 1;
        }

        /// <summary>Writes the row over the shareholder of its number; false where there is none.</summary>
        public bool EditRecord(viewstockholderPATTERN row)
        {
            // Every column is overwritten from the row except ID, which selects the record, and
            // OwnerPercentage, which is left as kept.
            return Execute("UPDATE dbo.stockholder SET Fld_oldID = {1}, Fld_NameMember = {2}, Fld_FatherName = {3}, Fld_Date = {4}, Fld_MelliCode = {5}, Fld_PersonalCode = {6}, "
                    + "Fld_ShenasNameDateIssue = {7}, Fld_ShenasNameEmission = {8}, Fld_DaftarTabtSaham = {9}, Fld_Address = {10}, Fld_PhoneMobile = {11}, Fld_Authenticity = {12}, "
                    + "AccountAndSharesCode = {13}, BuyerAccountCode = {14}, Fld_Archive = {15} WHERE ID = {0}",
                    row.Fld_ID, row.Fld_oldID, row.Fld_NameMember, row.Fld_FatherName, row.Fld_Date, row.Fld_MelliCode, row.Fld_PersonalCode, row.Fld_ShenasNameDateIssue,
                    row.Fld_ShenasNameEmission, row.Fld_DaftarTabtSaham, row.Fld_Address, row.Fld_PhoneMobile, row.Fld_Authenticity, row.AccountAndSharesCode, row.BuyerAccountCode, row.Fld_Archive) > 0;
        }

        /// <summary>Runs the command with its {0}, {1}, ... taking the values (none written as NULL); the rows it changed.</summary>
        internal static int Execute(string sql, params object[] values)
        {
            // Each call opens a fresh context and connection, which are closed when the using
            // block ends.
            using (var db = new LinqDataBaseDataContext())
            {
                var connection = db.Connection;
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    // Values map to placeholders by position, so "WHERE ID = {0}" with 7 becomes
                    // "WHERE ID = @p0" with @p0 = 7; "{10}" is not touched while replacing "{1}"
                    // because the closing brace differs.
                    for (int i = 0; i < values.Length; i++)
                    {
                        sql = sql.Replace("{" + i + "}", "@p" + i);
                        var parameter = command.CreateParameter();
                        parameter.ParameterName = "@p" + i;
                        // A null value would leave the parameter without a usable value, so it is
                        // sent as DBNull.
                        parameter.Value = values[i] ?? System.DBNull.Value;
                        command.Parameters.Add(parameter);
                    }
                    // The text is set only after every placeholder has been replaced; a
                    // placeholder with no matching value stays in the SQL as written.
                    command.CommandText = sql;
                    return command.ExecuteNonQuery();
                }
            }
        }

        public bool DeleteRecord(int id)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.ExecuteCommand("DELETE FROM dbo.stockholder WHERE ID = {0}", id) > 0;
        }
    }

    public partial class clsDBstockholderHesab
    {
        /// <summary>
        /// Column list shared by the account reads; ends in a space so a WHERE clause can follow.
        /// </summary>
        private const string Select = "SELECT Fld_CodeHesab, Fld_OnvanHesab, Fld_SooratHesabToGroupCode, Fld_NATURE, Fld_EType, Fld_EGroup, Fld_IsGroup, Fld_ID, ItemID FROM dbo.accountheaderforstockholder ";

        /// <summary>How many shareholders' accounts have that code.</summary>
        public long RecordCntByCodeHesab(decimal codeHesab)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.ExecuteQuery<int>("SELECT COUNT(*) FROM dbo.accountheaderforstockholder WHERE Fld_CodeHesab = {0}", codeHesab).First();
        }

        public bool GetRecordByCodeHesab(decimal codeHesab, ref accountheaderforstockholder row)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // The ref row is set only on a match, and only the first match is taken.
                var found = db.ExecuteQuery<accountheaderforstockholder>(Select + "WHERE Fld_CodeHesab = {0}", codeHesab).FirstOrDefault();
                if (found == null)
                    return false;
                row = found;
                return true;
            }
        }

        public bool AddRecord(accountheaderforstockholder row)
        {
            // The row's ItemID is written as given, so it should come from NextItemID when opening
            // a new shareholder's accounts; true only when one row went in.
            return clsDBStockHolder.Execute("INSERT INTO dbo.accountheaderforstockholder (Fld_CodeHesab, Fld_OnvanHesab, Fld_SooratHesabToGroupCode, Fld_NATURE, Fld_EType, Fld_EGroup, Fld_IsGroup, Fld_ID, ItemID) "
                    + "VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8})",
                    row.Fld_CodeHesab, row.Fld_OnvanHesab, row.Fld_SooratHesabToGroupCode, row.Fld_NATURE, row.Fld_EType, row.Fld_EGroup, row.Fld_IsGroup, row.Fld_ID, row.ItemID) == 1;
        }

        /// <summary>Writes the row over the account of its code (its link to the shareholder's item kept); false where there is none.</summary>
        public bool EditRecord(accountheaderforstockholder row)
        {
            // Fld_CodeHesab selects the row and cannot be changed here, and ItemID is left out of
            // SET so the link to the shareholder stays.
            return clsDBStockHolder.Execute("UPDATE dbo.accountheaderforstockholder SET Fld_OnvanHesab = {1}, Fld_SooratHesabToGroupCode = {2}, Fld_NATURE = {3}, Fld_EType = {4}, Fld_EGroup = {5}, "
                    + "Fld_IsGroup = {6}, Fld_ID = {7} WHERE Fld_CodeHesab = {0}",
                    row.Fld_CodeHesab, row.Fld_OnvanHesab, row.Fld_SooratHesabToGroupCode, row.Fld_NATURE, row.Fld_EType, row.Fld_EGroup, row.Fld_IsGroup, row.Fld_ID) > 0;
        }

        /// <summary>Deletes the account of that code; true once done, whether or not it was kept.</summary>
        public bool DeleteRecord(decimal codeHesab)
        {
            using (var db = new LinqDataBaseDataContext())
                db.ExecuteCommand("DELETE FROM dbo.accountheaderforstockholder WHERE Fld_CodeHesab = {0}", codeHesab);
            return true;
        }

        /// <summary>The item number the next shareholder's accounts are linked by: one above the greatest kept.</summary>
        public int NextItemID()
        {
            using (var db = new LinqDataBaseDataContext())
                return db.ExecuteQuery<int?>("SELECT MAX(ItemID) FROM dbo.accountheaderforstockholder").First().GetValueOrDefault() + 1;
        }
    }
    /// <summary>The share settings (dbo.stocksetting, one row): the share settings screen reads and keeps them.</summary>
    [System.Data.Linq.Mapping.Table(Name = "dbo.stocksetting")]
    public partial class stocksetting
    {
        /// <summary>
        /// Always 1, since EditRecord forces it before inserting.
        /// </summary>
        [System.Data.Linq.Mapping.Column(IsPrimaryKey = true)] public int ID { get; set; }
        [System.Data.Linq.Mapping.Column] public decimal CostShare { get; set; }
        /// <summary>
        /// The byte columns hold 0 to 255 only.
        /// </summary>
        [System.Data.Linq.Mapping.Column] public byte AnyShare { get; set; }
        [System.Data.Linq.Mapping.Column] public byte TODay { get; set; }
        [System.Data.Linq.Mapping.Column] public byte Concession { get; set; }
        [System.Data.Linq.Mapping.Column] public byte ProfitBuy { get; set; }
        [System.Data.Linq.Mapping.Column] public byte ProfitShare { get; set; }
        [System.Data.Linq.Mapping.Column] public float CoefficientAuthenticity { get; set; }
    }

    public partial class clsDBStockSetting
    {
        /// <summary>The kept share settings; null where none were kept yet.</summary>
        public stocksetting GetRecord()
        {
            using (var db = new LinqDataBaseDataContext())
                return db.GetTable<stocksetting>().FirstOrDefault();
        }

        /// <summary>Keeps the settings as the one row of the table.</summary>
        public bool EditRecord(stocksetting row)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var table = db.GetTable<stocksetting>();
                // The fixed key keeps exactly one row, and deleting first stops the insert from
                // meeting an existing ID 1.
                row.ID = 1;
                if (table.Any())
                    db.ExecuteCommand("DELETE FROM dbo.stocksetting");
                table.InsertOnSubmit(row);
                db.SubmitChanges();
                return true;
            }
        }
    }
}
