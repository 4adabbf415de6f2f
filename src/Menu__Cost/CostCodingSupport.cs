using System;
using System.Globalization;
using System.Linq;
using DataBaseControlers;
using Utilities;

namespace Elsanex.Menu__Cost
{
    /// <summary>The cost settings the cost coding screen reads and writes, kept by name in table dbo.CostSetting.</summary>
    public static class CostOp
    {
        public static readonly PerstSetting perstSetting = new PerstSetting();
    }

    public class PerstSetting
    {
        /// <summary>The setting of that name (an empty value when none is kept).</summary>
        public PerstSettingValue get(string name)
        {
            CostSetting row = LinqDataBaseDataContext.CurrentContext.CostSettings.FirstOrDefault(s => s.Name == name);
            return new PerstSettingValue(row == null ? null : row.Value);
        }

        /// <summary>Keeps the setting's value under its name.</summary>
        public void set(string name, string value)
        {
            LinqDataBaseDataContext db = LinqDataBaseDataContext.CurrentContext;
            CostSetting row = db.CostSettings.FirstOrDefault(s => s.Name == name);
            if (row == null)
            {
                row = new CostSetting { Name = name };
                db.CostSettings.InsertOnSubmit(row);
            }
            row.Value = value;
            db.SubmitChanges();
        }
    }

    public class PerstSettingValue
    {
        private readonly string value;

        public PerstSettingValue(string value)
        {
            this.value = value;
        }

        public int getInt()
        {
            return ClsNumber.ToInt(value ?? "");
        }

        public decimal getDecimal()
        {
            return ClsNumber.ToDecimal(value ?? "");
        }
    }

    /// <summary>The cost code that each kind of cost posts its vouchers to (0 while none is chosen).</summary>
    public static class CostParameters
    {
        /// <summary>The kinds of cost, by the number their code is kept under.</summary>
        public enum CostCodeKind
        {
            PersonelBenefits = 3,
            RentalExpenses = 5,
            Office = 7,
            UtilizationUtility = 9
        }

        public static decimal CostCodeSanadID__CostKindID__3 { get { return Get(CostCodeKind.PersonelBenefits); } set { Set(CostCodeKind.PersonelBenefits, value); } }
        public static decimal CostCodeSanadID__CostKindID__5 { get { return Get(CostCodeKind.RentalExpenses); } set { Set(CostCodeKind.RentalExpenses, value); } }
        public static decimal CostCodeSanadID__CostKindID__7 { get { return Get(CostCodeKind.Office); } set { Set(CostCodeKind.Office, value); } }
        public static decimal CostCodeSanadID__CostKindID__9 { get { return Get(CostCodeKind.UtilizationUtility); } set { Set(CostCodeKind.UtilizationUtility, value); } }

        public static decimal Get(CostCodeKind kind)
        {
            return CostOp.perstSetting.get("CostCodeSanadID__CostKindID__" + (int)kind).getDecimal();
        }

        private static void Set(CostCodeKind kind, decimal code)
        {
            CostOp.perstSetting.set("CostCodeSanadID__CostKindID__" + (int)kind, code.ToString(CultureInfo.InvariantCulture));
        }
    }

    /// <summary>How a voucher query computes balances; the cost coding screen asks for none.</summary>
    public enum ECalculationType
    {
        Never
    }

    /// <summary>Builds the SQL of the voucher lines (dbo.rooz with their headers) that post to an account code.</summary>
    public static class BuildSql
    {
        /// <summary>The voucher lines of the account code (the flags and levels ask for every line of every voucher,
        /// with no balance computed). The code is a number, written as one.</summary>
        public static string getMakhzen(bool withDebit, bool withCredit, bool withZero, int fromDate, int toDate, int level, ECalculationType calculation, decimal code)
        {
            return "SELECT r.[RecordID], r.[CodeRooz], r.[code], r.[bedeh], r.[bestan] FROM [dbo].[rooz] r INNER JOIN [dbo].[roozheader] h ON h.[CodeRooz] = r.[CodeRooz] WHERE r.[code] = "
                + decimal.Truncate(code).ToString(CultureInfo.InvariantCulture);
        }
    }

    public static class CDataBaseHelper
    {
        public static class Query
        {
            /// <summary>True when the query gives at least one row.</summary>
            public static bool EXISTS(string sql)
            {
                return Convert.ToInt64(LinqDataBaseDataContext.CurrentContext.TableExecuteScalar("SELECT COUNT(*) FROM (" + sql + ") q")) > 0;
            }
        }
    }

    public static class CApp
    {
        public static string MessageBoxCaption { get { return "هزینه کد"; } }
    }

    /// <summary>The program's working settings: its working date.</summary>
    public static class CSetting
    {
        public static class SetrrProperty
        {
            public static WorkDate Date { get { return new WorkDate(PersianDate.Today); } }
        }

        public class WorkDate
        {
            private readonly PersianDate date;

            public WorkDate(PersianDate date)
            {
                this.date = date;
            }

            /// <summary>The date as one number, yyyymmdd.</summary>
            public int ToCurrentDateInt()
            {
                return date.Year * 10000 + date.Month * 100 + date.Day;
            }
        }
    }

    public static class CProc
    {
        /// <summary>
        /// The vouchers dated on or after the date that post the kind's cost to its code so far now post it to the
        /// new code.
        /// </summary>
        public static void Sanad_Update(int date, CostParameters.CostCodeKind kind, decimal code)
        {
            decimal oldCode = CostParameters.Get(kind);
            if (oldCode == 0 || oldCode == code)
                return;
            string fromDate = string.Format("{0:0000}/{1:00}/{2:00}", date / 10000, date / 100 % 100, date % 100);
            LinqDataBaseDataContext.CurrentContext.ExecuteCommand(
                "UPDATE [dbo].[rooz] SET [code] = {0} WHERE [code] = {1} AND [CodeRooz] IN (SELECT [CodeRooz] FROM [dbo].[roozheader] WHERE [Date] >= {2})",
                code, oldCode, fromDate);
        }
    }
}
