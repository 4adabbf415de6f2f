using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace DataBaseControlers.Class.F_CnfTax
{
    public partial class clsDBCnfTax
    {
        public clsDBCnfTax() { }

        private readonly LinqDataBaseDataContext db;

        /// <summary>Reads and writes the tax-payer system settings (crm_PvSet) through the context given.</summary>
        public clsDBCnfTax(LinqDataBaseDataContext dataContext) { db = dataContext; }

        private LinqDataBaseDataContext Db { get { return db ?? LinqDataBaseDataContext.CurrentContext; } }

        /// <summary>Every settings row, in the order they were made.</summary>
        public List<crm_PvSet> FetchAllPvSet()
        {
            return Db.GetTable<crm_PvSet>().OrderBy(p => p.ID).ToList();
        }

        /// <summary>The settings row of the ID; null when there is none.</summary>
        public crm_PvSet Fetch(int id)
        {
            return Db.GetTable<crm_PvSet>().FirstOrDefault(p => p.ID == id);
        }

        /// <summary>Adds the settings row; false when the database refuses it.</summary>
        public bool InSert(crm_PvSet pvSet)
        {
            try
            {
                Db.GetTable<crm_PvSet>().InsertOnSubmit(pvSet);
                Db.SubmitChanges();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Writes the changes of a row read through this object (or of another copy of it); false when that fails.</summary>
        public bool Update(crm_PvSet pvSet)
        {
            try
            {
                var table = Db.GetTable<crm_PvSet>();
                var row = table.FirstOrDefault(p => p.ID == pvSet.ID);
                if (row == null)
                    return false;
                if (!ReferenceEquals(row, pvSet))
                {
                    row.BaseUrl = pvSet.BaseUrl;
                    row.ClientID = pvSet.ClientID;
                    row.Privatekey = pvSet.Privatekey;
                    row.TaxeSerial = pvSet.TaxeSerial;
                    row.ChargeType1 = pvSet.ChargeType1;
                    row.EDoNotSendRowsInGovTax = pvSet.EDoNotSendRowsInGovTax;
                }
                Db.SubmitChanges();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>Gives the settings row of the command its new client ID; refused when the ID is empty or the row is missing.</summary>
        public clsCommandResult ChangeClient(cmdChangeClientProductVersion command)
        {
            if (string.IsNullOrWhiteSpace(command.ClientID))
                return new clsCommandResult { Message = "شماره ملی جدید وارد نشده است" };
            var row = Fetch(command.ID);
            if (row == null)
                return new clsCommandResult { Message = "تنظیمات سامانه مودیان ثبت نشده است" };
            Db.Refresh(System.Data.Linq.RefreshMode.OverwriteCurrentValues, row);
            row.ClientID = command.ClientID;
            if (!Update(row))
                return new clsCommandResult { Message = "تغییر شماره ملی ثبت نشد" };
            return new clsCommandResult { IsSuccessful = true };
        }
    }

    public partial class cmdChangeClientProductVersion
    {
        public cmdChangeClientProductVersion(int id, string clientID)
        {
            ID = id;
            ClientID = clientID;
        }

        /// <summary>The settings row whose client ID changes.</summary>
        public int ID { get; private set; }

        /// <summary>The new client ID.</summary>
        public string ClientID { get; private set; }
    }

    /// <summary>Whether a command was carried out, and the message that tells why not.</summary>
    public class clsCommandResult
    {
        public bool IsSuccessful { get; set; }
        public string Message { get; set; }
    }
}
