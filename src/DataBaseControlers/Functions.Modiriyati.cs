using System.Collections.Generic;
using System.Linq;
using Utilities;

namespace DataBaseControlers
{
    // Management: the shop scales' settings and the prices sent to their cash keys.
    public partial class LinqDataBaseDataContext
    {
        /// <summary>The shop scales (dbo.balancesetting) as their lists show them.</summary>
        public IQueryable<clsViewBalanceSetting> clsViewBalanceSettings
        {
            get
            {
                return balancesettings.Select(b => new clsViewBalanceSetting
                {
                    ID = b.ID, NameBalance = b.ScaleName, FIP = b.ScaleTCPAddress, ScaleTCPAddress = b.ScaleTCPAddress,
                    PortNumber = b.PortNumber, FIsDefault = b.isActive, CheckBoxItemIsChecked = b.isActive
                });
            }
        }

        /// <summary>Adds a scale (mode Add), renames and readdresses the scale of that GUID (Edit) or deletes it (Delete), for the user.</summary>
        public void AddOrEditOrDeleteBalanceSetting(int mode, string scaleName, string scaleTCPAddress, int userID, string guid)
        {
            if (mode == (int)EnSetrr.Add)
                balancesettings.InsertOnSubmit(new balancesetting { ScaleName = scaleName, ScaleTCPAddress = scaleTCPAddress, User_ID = userID, GUID = guid, isActive = true });
            else if (mode == (int)EnSetrr.Edit)
                foreach (var row in balancesettings.Where(b => b.GUID == guid))
                {
                    row.ScaleName = scaleName;
                    row.ScaleTCPAddress = scaleTCPAddress;
                    row.User_ID = userID;
                }
            else if (mode == (int)EnSetrr.Delete)
                balancesettings.DeleteAllOnSubmit(balancesettings.Where(b => b.GUID == guid));
            SubmitChanges();
        }

        /// <summary>The prices set for a cash key of the scales (dbo.balanceprice).</summary>
        public IEnumerable<clsGetPrice> GetPrice(int CashNumber)
        {
            return ExecuteQuery<clsGetPrice>("SELECT * FROM dbo.balanceprice WHERE CashNumber = {0}", CashNumber).ToList();
        }
    }

    public partial class clsGetPrice
    {
        public int CashNumber { get; set; }
        public int? cRowNumber { get; set; }
        public int? cScaleItemNo { get; set; }
        public long? UnitPrice { get; set; }
        public long? cRetailPrice { get; set; }
        public long? LandingPrice { get; set; }
    }

    public partial class clsViewBalanceSetting
    {
        public string ScaleTCPAddress { get; set; }
        public int? PortNumber { get; set; }
        public bool CheckBoxItemIsChecked { get; set; }
        public bool FIsDefault { get; set; }
    }
}
