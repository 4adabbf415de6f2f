using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DataBaseControlers
{
    public partial class ClsDBMakseds
    {
    }

    public partial class ClsDBSelects
    {
        public DataBaseControlers.LinqDataBaseDataContext DataContext { get; set; }
        public ClsDBSelects() { }
        public ClsDBSelects(DataBaseControlers.LinqDataBaseDataContext dataContext) { DataContext = dataContext; }
    
        /// <summary>The phone book entry of that number as the phone book view shows it (its code is its number).</summary>
        public viewTel FindviewTel(long telID)
        {
            var t = DataContext.tels.FirstOrDefault(x => x.ID == telID);
            return t == null ? null : new viewTel { code_tel = t.ID.ToString() };
        }

        /// <summary>Whether the phone book entry already belongs to the group.</summary>
        public bool FindviewUseConcourse(long telID, long concourseID, string codeTel)
        {
            return DataContext.useconcourses.Any(u => u.telID == telID && u.concourseID == concourseID);
        }

        /// <summary>The largest value of the column over the rows that match, 0 when none do.</summary>
        public decimal GetMaxColumn<T>(System.Linq.Expressions.Expression<Func<T, decimal?>> column, System.Linq.Expressions.Expression<Func<T, bool>> where) where T : class
        {
            return DataContext.GetTable<T>().Where(where).Max(column) ?? 0;
        }
}

    public partial class ClsDBSelectsLevel
    {
        private DataSet dsSelectSettingsLevel;

        /// <summary>
        /// The level settings the level picker shows at first (table SelectSettingsLevel): the code
        /// of each level (CodeHesab10/20/30) and its floating level's name (NameLevelAfloat1/2/3).
        /// No row until a screen puts one in.
        /// </summary>
        public DataSet DsSelectSettingsLevel
        {
            get
            {
                if (dsSelectSettingsLevel == null)
                {
                    dsSelectSettingsLevel = new DataSet("DsSelectSettingsLevel");
                    DataTable table = dsSelectSettingsLevel.Tables.Add("SelectSettingsLevel");
                    foreach (string column in new[] { "CodeHesab10", "CodeHesab20", "CodeHesab30" })
                        table.Columns.Add(column, typeof(long));
                    foreach (string column in new[] { "NameLevelAfloat1", "NameLevelAfloat2", "NameLevelAfloat3" })
                        table.Columns.Add(column, typeof(string));
                }
                return dsSelectSettingsLevel;
            }
        }
    }

    public partial class ClsDBcalendar
    {
        public partial class CalendarPropertiesSet { }
        public partial class CalendarPropertiesList { }
    }

    public partial class clsDBAccountDetail
    {
        /// <summary>The visitors' detail accounts of the status given, by code.</summary>
        public List<clsViewAccountDetail> GetListAccountDetail(global::Utilities.EnAccountStatus status)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.GetTable<clsViewAccountDetail>().Where(a => a.AccountStatus == (int)status).OrderBy(a => a.hesabCode).ToList();
        }

        /// <summary>Keeps the statuses chosen for the rows.</summary>
        public void SaveAccountStatus(IEnumerable<clsViewAccountDetail> rows)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var table = db.GetTable<clsViewAccountDetail>();
                foreach (var row in rows)
                {
                    var stored = table.SingleOrDefault(a => a.RecordID == row.RecordID);
                    if (stored != null)
                        stored.AccountStatus = row.AccountStatus;
                }
                db.SubmitChanges();
            }
        }

        /// <summary>The approved row becomes an account (under its master account, without floating levels) and leaves
        /// the list; false, with nothing written, when an account of its code exists.</summary>
        public bool AccountDetailToHesab(clsViewAccountDetail row)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                if (db.hesabs.Any(h => h.code == row.hesabCode))
                    return false;
                db.hesabs.InsertOnSubmit(new hesab { code = row.hesabCode, title = row.Onvan, Code_Hesab_kol = row.MasterCode, LevelAfloatID1 = -1, LevelAfloatID2 = -1, LevelAfloatID3 = -1 });
                var table = db.GetTable<clsViewAccountDetail>();
                table.DeleteAllOnSubmit(table.Where(a => a.RecordID == row.RecordID));
                db.SubmitChanges();
                return true;
            }
        }
    }

    public partial class clsDBAshkhas
    {
        public DataBaseControlers.user CurrentUser { get; set; }
        public clsDBAshkhas(DataBaseControlers.user currentUser, string service) { CurrentUser = currentUser; }
    }

    public partial class clsDBChart
    {
        public DataBaseControlers.user CurrentUser { get; set; }
        public global::Utilities.EnSetrr ESetrr { get; set; }
        public clsDBChart(global::Utilities.EnSetrr eSetrr, DataBaseControlers.user currentUser) { ESetrr = eSetrr; CurrentUser = currentUser; }

        // charts: the series a chart draws, one row a value (Col: the series, L the labels or values, S1.. the others)
        /// <summary>The balance (debit less credit) of each account that has voucher rows in the user's financial year, by code (Col 'L').</summary>
        public System.Data.DataTable MandeHesab()
        {
            return Series("L", Balances().Select(b => (object)(long)b.Balance));
        }

        /// <summary>The titles of the same accounts, in the same order (Col 'S3').</summary>
        public System.Data.DataTable MandeHesabS3()
        {
            return Series("S3", Balances().Select(b => (object)b.Title));
        }

        /// <summary>Each month of the sales lines of the user's financial year: its label (Col 'L', yyyy/MM), its sales (S1) and its gross profit, sales
        /// less their cost (S2).</summary>
        public System.Data.DataTable DataSaleProfit()
        {
            List<ViewSodNakhalesForoush> lines;
            using (var db = new LinqDataBaseDataContext())
                lines = db.GetTable<ViewSodNakhalesForoush>().Where(v => string.Compare(v.Tarikh, CurrentUser.StartDate) >= 0 && string.Compare(v.Tarikh, CurrentUser.EndDate) <= 0).ToList();
            var months = lines.Where(v => (v.Tarikh ?? "").Length >= 7).GroupBy(v => v.Tarikh.Substring(0, 7)).OrderBy(g => g.Key).ToList();
            var table = Series("L", months.Select(g => (object)g.Key));
            foreach (var g in months)
                table.Rows.Add("S1", g.Sum(v => v.MablaghForoush));
            foreach (var g in months)
                table.Rows.Add("S2", g.Sum(v => v.MablaghForoush) - g.Sum(v => v.MablaghKharid));
            return table;
        }

        private static System.Data.DataTable Series(string col, IEnumerable<object> values)
        {
            var table = new System.Data.DataTable("Chart");
            table.Columns.Add("Col", typeof(string));
            table.Columns.Add("Value", typeof(object));
            foreach (var value in values)
                table.Rows.Add(col, value);
            return table;
        }

        private class AccountBalance
        {
            public decimal Code;
            public string Title;
            public decimal Balance;
        }

        /// <summary>Of the voucher rows dated in the user's financial year.</summary>
        private List<AccountBalance> Balances()
        {
            var table = global::Utilities.GeneralFun.TableFill("SELECT r.[code], h.[title], SUM(r.[bedeh]) - SUM(r.[bestan]) AS [mandeh] FROM [dbo].[rooz] r"
                + " INNER JOIN [dbo].[roozheader] rh ON rh.[CodeRooz] = r.[CodeRooz] AND rh.[Date] >= @p0 AND rh.[Date] <= @p1"
                + " LEFT JOIN [dbo].[hesab] h ON h.[code] = r.[code] GROUP BY r.[code], h.[title] ORDER BY r.[code]", CurrentUser.StartDate, CurrentUser.EndDate);
            return table.Rows.Cast<System.Data.DataRow>().Select(r => new AccountBalance
            {
                Code = Convert.ToDecimal(r["code"]), Title = Convert.ToString(r["title"]), Balance = Convert.ToDecimal(r["mandeh"])
            }).ToList();
        }
    }

    public partial class clsDBChekAmaliat
    {
    }

    public partial class clsDBChekAmaliatHesab
    {
    }

    public partial class clsDBChekHeader
    {
    }

    public partial class clsDBChekLevel
    {
    }

    public partial class clsDBChekRooz
    {
    }

    public partial class clsDBClienteleClubGroup
    {
    }

    public partial class clsDBCnfHesab
    {
        // order payment: the levels of the cash-box account
        readonly string connection;

        public clsDBCnfHesab(string connection, user currentUser)
        {
            this.connection = connection;
        }

        /// <summary>The group (parent) of the account; 0 when the account isn't in the chart.</summary>
        public long GetHesabCodeGroup(long codeHesab)
        {
            using (var db = new LinqDataBaseDataContext(connection))
                return (long)(db.GetTable<hesab>().Where(h => h.code == codeHesab).Select(h => h.Code_Hesab_kol).FirstOrDefault() ?? 0);
        }

        /// <summary>The general (kol) account over the group: the group's own parent.</summary>
        public long GetHesabCodeKol(long codeGroup)
        {
            return GetHesabCodeGroup(codeGroup);
        }

        /// <summary>The subsidiary (moein) account: the account itself where the chart holds it, else 0.</summary>
        public long GetHesabCodeMoeen(long codeHesab)
        {
            using (var db = new LinqDataBaseDataContext(connection))
                return db.GetTable<hesab>().Any(h => h.code == codeHesab) ? codeHesab : 0;
        }
    }

    public partial class clsDBCommon
    {
        /// <summary>
        /// The fiscal years up to the given one, as the ID/Name table a year choice lists (ID the year,
        /// Name its title).
        /// </summary>
        public System.Data.DataTable GetYears(int salmali, string expressionTable)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Columns.Add("ID", typeof(string));
            dt.Columns.Add("Name", typeof(string));
            using (var db = new LinqDataBaseDataContext())
                foreach (var y in System.Linq.Enumerable.ToList(System.Linq.Queryable.OrderBy(System.Linq.Queryable.Where(db.salmalis, p => p.year_id <= salmali), p => p.year_id)))
                    dt.Rows.Add(y.year_id.ToString(), y.title);
            return dt;
        }

        /// <summary>
        /// Which of the three floating levels are switched on, and their titles: settings HESAB_LEVEL1..3
        /// ("1" or "True" is on) and LEVEL1..3 of dbo.cnf. A level without a setting is off.
        /// </summary>
        public void GetActiveLevelAfloat(out bool HESAB_LEVEL1, out string LEVEL1, out bool HESAB_LEVEL2, out string LEVEL2,
            out bool HESAB_LEVEL3, out string LEVEL3, global::Utilities.EnSetrr ESetrr)
        {
            System.Collections.Generic.Dictionary<string, string> c;
            using (var db = new LinqDataBaseDataContext())
                c = System.Linq.Enumerable.ToDictionary(System.Linq.Queryable.Where(db.cnfs, p => p.code.StartsWith("HESAB_LEVEL") || p.code.StartsWith("LEVEL")), p => p.code.ToUpper(), p => p.txt ?? "");
            System.Func<string, string> get = k => c.ContainsKey(k) ? c[k] : "";
            System.Func<string, bool> on = k => get(k) == "1" || get(k).ToLower() == "true";
            HESAB_LEVEL1 = on("HESAB_LEVEL1"); LEVEL1 = get("LEVEL1");
            HESAB_LEVEL2 = on("HESAB_LEVEL2"); LEVEL2 = get("LEVEL2");
            HESAB_LEVEL3 = on("HESAB_LEVEL3"); LEVEL3 = get("LEVEL3");
        }
    }

    public partial class clsDBCurrentUserCreator
    {
        /// <summary>Records what the user did (a deletion of the kind given) to the records of the key.</summary>
        public static void StDoEditDataBase(user currentUser, Elsanex.CurrentUserCreator_primeryKey key, object oldRecord, global::Utilities.EnDelChek action)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.CurrentUserCreators.InsertOnSubmit(new CurrentUserCreator { UserId = currentUser == null ? 0 : currentUser.ID, Month = key.Month, Action = (int)action, Tarikh = DateTime.Now });
                db.SubmitChanges();
            }
        }
    }

    public partial class clsDBDailyStatus
    {
        public partial class DailyStatusPropertiesSet { }
    }

    public partial class clsDBDorehShilat
    {
    }

    public partial class clsDBFactor
    {
        public enum EnDBErrFactor { Succsess, FactorClosed, FactorRowsDeleted, ChkKolMablagh }

        // order payment: the order's invoice kept under an account (FactorRequest), its rows, and its settlement
        readonly string connection;

        public clsDBFactor(string connection, user currentUser)
        {
            this.connection = connection;
        }

        /// <summary>
        /// The order's invoice of the account into the data set: its header (payable total, number of cheques given for it)
        /// and its rows (View: their totals, discountable prices and discounts, as whole rials).
        /// </summary>
        public void DoFillDstFacoRequest(long codeHesab, ref DstFactor dstFactor)
        {
            if (dstFactor == null)
                dstFactor = new DstFactor();
            dstFactor.HeaderData.Clear();
            DataTable view = dstFactor.View;
            view.Clear();
            foreach (string column in new[] { "KOL_PRICE", "KOL_PRICE_TAK", "KOL_PRICE_TAK_SINGLE", "KOL_PRICE_NOT_TAK_SINGLE", "TAKHFIF_SINGLE" })
                if (!view.Columns.Contains(column))
                    view.Columns.Add(column, typeof(long));
            using (var db = new LinqDataBaseDataContext(connection))
            {
                FactorRequest header = db.FactorRequests.SingleOrDefault(f => f.CodeHesab == codeHesab);
                if (header == null)
                    return;
                string code = codeHesab.ToString();
                DstFactor.HFactorRow row = dstFactor.HeaderData.NewHFactorRow();
                row.kol_price = (long)header.kol_price;
                row.tedad_ch = db.OrderCheks.Count(c => c.CodeCharge == code);
                dstFactor.HeaderData.AddHFactorRow(row);
                foreach (FactorRequestRow r in db.FactorRequestRows.Where(r => r.CodeHesab == codeHesab).OrderBy(r => r.ID))
                    view.Rows.Add(r.KOL_PRICE, r.KOL_PRICE_TAK, r.KOL_PRICE_TAK_SINGLE, r.KOL_PRICE_NOT_TAK_SINGLE, r.TAKHFIF_SINGLE);
            }
        }

        /// <summary>
        /// Settles the order's invoice: how it was paid (cash into the cash-box account, card through the terminal's
        /// account), its discounts and the debit/credit left. An invoice without rows (or gone) is refused
        /// (FactorRowsDeleted), one settled already is left as it is (FactorClosed).
        /// </summary>
        public EnDBErrFactor DoUpdateNaghd(long codeHesab, long codeNaghd, long hesabPos, long naghd, long mablaghPos, long takhfifRadifi, int tedadChek,
            long mablaghTakhfif, decimal darsadTakhfif, long bedBes)
        {
            using (var db = new LinqDataBaseDataContext(connection))
            {
                FactorRequest header = db.FactorRequests.SingleOrDefault(f => f.CodeHesab == codeHesab);
                if (header == null || !db.FactorRequestRows.Any(r => r.CodeHesab == codeHesab))
                    return EnDBErrFactor.FactorRowsDeleted;
                if (header.Tasvieh)
                    return EnDBErrFactor.FactorClosed;
                header.CodeNaghd = codeNaghd;
                header.HesabPos = hesabPos;
                header.Naghd = naghd;
                header.MablaghPos = mablaghPos;
                header.TakhfifRadifi = takhfifRadifi;
                header.MablaghTakhfif = mablaghTakhfif;
                header.DarsadTakhfif = darsadTakhfif;
                header.BedBes = bedBes;
                header.Tasvieh = true;
                db.SubmitChanges();
                return EnDBErrFactor.Succsess;
            }
        }

        /// <summary>
        /// The order of the account as the payment screen takes it: its payable total (in rials, not rounded), the sum of its
        /// rows before their discounts, and the account as the customer's; null when the account has no order.
        /// </summary>
        public clsOrders GetOrder(long codeHesab)
        {
            using (var db = new LinqDataBaseDataContext(connection))
            {
                FactorRequest header = db.FactorRequests.SingleOrDefault(f => f.CodeHesab == codeHesab);
                if (header == null)
                    return null;
                long total = (long)header.kol_price;
                return new clsOrders
                {
                    CodeHesabCustomer = codeHesab.ToString(),
                    CodeCharge = codeHesab.ToString(),
                    dberrRoundDarsad = global::Utilities.EnDarParVam.PVamTotal_Factor,
                    dberrRoundFactor = global::Utilities.EnDarParVamRound.Rial,
                    pric_count = total,
                    PricRound = total,
                    sum_price = db.FactorRequestRows.Where(r => r.CodeHesab == codeHesab).Sum(r => (long?)r.KOL_PRICE_NOT_TAK_SINGLE) ?? 0
                };
            }
        }
    }

    public partial class clsDBFactorRoozH
    {
    }

    public partial class clsDBFeedingStructure
    {
        public partial class FeedingStructurePropertiesSet { }
        public partial class FeedingStructuresDateRangePropertiesList { }
    }

    public partial class clsDBFishery
    {
        public partial class ObjectType { }
    }

    public partial class clsDBFisheryReports
    {
        public static class ReportType
        {
            public const string Factor = "Factor";
        }
    }

    public partial class clsDBGroups
    {
        public DataBaseControlers.user CurrentUser { get; set; }
        public clsDBGroups(DataBaseControlers.user currentUser) { CurrentUser = currentUser; }
    
        /// <summary>The name of the club group of that code, empty when there is none.</summary>
        public string SetNameSelectedIndexChange(int code)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.clienteleclubgroups.Where(g => g.Code == code).Select(g => g.GroupName).FirstOrDefault() ?? "";
        }
}

    public partial class clsDBHadafFrosh
    {
        public DataBaseControlers.LinqDataBaseDataContext DataContext { get; set; }
        public clsDBHadafFrosh(DataBaseControlers.LinqDataBaseDataContext dataContext) { DataContext = dataContext; }

        /// <summary>The sales target lines of the account and warehouse (null: of every one), in line order: the line's
        /// number, goods code and count, under the captions the entry grid shows.</summary>
        public System.Data.DataTable SelectHadafFrosh(decimal? codeHesab, decimal? codeAnbar)
        {
            var table = new System.Data.DataTable("hadaf_frosh");
            table.Columns.Add("recIndex", typeof(int)).Caption = "#";
            table.Columns.Add("code_cala", typeof(string)).Caption = "کد کالا";
            table.Columns.Add("tedad", typeof(decimal)).Caption = "تعداد";
            foreach (var v in DataContext.GetTable<viewHadafFrosh>().OrderBy(v => v.recIndex).ToList()
                .Where(v => (codeHesab == null || v.code_hesab == codeHesab) && (codeAnbar == null || v.code_anbar == codeAnbar)))
                table.Rows.Add(v.recIndex, v.kod_cala, v.tedad);
            return table;
        }

        /// <summary>Keeps the goods and count of the entry grid's row in its line; a row with no line yet becomes a new
        /// line of the account and warehouse, dated that day.</summary>
        public void SaveHadafFrosh(System.Data.DataRow row, decimal? codeHesab, decimal? codeAnbar, string date)
        {
            var lines = DataContext.GetTable<viewHadafFrosh>();
            viewHadafFrosh line = row["recIndex"] is int ? lines.SingleOrDefault(v => v.recIndex == (int)row["recIndex"]) : null;
            if (line == null)
            {
                line = new viewHadafFrosh { Date = date, code_hesab = codeHesab ?? 0, code_anbar = (int)(codeAnbar ?? 0) };
                lines.InsertOnSubmit(line);
            }
            line.kod_cala = row["code_cala"] as string;
            int code;
            line.code_cala = int.TryParse(line.kod_cala, out code) ? code : 0;
            line.tedad = row["tedad"] is decimal ? (decimal)row["tedad"] : 0;
            DataContext.SubmitChanges();
            row["recIndex"] = line.recIndex;
        }
    }

    public partial class clsDBHesab
    {
        public static clsHesabManager objManager { get; } = new clsHesabManager();
    }

    /// <summary>The templates hidden from users (table dbo.hidentemplate).</summary>
    public partial class clsDBHidenTemplate
    {
        /// <summary>Every template hidden from a user, with the user's names.</summary>
        public List<ViewHidenTemplate> SelectAll()
        {
            using (var db = new LinqDataBaseDataContext())
                return (from h in db.hidentemplates
                        join u in db.user on h.IDUser equals u.ID
                        orderby h.IDUser, h.ID
                        select new { h.ID, h.IDUser, u.user_name, u.Name, u.Family }).ToList()
                    .Select(r => new ViewHidenTemplate { ChkTemplate_ID = r.ID, iduser = r.IDUser, UserName = r.user_name, fullname = (r.Name + " " + r.Family).Trim() }).ToList();
        }

        /// <summary>The users who have hidden templates, once each.</summary>
        public List<ViewHidenTemplate> SelectUser()
        {
            return SelectAll().GroupBy(h => h.iduser).Select(g => g.First()).ToList();
        }

        /// <summary>The rows of the query as choices (their ID column), which also read as the users of those IDs.</summary>
        public clsCBOList SelectCBO(string query)
        {
            var list = new clsCBOList();
            foreach (DataRow row in DBRoozHeader.Query(query).Rows)
                list.Add(new clsCBO { LeafId = Convert.ToInt64(row[row.Table.Columns.Contains("ID") ? "ID" : row.Table.Columns[0].ColumnName]) });
            return list;
        }

        /// <summary>Takes the templates back from their users.</summary>
        public void DeleteRecords(List<hidentemplate> rows)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                foreach (hidentemplate row in rows)
                    db.hidentemplates.DeleteAllOnSubmit(db.hidentemplates.Where(h => h.ID == row.ID && h.IDUser == row.IDUser));
                db.SubmitChanges();
            }
        }
    }

    /// <summary>Choices read from a query; as users, the users whose IDs they are.</summary>
    public class clsCBOList : List<clsCBO>
    {
        public static implicit operator List<user>(clsCBOList list)
        {
            var ids = list.Select(c => (int)c.LeafId).ToList();
            using (var db = new LinqDataBaseDataContext())
                return db.user.Where(u => ids.Contains(u.ID)).ToList();
        }
    }

    public partial class clsDBLevelAfloatPoint
    {
    }

    public partial class clsDBLevelAfloatRelation
    {
        public DataBaseControlers.user CurrentUser { get; set; }
        public clsDBLevelAfloatRelation(DataBaseControlers.user currentUser) { CurrentUser = currentUser; }
    }

    public partial class clsDBLevelAfloats
    {
    }

    public partial class clsDBLevels
    {
        /// <summary>The level number of each level of the chart of accounts.</summary>
        public static System.Collections.Generic.Dictionary<LevelHesab, int> LevelHesabDictionary { get; } = new System.Collections.Generic.Dictionary<LevelHesab, int> { { LevelHesab.Kol, 1 }, { LevelHesab.Moin, 2 }, { LevelHesab.Tafsili, 3 } };
    }

    public partial class clsDBOtherControler
    {
    }

    public partial class clsDBParameter
    {
        public string FieldsName { get; set; }
        public string FieldsValue { get; set; }
        public string SympolInEquality { get; set; }
    }

    public partial class clsDBRasChek
    {
        /// <summary>The cheque receipts of the date (yyyy/MM/dd), by row; none for a date that is not one.</summary>
        public List<raschek> GetDataRasChekTate(string date)
        {
            DateTime day;
            if (!DateTime.TryParseExact(date, "yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out day))
                return new List<raschek>();
            using (var db = new LinqDataBaseDataContext())
                return db.rascheks.Where(r => r.Date_ch == day).OrderBy(r => r.Radif_Chek).ToList();
        }

        /// <summary>The cheques of the operation and side (received or paid) dated in the month (Persian) of this year.</summary>
        public List<ViewListChek> GetDataViewListChek(global::Utilities.EnD_P side, global::Utilities.EnAmaliatChek operation, int month)
        {
            string prefix = global::Utilities.PersianDate.Today.Year.ToString("0000") + "/" + month.ToString("00") + "/";
            using (var db = new LinqDataBaseDataContext())
                return db.ViewListCheks.Where(c => c.D_P == (int)side && c.TypeAmaliat == (int)operation && c.Tarikh.StartsWith(prefix))
                    .OrderBy(c => c.Tarikh).ThenBy(c => c.Number).ToList();
        }

        /// <summary>Deletes the receipts, so that they may be taken again.</summary>
        public void DoDelete(List<raschek> receipts)
        {
            var keys = receipts.Select(r => r.Radif_Chek).ToList();
            using (var db = new LinqDataBaseDataContext())
            {
                db.rascheks.DeleteAllOnSubmit(db.rascheks.Where(r => keys.Contains(r.Radif_Chek)));
                db.SubmitChanges();
            }
        }

        /// <summary>Puts back the receipts of the list that are no longer in the table.</summary>
        public void DoRestorRas(List<raschek> receipts)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var kept = db.rascheks.Select(r => r.Radif_Chek).ToList();
                foreach (var r in receipts.Where(r => !kept.Contains(r.Radif_Chek)))
                    db.rascheks.InsertOnSubmit(new raschek { Radif_Chek = r.Radif_Chek, Date_ch = r.Date_ch, Date_ch2 = r.Date_ch2, Mablagh = r.Mablagh, Number_Chek = r.Number_Chek, Description = r.Description, San_No = r.San_No, Day = r.Day, shobe = r.shobe, sh_hesab = r.sh_hesab });
                db.SubmitChanges();
            }
        }

        /// <summary>Writes the edited fields of the receipts (number, amount, series, branch, account, day, description) back, by row.</summary>
        public void DoUpdate(List<raschek> receipts)
        {
            var edited = receipts.ToDictionary(r => r.Radif_Chek);
            var keys = edited.Keys.ToList();
            using (var db = new LinqDataBaseDataContext())
            {
                foreach (var row in db.rascheks.Where(r => keys.Contains(r.Radif_Chek)))
                {
                    var r = edited[row.Radif_Chek];
                    row.Number_Chek = r.Number_Chek; row.Mablagh = r.Mablagh; row.San_No = r.San_No; row.shobe = r.shobe;
                    row.sh_hesab = r.sh_hesab; row.Day = r.Day; row.Description = r.Description;
                }
                db.SubmitChanges();
            }
        }
    }

    public partial class clsDBRooz
    {
    }

    public partial class clsDBRoozAnnex
    {
    }

    public partial class clsDBRoozHeader
    {
        public List<clsDBRooz> fk_DBRoozBody { get; set; } = new List<clsDBRooz>();
        public long UserId { get; set; }
    }

    public partial class clsDBRoozUser
    {
    }

    public partial class clsDBSMSPattern
    {
        public int ID { get; set; }
        public LinqDataBaseDataContext LinqDB { get; set; } = new LinqDataBaseDataContext();
        public global::Utilities.EnSetrr Setrr { get; set; }
        public smspattern SMSPattern { get; set; } = new smspattern();
    }

    public partial class clsDBSMSPatternItems
    {
        public global::Utilities.EnSetrr Setrr { get; set; }
        public DataBaseControlers.smspatternitem smspatternitem { get; set; }
    }

    public partial class clsDBSSharh
    {
        /// <summary>The titles whose column compares with the value as the parameter says (such as Sharh_Group = 2), by code.</summary>
        public System.Collections.Generic.List<ssharh> fetchlist(clsDBParameter parameter, string title, int code)
        {
            using (var db = new LinqDataBaseDataContext())
                return System.Linq.Enumerable.ToList(db.ExecuteQuery<ssharh>(
                    "SELECT * FROM [dbo].[ssharh] WHERE [" + parameter.FieldsName + "] " + parameter.SympolInEquality + " {0} ORDER BY [Code]",
                    parameter.FieldsValue));
        }

        /// <summary>The description of that code (null where there is none), to delete through this class.</summary>
        public int Code { get; private set; }

        public clsDBSSharh Gettssharh(int code)
        {
            using (var db = new LinqDataBaseDataContext())
                return System.Linq.Enumerable.Any(db.ssharhs, s => s.Code == code) ? new clsDBSSharh { Code = code } : null;
        }

        /// <summary>Deletes the description of the code read by Gettssharh.</summary>
        public void Delete()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.ssharhs.DeleteAllOnSubmit(System.Linq.Enumerable.Where(db.ssharhs, s => s.Code == Code));
                db.SubmitChanges();
            }
        }
    }

    public partial class clsDBStockHolder
    {
    }

    public partial class clsDBStockHolderBuy
    {
    }

    public partial class clsDBStockSetting
    {
        public DataBaseControlers.user CurrentUser { get; set; }
        public clsDBStockSetting(DataBaseControlers.user currentUser, string service) { CurrentUser = currentUser; }
    }

    public partial class clsDBStore
    {
    }

    public partial class clsDBSubAgent
    {
        public DataBaseControlers.user CurrentUser { get; set; }
        public clsDBSubAgent(DataBaseControlers.user currentUser) { CurrentUser = currentUser; }
    }

    public partial class clsDBTel
    {
        public DataBaseControlers.user CurrentUser { get; set; }
        public clsDBTel(DataBaseControlers.user currentUser) { CurrentUser = currentUser; }
        public clsDBTel(DataBaseControlers.user currentUser, string service) : this(currentUser) { }
    
        /// <summary>The club members: phone book entries that belong to a club group, with the group's name and
        /// their first three mobile numbers.</summary>
        public System.Collections.Generic.List<TFClienteleClubCustomerResult> getPhoneBookforCustomer()
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var groups = db.clienteleclubgroups.ToList();
                var mobiles = db.telmobiles.ToList();
                return db.tels.Where(t => t.ClienteleClubGroupID != null).OrderBy(t => t.ID).ToList().Select(t =>
                {
                    var m = mobiles.Where(x => x.TelID == t.ID).OrderBy(x => x.ID).ToList();
                    System.Func<int, telmobile> at = i => i < m.Count ? m[i] : null;
                    return new TFClienteleClubCustomerResult
                    {
                        TelID = (int)t.ID,
                        PBD_ID = (int)t.ID,
                        CustomerName = t.Name,
                        name = t.Name,
                        CodeHesab = t.CodeHesab?.ToString(),
                        groupID = t.ClienteleClubGroupID.Value,
                        GroupName = groups.Where(g => g.Code == t.ClienteleClubGroupID).Select(g => g.GroupName).FirstOrDefault(),
                        Mobile1 = at(0)?.Mobile, onvanMobile1 = at(0)?.Onvan,
                        Mobile2 = at(1)?.Mobile, onvanMobile2 = at(1)?.Onvan,
                        Mobile3 = at(2)?.Mobile, onvanMobile3 = at(2)?.Onvan,
                    };
                }).ToList();
            }
        }

        /// <summary>Adds a customer with one mobile number to the club group of the code given; the new entry's
        /// number.</summary>
        public double? AddCustomerClub(string customerName, string mobile, int groupID)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var t = new tel { Name = customerName, ClienteleClubGroupID = groupID };
                db.tels.InsertOnSubmit(t);
                db.SubmitChanges();
                db.telmobiles.InsertOnSubmit(new telmobile { TelID = t.ID, Mobile = mobile, Onvan = "همراه" });
                db.SubmitChanges();
                return t.ID;
            }
        }

        /// <summary>Takes the member of that mobile number and account code out of the club (the phone book
        /// keeps the entry); whether there was one.</summary>
        public bool DoDelCustomerClubMember(string mobile, string codeHesab)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var ids = db.telmobiles.Where(m => m.Mobile == mobile).Select(m => m.TelID).ToList();
                var members = db.tels.Where(t => ids.Contains(t.ID) && t.ClienteleClubGroupID != null).ToList()
                    .Where(t => (t.CodeHesab?.ToString() ?? "") == (codeHesab ?? "")).ToList();
                members.ForEach(t => t.ClienteleClubGroupID = null);
                db.SubmitChanges();
                return members.Count > 0;
            }
        }
}

    public partial class clsDBTelDetails
    {
        public DataBaseControlers.user CurrentUser { get; set; }
        public clsDBTelDetails(DataBaseControlers.user currentUser) { CurrentUser = currentUser; }
    
        /// <summary>Whether a club member (the one of that entry, or any when none is given) has no mobile number,
        /// so that no greeting can reach them.</summary>
        public bool IncompleteChecking(long? telID)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var members = db.tels.Where(t => t.ClienteleClubGroupID != null && (telID == null || t.ID == telID)).Select(t => t.ID).ToList();
                var withMobile = db.telmobiles.Where(m => m.Mobile != null && m.Mobile != "").Select(m => m.TelID).ToList();
                return members.Any(id => !withMobile.Contains(id));
            }
        }
}

    public partial class clsDBTelMobile
    {
        public DataBaseControlers.user CurrentUser { get; set; }
        public clsDBTelMobile(DataBaseControlers.user currentUser, string service) { CurrentUser = currentUser; }
    }

    public partial class clsDBTelPhone
    {
        public DataBaseControlers.user CurrentUser { get; set; }
        public clsDBTelPhone(DataBaseControlers.user currentUser, string service) { CurrentUser = currentUser; }
    }

    public partial class clsDBTitle
    {
    }

    public partial class clsDBUseConcourse
    {
        public DataBaseControlers.LinqDataBaseDataContext DataContext { get; set; }
        public clsDBUseConcourse(DataBaseControlers.LinqDataBaseDataContext dataContext) { DataContext = dataContext; }
    
        /// <summary>Adds the phone book entry to the group under the number given.</summary>
        public void addUseConcourse(long telID, string codeTel, long concourseID, decimal code)
        {
            DataContext.useconcourses.InsertOnSubmit(new useconcourse { telID = telID, code_tel = codeTel, concourseID = (int)concourseID, code = code });
            DataContext.SubmitChanges();
        }
}

    public partial class clsDB_Column
    {
        /// <summary>Where the column's data comes from (EMPTY: it has none).</summary>
        public global::Utilities.AccessLevels.ColumnDataOrigins CDORG { get; set; }
    }

    public partial class clsDB_MarkazRoozHoghough
    {
        /// <summary>The kind of report file the screens print, by language.</summary>
        public static readonly Dictionary<string, global::Utilities.We_Cr> We_Cr = new Dictionary<string, global::Utilities.We_Cr>
        {
            { "fa", global::Utilities.We_Cr.CrystalEn }, { "en", global::Utilities.We_Cr.WestEn },
        };
        public partial class MarkazRoozHoghoughPropertiesList { }

        /// <summary>The payroll days of each person in each cost centre, by person and cost centre (ID first, as the edit dialog takes it).</summary>
        public static DataTable GetMarkazRoozHoghoughTable(user currentUser, global::Utilities.Visualgo query, global::Utilities.EnSetrr mode, MarkazRoozHoghoughPropertiesList properties, string language)
        {
            var table = new DataTable("MarkazRoozHoghough");
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("CODE_PRSL", typeof(string));
            table.Columns.Add("NAME_PRSL", typeof(string));
            table.Columns.Add("CODE_MARKAZ", typeof(string));
            table.Columns.Add("NAME_MARKAZ", typeof(string));
            table.Columns.Add("ROOZ", typeof(int));
            using (var db = new LinqDataBaseDataContext())
                foreach (var r in db.MarkazRoozHoghoughs.OrderBy(r => r.CODE_PRSL).ThenBy(r => r.CODE_MARKAZ).ToList())
                    table.Rows.Add(r.ID, r.CODE_PRSL, r.NAME_PRSL, r.CODE_MARKAZ, r.NAME_MARKAZ, r.ROOZ);
            return table;
        }

        /// <summary>The payroll-day rows of the screen: one row per cost centre (markaz) and person.</summary>
        public partial class MarkazRoozHoghoughPropertiesList : List<MarkazRoozHoghoughProperties> { }

        public class MarkazRoozHoghoughProperties
        {
            public string CodeMarkazHoghough { get; set; }
            public string NameMarkazHoghough { get; set; }
        }
    }

    public partial class clsDB_Relation_Hoghough_Riz
    {
        /// <summary>The columns of the relations table and whether the lists show them.</summary>
        public static class T_Relation_Hoghough_Riz
        {
            public static readonly Dictionary<string, ColumnMatching> ColumnNamesMatching =
                typeof(Relation_Hoghough_Riz_PropertiesSet).GetProperties().ToDictionary(p => p.Name, p => new ColumnMatching { ColumnName = p.Name });
        }

        public class ColumnMatching
        {
            private bool visible = true;

            public string ColumnName { get; set; }

            /// <summary>Whether the lists show the column: setting it shows or hides the column in the open lists of these relations.</summary>
            public bool ColumnVisibleInDGV
            {
                get { return visible; }
                set
                {
                    visible = value;
                    var controls = new Stack<System.Windows.Forms.Control>(System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Control>());
                    while (controls.Count > 0)
                    {
                        var control = controls.Pop();
                        var grid = control as System.Windows.Forms.DataGridView;
                        if (grid != null && grid.DataSource is List<Relation_Hoghough_Riz_PropertiesSet>)
                            foreach (System.Windows.Forms.DataGridViewColumn column in grid.Columns)
                                if (column.DataPropertyName == ColumnName)
                                    column.Visible = value;
                        foreach (System.Windows.Forms.Control child in control.Controls)
                            controls.Push(child);
                    }
                }
            }
        }

        /// <summary>The relations of the insurance and payroll items, by employee.</summary>
        public static List<Relation_Hoghough_Riz_PropertiesSet> Get_List(user currentUser)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.GetTable<Relation_Hoghough_Riz_PropertiesSet>().OrderBy(r => r.CODE_KARD).ThenBy(r => r.ID_RELATION_BIMEH_HOGHOUGH_RIZ).ToList();
        }

        /// <summary>The same, for a screen of that mode with those query options.</summary>
        public static List<Relation_Hoghough_Riz_PropertiesSet> Get_List(user currentUser, global::Utilities.Visualgo query, global::Utilities.EnSetrr mode)
        {
            return Get_List(currentUser);
        }
    }

    public partial class clsDB_SettingDailyFunction
    {
        private readonly string connectionString;

        public clsDB_SettingDailyFunction(string connectionString)
        {
            this.connectionString = connectionString;
        }

        /// <summary>The daily-function limits kept for the employees (their entries of year 0).</summary>
        public partial class SettingDailyFunctionPropertiesList
        {
            public List<_personalmonth> lst_SettingDailyFunction { get; set; } = new List<_personalmonth>();
        }

        /// <summary>The limits of every employee (the entries of year 0, of no parameter kind); the filter and flag take nothing out.</summary>
        public SettingDailyFunctionPropertiesList fetchAll(string filter, bool all)
        {
            using (var db = new LinqDataBaseDataContext())
                return new SettingDailyFunctionPropertiesList { lst_SettingDailyFunction = db.personalmonths.Where(p => p.Year == 0 && p.Code == 0).ToList() };
        }

        /// <summary>
        /// A row for each employee: the links to their balance and to the parameters of kinds 6 to 10 (Level3 to Level7, each
        /// followed by its clear link), their ID, code and names, and the daily-function limits (empty until fetch writes them).
        /// </summary>
        public DataTable FetchWithEmployeeData()
        {
            var table = new DataTable();
            table.Columns.Add("Movajodi");
            for (int level = 3; level <= 7; level++)
            {
                table.Columns.Add("Level" + level);
                table.Columns.Add("Level" + level + "_Del");
            }
            table.Columns.Add("ID", typeof(long));
            table.Columns.Add("ID_Shakhs", typeof(int));
            table.Columns.Add("Code");
            table.Columns.Add("FirstName");
            table.Columns.Add("LastName");
            foreach (string limit in new[] { "Min_Daily_Increase", "Min_Daily_Allowance", "Min_Monthly_Increase", "Min_Monthly_Allowance", "maxDailyIncrease", "MaxDailyAllowance", "maxMonthlyIncrease", "maxMonthlyAllowance" })
                table.Columns.Add(limit, typeof(decimal));
            using (var db = new LinqDataBaseDataContext())
            {
                var names = db.GetTable<_parameter>().ToList().ToDictionary(p => p.ID, p => p.ParameterName);
                var chosen = db.personalmonths.Where(p => p.Code >= 6 && p.Code <= 10).ToList();
                foreach (var person in db.Personels.OrderBy(p => p.CodeKar).ToList())
                {
                    var row = table.NewRow();
                    row["Movajodi"] = "موجودی";
                    for (int level = 3; level <= 7; level++)
                    {
                        var item = chosen.FirstOrDefault(c => c.PersonalId == person.ID && c.Code == level + 3);
                        row["Level" + level] = item != null && names.ContainsKey(item.ParameterId) ? names[item.ParameterId] : "";
                        row["Level" + level + "_Del"] = "حذف";
                    }
                    row["ID"] = person.ID;
                    row["ID_Shakhs"] = person.ID;
                    row["Code"] = person.CodeKar;
                    row["FirstName"] = person.Name;
                    row["LastName"] = person.Family;
                    table.Rows.Add(row);
                }
            }
            table.AcceptChanges();
            return table;
        }

        /// <summary>Saves the limits edited (their status edit): each replaces the employee's entry of that slot.</summary>
        public void Save(SettingDailyFunctionPropertiesList list)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                foreach (var item in list.lst_SettingDailyFunction.Where(i => i._DBStatus.dbs == enDBStatus.edit))
                {
                    db.personalmonths.DeleteAllOnSubmit(db.personalmonths.Where(p => p.PersonalId == item.PersonalId && p.Year == item.Year && p.Month == item.Month && p.Code == 0));
                    db.personalmonths.InsertOnSubmit(new _personalmonth
                    {
                        PersonalId = item.PersonalId, Year = item.Year, Month = item.Month, PersonalAmount1 = item.PersonalAmount1, PersonalAmount2 = item.PersonalAmount2,
                        PersonalAmount3 = item.PersonalAmount3, PersonalAmount4 = item.PersonalAmount4, PersonalAmount7 = item.PersonalAmount7, PersonalAmount8 = item.PersonalAmount8,
                        PersonalAmount9 = item.PersonalAmount9, PersonalAmount10 = item.PersonalAmount10,
                    });
                }
                db.SubmitChanges();
            }
        }
    }

    public partial class clsDB_Shakhs
    {
        /// <summary>Whether the person (employee) of the ID is there to edit.</summary>
        public static bool fillDBShakhs(int id, string connectionString)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.Personels.Any(p => p.ID == id);
        }
    }

    public partial class clsDB_parameter
    {
        public enum ParameterCode { All, Elat_Mamooriat, Jalase, Olgo_Mamoriat, Sayer, Settings111, TarifSal9, Ezafat, Morakhasi, GupPezeshki, Morekhasi, Nobat, Pezeshki, Kasri, Tatil, Mamoriat }

        /// <summary>The parameters of a kind (All: every kind), of the year, month and type given (null: any), in code order.</summary>
        public static List<_parameter> fetchAll(string year, string month, ParameterCode code, string type, string connectionString)
        {
            return fetchAll(year, month, code, type, "", connectionString);
        }

        /// <summary>As above, those whose name holds the text given ("" : every name).</summary>
        public static List<_parameter> fetchAll(string year, string month, ParameterCode code, string type, string name, string connectionString)
        {
            using (var db = new LinqDataBaseDataContext(connectionString))
            {
                IQueryable<_parameter> rows = db.GetTable<_parameter>();
                if (code != ParameterCode.All)
                    rows = rows.Where(p => p.ParameterCode == (int)code);
                if (!string.IsNullOrEmpty(year))
                    rows = rows.Where(p => p.Year == year);
                if (!string.IsNullOrEmpty(month))
                    rows = rows.Where(p => p.Month == month);
                if (!string.IsNullOrEmpty(type))
                    rows = rows.Where(p => p.ParameterType == type);
                if (!string.IsNullOrEmpty(name))
                    rows = rows.Where(p => p.ParameterName.Contains(name));
                return rows.OrderBy(p => p.ID).ToList();
            }
        }

        /// <summary>
        /// The parameter of the code, with its parent and the parent's children (the parameter itself among them); a
        /// parameter at the top of its kind has as parent the kind itself (ID 0), whose children are the kind's top
        /// parameters. Null when there is no such parameter.
        /// </summary>
        public static _parameter getParameterProperties(long id, string connectionString)
        {
            using (var db = new LinqDataBaseDataContext(connectionString))
            {
                var table = db.GetTable<_parameter>();
                var p = table.FirstOrDefault(r => r.ID == id);
                if (p == null)
                    return null;
                var parent = p.ParentID == null ? new _parameter { ParameterCode = p.ParameterCode, ParameterType = p.ParameterType }
                                                : table.FirstOrDefault(r => r.ID == p.ParentID) ?? new _parameter { ID = p.ParentID.Value };
                long? parentId = p.ParentID;
                parent.Childs = (parentId == null ? table.Where(r => r.ParentID == null && r.ParameterCode == p.ParameterCode)
                                                  : table.Where(r => r.ParentID == parentId)).OrderBy(r => r.ID).ToList();
                parent.Childs = parent.Childs.Select(c => c.ID == p.ID ? p : c).ToList();
                p.Parent = parent;
                p.Childs = table.Where(r => r.ParentID == p.ID).OrderBy(r => r.ID).ToList();
                return p;
            }
        }

        /// <summary>
        /// Writes the parent's children back: those no longer in its list are deleted (with what stands under
        /// them), new ones (ID 0) are added under it, the others take their names, year and month from the list.
        /// </summary>
        public static bool saveChanges(_parameter parent, string connectionString)
        {
            using (var db = new LinqDataBaseDataContext(connectionString))
            {
                var table = db.GetTable<_parameter>();
                long? parentId = parent.ID == 0 ? null : parent.ID;
                var stored = (parentId == null ? table.Where(r => r.ParentID == null && r.ParameterCode == parent.ParameterCode)
                                               : table.Where(r => r.ParentID == parentId)).ToList();
                var kept = new HashSet<long>(parent.Childs.Select(c => c.ID));
                var gone = new Queue<_parameter>(stored.Where(r => !kept.Contains(r.ID)));
                while (gone.Count > 0)
                {
                    var g = gone.Dequeue();
                    foreach (var under in table.Where(r => r.ParentID == g.ID).ToList())
                        gone.Enqueue(under);
                    table.DeleteOnSubmit(g);
                }
                foreach (var c in parent.Childs)
                {
                    var row = c.ID == 0 ? null : stored.FirstOrDefault(r => r.ID == c.ID);
                    if (row == null)
                        table.InsertOnSubmit(row = new _parameter { ParentID = parentId, ParameterCode = parent.ParameterCode });
                    row.ParameterName = c.ParameterName;
                    row.ParameterType = c.ParameterType;
                    row.Year = c.Year;
                    row.Month = c.Month;
                    row.ParameterSelect = c.ParameterSelect;
                }
                db.SubmitChanges();
                return true;
            }
        }
    }

    public partial class clsDB_settingsanadhoghough
    {
        public partial class SettingsanadhoghoughPropertiesList { }
    }

    public partial class clsDBstockholderHesab
    {
    }
}
