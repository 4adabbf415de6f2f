/*
 * Reads and writes the shop scales' tables through short-lived LINQ to SQL contexts. UDB serves
 * the invoice list, which is read with raw SQL and mapped to clsViewBalanceFactor, and the scale
 * settings, and it deletes an invoice by number. clsDBBalanceKala keeps an in-memory goods list
 * next to dbo.balancekala: assigning DataSet inserts each row, FillDataSet reloads the list from
 * the table, and ClearProductTable empties both. clsDBBalanceSetting re-reads the settings on
 * every DataSet access and loads them into a TreeView.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DataBaseControlers.Class.F_Balance
{
    // The shop scales' data: their settings, the goods read from them (dbo.balancekala) and the invoices they
    // send (dbo.balancefactor).

    /// <summary>The lists and commands the scales' screens ask for.</summary>
    public enum __Method { ListProduct, ListBalanceFactor, ListBalanceSetting, DeleteBalanceFactor }

    /// <summary>The column names of the scales' invoice list.</summary>
    public static class __ABalanceFactor
    {
        /// <summary>
        /// The invoice list's column key; it matches the FNumberFactor property name.
        /// </summary>
        public const string col_FNumberFactor = "FNumberFactor";
    }

    /// <summary>Reads the scales' lists and runs their commands.</summary>
    public static class UDB
    {
        public static List<clsViewBalanceFactor> FillViewBalanceFactor(__Method method)
        {
            // ToList runs inside the using block, so every row is read and mapped before the
            // context is disposed.
            using (var db = new LinqDataBaseDataContext())
                return db.ExecuteQuery<balancefactor>("SELECT * FROM dbo.balancefactor").Select(f => new clsViewBalanceFactor
                {
                    FBalance_IP = f.bfClientip, FNumberFactor = f.bfNumberfactor, FDate = f.bfDate, FTime = f.bftime, FSum = f.bfsumfactor,
                    FBarcode = f.bfbarcode, FClientName = f.bfClientname
                }).ToList();
        }

        public static List<clsViewBalanceSetting> FillViewBalanceSetting(__Method method)
        {
            using (var db = new LinqDataBaseDataContext())
                return db.clsViewBalanceSettings.ToList();
        }

        /// <summary>DeleteBalanceFactor: deletes the stored invoice of that number.</summary>
        public static int ExecuteQuery(__Method method, int factorNumber)
        {
            // ExecuteCommand sends {0} as a SQL parameter and returns the number of rows deleted.
            // Any other method returns 0 and touches nothing.
            using (var db = new LinqDataBaseDataContext())
                return method == __Method.DeleteBalanceFactor
                    ? db.ExecuteCommand("DELETE FROM dbo.balancefactor WHERE bfNumberfactor = {0}", factorNumber)
                    : 0;
        }
    }

    public partial class clsViewBalanceFactor
    {
        public int FNumberFactor { get; set; }
        public string FDate { get; set; }
        public string FTime { get; set; }
        public long FSum { get; set; }
        public string FBarcode { get; set; }
        public string FClientName { get; set; }

        // the invoice as the list's binding row names it
        public int lblFactorNumber { get { return FNumberFactor; } }
        public int Balance_ID { get; set; }
        /// <summary>
        /// Reads FBalance_IP, which the invoice mapping and the constructor fill.
        /// </summary>
        public string txtLastScalingIP { get { return FBalance_IP; } }
        /// <summary>
        /// If FTime is null, the concatenation treats it as empty, so the label is the date
        /// followed by a space.
        /// </summary>
        public string lblScalingDateTime { get { return FDate + " " + FTime; } }
        public string guid { get; set; }
        public string CarCode { get; set; }
        public int Prodaction_ID { get; set; }
        public string CustomerCode { get; set; }
        public int SaleKind_ID { get; set; }

        /// <summary>
        /// Puts the whole scaling date-time text into FDate and leaves FTime unset.
        /// </summary>
        public clsViewBalanceFactor(int factorNumber, int balanceID, string ip, string scalingDateTime, string guid, string carCode,
            int prodactionID, string customerCode, int saleKindID)
        {
            FNumberFactor = factorNumber;
            Balance_ID = balanceID;
            FBalance_IP = ip;
            FDate = scalingDateTime;
            this.guid = guid;
            CarCode = carCode;
            Prodaction_ID = prodactionID;
            CustomerCode = customerCode;
            SaleKind_ID = saleKindID;
        }
    }

    public partial class clsDBBalanceKala
    {
        public user CurrentUser { get; set; }
        public clsDBBalanceKala(user currentUser) { CurrentUser = currentUser; }

        private List<clsViewBalanceKala> rows = new List<clsViewBalanceKala>();

        /// <summary>The goods read from the scales; set, they are stored (dbo.balancekala).</summary>
        public List<clsViewBalanceKala> DataSet
        {
            get { return rows; }
            set
            {
                // The list is replaced before any insert runs, so it holds the new rows even if an
                // insert throws partway.
                rows = value;
                using (var db = new LinqDataBaseDataContext())
                    foreach (var row in value)
                        db.ExecuteCommand("INSERT INTO dbo.balancekala (FID, FMemoryNumber, FCode, FName, FName2, FBalance_IP, FType, FVahed) VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7})",
                            row.FID, row.FMemoryNumber, row.FCode, row.FName, row.FName2, row.FBalance_IP, row.FType, row.FVahed);
            }
        }

        public void FillDataSet(__Method method)
        {
            // ExecuteQuery fills clsViewBalanceKala by matching the selected column names to its
            // property names.
            using (var db = new LinqDataBaseDataContext())
                rows = db.ExecuteQuery<clsViewBalanceKala>("SELECT FID, FMemoryNumber, FCode, FName, FName2, FBalance_IP, FType, FVahed FROM dbo.balancekala").ToList();
        }

        public void ClearProductTable()
        {
            // Deletes every row of dbo.balancekala, not only the rows this object loaded.
            using (var db = new LinqDataBaseDataContext())
                db.ExecuteCommand("DELETE FROM dbo.balancekala");
            // Resetting the list keeps DataSet consistent with the now-empty table.
            rows = new List<clsViewBalanceKala>();
        }
    }

    public partial class clsDBBalanceSetting
    {
        /// <summary>The scales.</summary>
        public List<clsViewBalanceSetting> DataSet
        {
            // Each access queries the database again, so callers get current settings, not a
            // cached copy.
            get { return UDB.FillViewBalanceSetting(__Method.ListBalanceSetting); }
        }

        /// <summary>Fills the tree with the scales: each node named by the scale's ID, tagged with its address; checked when active.
        /// The tree's own tag, the scale whose invoices show, starts empty.</summary>
        public void LoadData(TreeView tree)
        {
            // Clearing first means a reload replaces the nodes instead of adding duplicates.
            tree.Nodes.Clear();
            tree.Tag = "";
            foreach (var scale in DataSet)
                tree.Nodes.Add(new TreeNode(scale.NameBalance) { Name = scale.ID.ToString(), Tag = scale.FIP, Checked = scale.FIsDefault });
        }

        /// <summary>
        /// Returns an empty list when no scale has the ID, and every match when the ID repeats.
        /// </summary>
        public List<clsViewBalanceSetting> GetBalanceIPFromBalanceSettingByID(int id)
        {
            return DataSet.Where(s => s.ID == id).ToList();
        }
    }
}
