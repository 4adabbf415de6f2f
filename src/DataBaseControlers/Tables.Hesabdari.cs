using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Utilities;

namespace DataBaseControlers
{
    /// <summary>
    /// A row of a voucher as the day's vouchers list it (view dbo.ViewSanadRoozane over dbo.roozheader and
    /// dbo.rooz): the voucher's number, row and date, the row's account with its group and general account, the
    /// user who recorded it, the descriptions and the amounts; SanadType is the value of EnSanadISGhanone (final or
    /// temporary).
    /// </summary>
    public partial class ViewSanadRoozane
    {
        public int SanadType { get; set; }
        public decimal NumberContact { get; set; }
        public int RadifContact { get; set; }
        /// <summary>The voucher's date as it is kept ("yyyy/MM/dd"); DateContact is the same day.</summary>
        public string DateSanad { get; set; }
        public string SharhRadif { get; set; }
        public decimal Bedeh { get; set; }
        public decimal Bestan { get; set; }

        /// <summary>
        /// The rows that the condition picks, in voucher and row order. The condition is written as
        /// " WHERE Field:=value [AND Field:=value ...]"; each value is sent as a parameter.
        /// </summary>
        public static Amin8BindingList<ViewSanadRoozane> Select(string where)
        {
            var values = new List<object>();
            string condition = Regex.Replace(where ?? "", @"(\w+)\s*:=\s*('([^']*)'|[^\s)]+)", m =>
            {
                values.Add(m.Groups[3].Success ? m.Groups[3].Value : m.Groups[2].Value);
                return "[" + m.Groups[1].Value + "] = {" + (values.Count - 1) + "}";
            });
            using (var db = new LinqDataBaseDataContext())
            {
                var rows = db.ExecuteQuery<ViewSanadRoozane>("SELECT * FROM [dbo].[ViewSanadRoozane] " + condition +
                    " ORDER BY [NumberContact], [RadifContact]", values.ToArray()).ToList();
                foreach (ViewSanadRoozane row in rows)
                    row.DateContact = PersianDate.TryParse(row.DateSanad, out PersianDate date) ? date.ToDateTime() : DateTime.MinValue;
                return new Amin8BindingList<ViewSanadRoozane>(rows);
            }
        }

        /// <summary>The voucher this row belongs to, with all its rows.</summary>
        public SanadHead AsSanadHead()
        {
            return new SanadHead
            {
                Number = NumberContact,
                Date = DateContact,
                Sharh = SharhSanad,
                Rows = Select(" WHERE NumberContact:=" + NumberContact.ToString(System.Globalization.CultureInfo.InvariantCulture)
                    + " AND SanadType:=" + SanadType).ToList(),
            };
        }
    }

    /// <summary>A voucher as it is printed: its number, date, description and rows.</summary>
    public class SanadHead
    {
        public decimal Number { get; set; }
        public DateTime Date { get; set; }
        public string Sharh { get; set; }
        public List<ViewSanadRoozane> Rows { get; set; } = new List<ViewSanadRoozane>();

        /// <summary>Prints the voucher; with Preview it is shown in a report window first.</summary>
        public void CommonForPrint(EnSetrr pESetrr, user pCurrentUser, bool Preview = true)
        {
            var report = new ReportDocument();
            report.SetDataSource(Rows);
            report.SetParameterValue("Number", Number);
            report.SetParameterValue("Date", PersianDate.ToShamsi(Date));
            report.SetParameterValue("Sharh", Sharh);
            if (pCurrentUser != null)
                report.SetParameterValue("Moassese_Name", pCurrentUser.Moassese_Name);
            if (!Preview)
            {
                report.PrintToPrinter(1, false, 0, 0);
                return;
            }
            using (var form = new Form { Text = "سند " + Number, WindowState = FormWindowState.Maximized, RightToLeft = RightToLeft.Yes })
            {
                form.Controls.Add(new CrystalReportViewer { Dock = DockStyle.Fill, ReportSource = report });
                form.ShowDialog();
            }
        }
    }

    /// <summary>The program's general parameters, kept by code in dbo.cnf.</summary>
    public static class GeneralParametersClass
    {
        /// <summary>The parameter's value; null when it is not set.</summary>
        public static string GetParam(GeneralPamInts param)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.cnfs.Where(p => p.code == param.ToString()).Select(p => p.txt).FirstOrDefault();
        }
    }

    /// <summary>The codes of the general parameters.</summary>
    public enum GeneralPamInts
    {
        /// <summary>A voucher dated in the future: "0" refuses to print it, "1" asks, anything else prints.</summary>
        IfDateFutur,
    }

    /// <summary>
    /// A voucher's header (table dbo.roozheader): its number in a fiscal period (DorehId, the year), date,
    /// description, state, kind (SanadType: final or temporary) and the database it was defined in
    /// (DefineDatabase: 3 the new one, 4 the old one), with its rows.
    /// </summary>
    public partial class clsDBRoozHeader
    {
        public long CodeRooz { get; set; }
        public int DorehId { get; set; }
        public decimal san_no { get; set; }
        public string Date { get; set; }
        public string Sharh { get; set; }
        public int Vazz { get; set; }
        public decimal DefineDatabase { get; set; }
        public int SanadType { get; set; }

        public decimal SumBedeh { get { return fk_DBRoozBody.Sum(p => p.bedeh); } }
        public decimal SumBestan { get { return fk_DBRoozBody.Sum(p => p.bestan); } }
    }

    /// <summary>A row of a voucher (table dbo.rooz): the account, its debit or credit and description.</summary>
    public partial class clsDBRooz
    {
        public long RecordID { get; set; }
        public long CodeRooz { get; set; }
        public int radif { get; set; }
        public decimal code { get; set; }
        public string onvan { get; set; }
        public decimal bedeh { get; set; }
        public decimal bestan { get; set; }
        public string sharh { get; set; }
        /// <summary>The row's kind as EtypeBorBes names it: "bes" for every row of a voucher.</summary>
        public string NoeBorBes { get; set; }
        /// <summary>The operation the row was made by (ClsCostPlan.GetBelongTo names it).</summary>
        public int ControlType { get; set; }
    }

    /// <summary>
    /// The kind of a voucher row (rooz.NoeBorBes), by which the voucher screen lists its rows: bes, a row of the
    /// voucher's debits and credits (bedeh/bestan), whichever side it stands on; its side is in bedeh and bestan.
    /// </summary>
    public enum EtypeBorBes
    {
        bes,
    }

    /// <summary>Which vouchers a user works on: all, those of the new database, or those of the old one.</summary>
    public enum DorehControlMode
    {
        AllMode,
        NewMode,
        OldMode,
    }

    /// <summary>
    /// The vouchers of a fiscal period. "Tavalodi" is the code of the user's DorehControlMode: "5" all vouchers,
    /// "3" those of the new database, "4" those of the old one (DefineDatabase).
    /// </summary>
    public static class DBRoozHeader
    {
        private const string Headers = "SELECT * FROM [dbo].[roozheader] WHERE [DorehId] = @p0";

        private static string ByMode(string tavalodi)
        {
            return tavalodi == "5" ? "" : " AND [DefineDatabase] = @p2";
        }

        /// <summary>Runs the query with @p0, @p1, ... taking the values, and returns its rows.</summary>
        internal static DataTable Query(string sql, params object[] values)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                var con = db.Connection;
                con.Open();
                using (DbCommand cmd = con.CreateCommand())
                {
                    cmd.CommandText = sql;
                    for (int i = 0; i < values.Length; i++)
                    {
                        DbParameter p = cmd.CreateParameter();
                        p.ParameterName = "@p" + i;
                        p.Value = values[i] ?? DBNull.Value;
                        cmd.Parameters.Add(p);
                    }
                    var table = new DataTable();
                    using (DbDataReader reader = cmd.ExecuteReader())
                        table.Load(reader);
                    return table;
                }
            }
        }

        /// <summary>Whether the period holds a voucher of that number.</summary>
        public static bool IsExistsSanNo(string sanNo, int dorehId, string tavalodi)
        {
            return FetchBySanNo(dorehId, sanNo, tavalodi).Rows.Count > 0;
        }

        /// <summary>The period's largest voucher number; DBNull when it has none.</summary>
        public static object FindMaxSanNo(int dorehId, string tavalodi)
        {
            DataTable t = Query("SELECT MAX([san_no]) AS [MaxSanNo] FROM [dbo].[roozheader] WHERE [DorehId] = @p0" + ByMode(tavalodi).Replace("@p2", "@p1"),
                dorehId, tavalodi.ToDecimal());
            return t.Rows.Count == 0 ? DBNull.Value : t.Rows[0][0];
        }

        /// <summary>The headers of the period's voucher of that number.</summary>
        public static DataTable FetchBySanNo(int dorehId, string sanNo, string tavalodi)
        {
            return Query(Headers + " AND [san_no] = @p1" + ByMode(tavalodi), dorehId, sanNo.ToDecimal(), tavalodi.ToDecimal());
        }

        /// <summary>Records a new voucher with no rows yet; returns its code.</summary>
        public static long Insert(clsDBRoozHeader header)
        {
            Query("INSERT INTO [dbo].[roozheader] ([DorehId], [san_no], [Date], [Sharh], [Vazz], [UserId], [DefineDatabase], [SanadType]) VALUES (@p0, @p1, @p2, @p3, @p4, @p5, @p6, @p7)",
                header.DorehId, header.san_no, header.Date, header.Sharh, header.Vazz, header.UserId, header.DefineDatabase, header.SanadType);
            header.CodeRooz = Query(Headers + " AND [san_no] = @p1 ORDER BY [CodeRooz] DESC", header.DorehId, header.san_no).Rows[0]["CodeRooz"].ToLong();
            return header.CodeRooz;
        }
    }

    /// <summary>A voucher read whole: its header with its rows.</summary>
    public static class RoozHeader
    {
        /// <summary>The voucher of that code in the period (defined in that database), with its rows in order.</summary>
        public static clsDBRoozHeader GetObject_byID(decimal codeRooz, int dorehId, decimal defineDatabase)
        {
            DataTable h = DBRoozHeader.Query("SELECT * FROM [dbo].[roozheader] WHERE [CodeRooz] = @p0 AND [DorehId] = @p1 AND [DefineDatabase] = @p2",
                codeRooz, dorehId, defineDatabase);
            if (h.Rows.Count == 0)
                return null;
            DataRow r = h.Rows[0];
            var header = new clsDBRoozHeader
            {
                CodeRooz = r["CodeRooz"].ToLong(),
                DorehId = r["DorehId"].ToInt(),
                san_no = r["san_no"].ToDecimal(),
                Date = r["Date"].CheckStringToString(),
                Sharh = r["Sharh"].CheckStringToString(),
                Vazz = r["Vazz"].ToInt(),
                UserId = r["UserId"].ToLong(),
                DefineDatabase = r["DefineDatabase"].ToDecimal(),
                SanadType = r["SanadType"].ToInt(),
            };
            foreach (DataRow b in DBRoozHeader.Query("SELECT * FROM [dbo].[rooz] WHERE [CodeRooz] = @p0 ORDER BY [radif]", header.CodeRooz).Rows)
                header.fk_DBRoozBody.Add(new clsDBRooz
                {
                    RecordID = b["RecordID"].ToLong(),
                    CodeRooz = header.CodeRooz,
                    radif = b["radif"].ToInt(),
                    code = b["code"].ToDecimal(),
                    onvan = b["onvan"].CheckStringToString(),
                    bedeh = b["bedeh"].ToDecimal(),
                    bestan = b["bestan"].ToDecimal(),
                    sharh = b["sharh"].CheckStringToString(),
                    NoeBorBes = b["NoeBorBes"].CheckStringToString(),
                    ControlType = b["ControlType"].ToInt(),
                });
            return header;
        }
    }

    /// <summary>The voucher a screen works on.</summary>
    public partial class Sanad
    {
        public clsDBRoozHeader rooz_header { get; set; }
    }

    /// <summary>The program's users by code.</summary>
    public static class UserControler
    {
        /// <summary>The user's name and family name; empty for an unknown code.</summary>
        public static string GetNamebyCode(decimal code)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                user u = db.user.FirstOrDefault(p => p.ID == (int)code);
                return u == null ? "" : (u.Name + " " + u.Family).Trim();
            }
        }
    }

    /// <summary>A row of the vouchers list: the voucher's number.</summary>
    public partial class ViewListAsnad
    {
        [System.Data.Linq.Mapping.Column] public decimal san_no { get; set; }
    }
}

namespace DataBaseControlers
{
    public partial class LinqDataBaseDataContext
    {
        /// <summary>The cost allocation rows of the detail accounts (dbo.TblTafsili_Masraf_Tajmi).</summary>
        public System.Data.Linq.Table<clsViewMasrafTajmi> clsViewMasrafTajmi { get { return GetTable<clsViewMasrafTajmi>(); } }
    }
}

namespace DataBaseControlers
{
    /// <summary>A working face of a mine (table dbo.SynehKar): its record id, code and name.</summary>
    [System.Data.Linq.Mapping.Table(Name = "dbo.SynehKar")]
    public partial class SynehKar
    {
        [System.Data.Linq.Mapping.Column(IsPrimaryKey = true)] public System.Guid RecordID { get; set; }
        [System.Data.Linq.Mapping.Column] public int Code { get; set; }
        [System.Data.Linq.Mapping.Column] public string Name { get; set; }

        /// <summary>The working faces by code (columns RecordID, Code, Name).</summary>
        public static System.Data.DataTable GetTable()
        {
            var table = new System.Data.DataTable("SynehKar");
            table.Columns.Add("RecordID", typeof(System.Guid));
            table.Columns.Add("Code", typeof(int));
            table.Columns.Add("Name", typeof(string));
            using (var db = new LinqDataBaseDataContext())
                foreach (var s in db.GetTable<SynehKar>().OrderBy(s => s.Code).ToList())
                    table.Rows.Add(s.RecordID, s.Code, s.Name);
            return table;
        }

        public static void Delete(System.Guid recordID)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                db.GetTable<SynehKar>().DeleteAllOnSubmit(db.GetTable<SynehKar>().Where(s => s.RecordID == recordID));
                db.SubmitChanges();
            }
        }
    }
}
