/*
 * Shows two grids, one of permit requests read from viewMojavezSabtVaEslahAsnad and one of
 * vouchers read from viewAsnadLevelAfloat. Both are filtered by the number range given to the
 * constructor: requests on mojavez_no, vouchers on san_no. On Load the two AbJadvalData sources
 * are filled, fetch turns their rows into lists of view objects, and those lists become the grid
 * data sources before the column sets are applied. Rows with dates shorter than eight characters
 * are reported and dropped. A request is also kept only when the cached mojavez table has a
 * matching entry with state bit 8 set. The bubble bar picks its action by the clicked button's
 * image index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Utilities;
using DataBaseControlers;
using System.Linq;
using DM = DevComponents.DotNetBar;
using UserControls;
using RichTextBoxExtended;
using Newtonsoft.Json;
    




namespace Elsanex
{
    public partial class BrowseMojavezSabtVaEslahAsnad : Amin8Form
    {

        #region //Fields...

        /// <summary>
        /// Each of the three ShowLevel properties returns true on every call, without reading any
        /// field.
        /// </summary>
        public bool ShowLevel1
        {
            get { return true; }
        }
        public bool ShowLevel2
        {
            get { return true; }
        }
        public bool ShowLevel3
        {
            get { return true; }
        }

        bool showLevel1 = false; internal string OnvanLevel1 = "";
        bool showLevel2 = false; internal string OnvanLevel2 = "";
        bool showLevel3 = false; internal string OnvanLevel3 = "";

        /// <summary>
        /// Scratch object for the request row being read in fetch. It is replaced by a new instance
        /// for each row, and only a member-by-member copy of it goes into ListVMSVEAsnad, so after
        /// fetch it holds the last row that got past the date check.
        /// </summary>
        viewMojavezSabtVaEslahAsnad vMSVEAsnad = null;
        /// <summary>
        /// Created by fetch and assigned as DGViewAsnad's data source in Load. It stays null until
        /// fetch runs, so it must not be bound any earlier.
        /// </summary>
        List<viewMojavezSabtVaEslahAsnad> ListVMSVEAsnad = null;

        /// <summary>
        /// Per-row voucher object built in fetch. Unlike the request pass, each instance is added
        /// to ListViewAsnad as it is, so every list entry is a separate object.
        /// </summary>
        viewAsnadLevelAfloat vAsnad = null;
        /// <summary>
        /// Created by fetch and bound to DGViewBrezAsnad in Load. Its order follows
        /// AbJadvalDataVB's rows, which the Load query sorts by san_no.
        /// </summary>
        List<viewAsnadLevelAfloat> ListViewAsnad = null;
          
        System.Data.DataView dvRooz = null;

        /// <summary>
        /// Inclusive bounds (SQL BETWEEN) sent with both Load queries. The first query compares
        /// them with mojavez_no, the second with san_no.
        /// </summary>
        decimal AzSan_no;
        decimal TaSan_no;
        string AzTarikh;
        string TaTarikh;
        System.Data.DataTable DtTitle;


        /// <summary>
        /// Column descriptors are built in SetGridViewAsnad and SetGridViewBrezAsnad.
        /// ColPro__san_no and ColPro__date are created only by the first method and reused by the
        /// second, so the first must run first.
        /// </summary>
        ClsColumnProperties ColPro__Code;
        ClsColumnProperties ColPro__onvan;
        ClsColumnProperties ColPro__bedeh;
        ClsColumnProperties ColPro__bestan;
        ClsColumnProperties ColPro__sharh;
        ClsColumnProperties ColPro__factor;
        ClsColumnProperties ColPro__kh_for;
        ClsColumnProperties ColPro__san_no;
        ClsColumnProperties ColPro__Radif;
        ClsColumnProperties ColPro__date;
        ClsColumnProperties ColPro__NameLevelAfloat_L1;
        ClsColumnProperties ColPro__nameTypeLevelAfloat_L1;
        ClsColumnProperties ColPro__NameLevelAfloat_L2;
        ClsColumnProperties ColPro__nameTypeLevelAfloat_L2;
        ClsColumnProperties ColPro__NameLevelAfloat_L3;
        ClsColumnProperties ColPro__nameTypeLevelAfloat_L3;
        ClsColumnProperties ColPro__sabt;
        ClsColumnProperties ColPro__barrse;
        ClsColumnProperties ColPro__Taeed;
        ClsColumnProperties ColPro__SumBed;
        ClsColumnProperties ColPro__SumBes;
        ClsColumnProperties ColPro__typeSanad;


        #endregion

        #region //LOAD

        /// <summary>
        /// Stores the range and the title table for later use. InitializeComponent runs first, so
        /// the grids, buttons and bubble bar exist and their handlers are wired before Load fires.
        /// </summary>
        public BrowseMojavezSabtVaEslahAsnad(user PCurrentUsers, EnSetrr PESetrr,
            decimal PAzSan_no, decimal PTaSan_no, string PAzTarikh, string PTaTarikh, System.Data.DataTable DtTitle)
            : base(PCurrentUsers,PESetrr)
        {
            InitializeComponent();
            this.AzSan_no = PAzSan_no;
            this.TaSan_no = PTaSan_no;
            this.AzTarikh = PAzTarikh;
            this.TaTarikh = PTaTarikh;
            this.DtTitle = DtTitle;
        }

        /// <summary>
        /// Order matters here. Both tables must be filled before fetch reads their Rows. Fetch must
        /// run before the lists are assigned as data sources, because the list fields are null
        /// until then. SetGridViewAsnad must precede SetGridViewBrezAsnad, because the second
        /// reuses two descriptors the first creates.
        /// </summary>
        private void BrowseMojavezSabtVaEslahAsnad_Load(object sender, EventArgs e)
        {
            // the requests and the vouchers of the range, in the two tables fetch reads
            AbJadvalDataVM.Fill("SELECT * FROM [dbo].[viewMojavezSabtVaEslahAsnad] WHERE [mojavez_no] BETWEEN @az AND @ta ORDER BY [mojavez_no]", AzSan_no, TaSan_no);
            // Fetch walks each table's Rows in order, so these ORDER BY clauses decide the order
            // of rows in both grids.
            AbJadvalDataVB.Fill("SELECT * FROM [dbo].[viewAsnadLevelAfloat] WHERE [san_no] BETWEEN @az AND @ta ORDER BY [san_no]", AzSan_no, TaSan_no);
            fetch();
            DGViewAsnad.DataSource = ListVMSVEAsnad;
            DGViewBrezAsnad.DataSource = ListViewAsnad;
            SetGridViewAsnad();
            SetGridViewBrezAsnad();
        }

        #endregion

        #region //GRIDS...

        #region //btnSabt...

        private void btnSabt_Click(object sender, EventArgs e)
        {

        }


        #endregion

        #region //btnCancel...

        private void btnCancel_Click(object sender, EventArgs e)
        {
        }

        #endregion

        #region //CurrentCellChanged....

        /// <summary>
        /// Each current-cell change on the request grid calls RowChanged inside a WaitCursorX
        /// scope. The using block disposes that scope when RowChanged returns or throws.
        /// </summary>
        private void DGViewAsnad_CurrentCellChanged(object sender, EventArgs e)
        {
            using (new WaitCursorX(this))
            {
                RowChanged();
            }
        }

        private void DGViewBrezAsnad_CurrentCellChanged(object sender, EventArgs e)
        {

        }

        #endregion

        #endregion

        #region //BubbleBar...

        /// <summary>
        /// The action is chosen by the clicked button's ImageIndex, not by which button object was
        /// clicked. Index 155 calls DefineKey, 144 calls DoEXIT, and any other index falls to
        /// default and does nothing. Changing a button's image index therefore changes what it
        /// does.
        /// </summary>
        private void amin8BubbleBar1_ButtonClick(object sender, DevComponents.DotNetBar.ClickEventArgs e)
        {

            switch (e.Button.ImageIndex)
            {
                case 155:
                    DefineKey();
                    break;
                case 144://Cancel
                    DoEXIT();
                    break;
                default:
                    break;
            }
        }

        #endregion
       

        #region //Methods....

        /// <summary>
        /// Builds ListVMSVEAsnad from AbJadvalDataVM and ListViewAsnad from AbJadvalDataVB in two
        /// separate passes, each with its own progress form. Each pass first moves its grid's
        /// binding position for that table to the first row, then walks every row. Both lists are
        /// replaced with new instances, so a second call rebuilds them from the current table
        /// contents instead of appending.
        /// </summary>
        private void fetch()
        {

            // درخواستها
            DGViewAsnad.BindingContext[this.AbJadvalDataVM, this.AbJadvalDataVM.Table.TableName].Position = 0;

            ListVMSVEAsnad = new List<viewMojavezSabtVaEslahAsnad>();
                
            ShowPbForm();
            // SetPbFormValue(1, 0, "") is reached only by rows that get past the date check. With
            // 10 rows of which 2 are refused, it runs 8 times against a maximum of 10.
            this.SetPbFormValue(0, this.AbJadvalDataVM.Table.Rows.Count, "در حال پردازش لیست درخواست مجوز...");

            // Counts the requests that pass the mojavez state check below and are added to the
            // list.
            var CountMojavez = 0;

            foreach (DataRow R in this.AbJadvalDataVM.Table.Rows)
            {
                // A request whose date is shorter than eight characters (an empty one) is refused: told and left out.
                if (R["DD"].ToString().Length < 8 || R["DM"].ToString().Length < 8 || R["kh_tarikh"].ToString().Length < 8)
                {
                    UCMessageBox.Show("تاریخ درخواست مجوز " + R["mojavez_no"] + " نادرست است", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    continue;
                }
                vMSVEAsnad = new viewMojavezSabtVaEslahAsnad();

                // Each (decimal) cast unboxes the column value, so a DBNull or a column of another
                // numeric type throws InvalidCastException and ends fetch. Text columns go through
                // ToString instead, where DBNull becomes an empty string.
                vMSVEAsnad.mojavez_no = (decimal)R["mojavez_no"];
                vMSVEAsnad.mojavez_code = (decimal)R["mojavez_code"];
                vMSVEAsnad.kh_no = (decimal)R["kh_no"];
                vMSVEAsnad.co_no = (decimal)R["co_no"];
                vMSVEAsnad.bargozideh = (decimal)R["bargozideh"];
                vMSVEAsnad.target_co_no = (decimal)R["target_co_no"];
                vMSVEAsnad.target_shobe_no = (decimal)R["target_shobe_no"];
                vMSVEAsnad.san_no = (decimal)R["san_no"];
                vMSVEAsnad.san_type = (decimal)R["san_type"];
                vMSVEAsnad.factor = (decimal)R["factor"];
                vMSVEAsnad.onvan = R["onvan"].ToString();
                vMSVEAsnad.sharh = R["sharh"].ToString();
                vMSVEAsnad.amaliat = (decimal)R["amaliat"];
                // Substring(0, 8) keeps the first eight characters of each date column (a shorter
                // one was refused above).
                vMSVEAsnad.DD = R["DD"].ToString().Substring(0, 8);
                vMSVEAsnad.DM = R["DM"].ToString().Substring(0, 8);
                vMSVEAsnad.owner = (decimal)R["owner"];
                vMSVEAsnad.us_no = (decimal)R["us_no"];
                vMSVEAsnad.kh_factor = (decimal)R["kh_factor"];
                // Kh_tarikh gets the same eight-character cut. Its length was checked together
                // with DD and DM above, so this Substring cannot throw.
                vMSVEAsnad.kh_tarikh = R["kh_tarikh"].ToString().Substring(0, 8);
                vMSVEAsnad.no_factor = R["no_factor"].ToString();
                vMSVEAsnad.tedad_no = R["tedad_no"].ToString();
                vMSVEAsnad.darsad = (decimal)R["darsad"];
                vMSVEAsnad.has_avarez = (decimal)R["has_avarez"];
                vMSVEAsnad.monasebat = (decimal)R["monasebat"];
                vMSVEAsnad.prn_no = (decimal)R["prn_no"];
                vMSVEAsnad.type_change_no = (decimal)R["type_change_no"];
                vMSVEAsnad.op_P = (decimal)R["op_P"];
                vMSVEAsnad.op_D = (decimal)R["op_D"];
                vMSVEAsnad.mosavab = (decimal)R["mosavab"];
                vMSVEAsnad.san_desc = R["san_desc"].ToString();
                vMSVEAsnad.namecooperation = R["namecooperation"].ToString();
                vMSVEAsnad.namebranch = R["namebranch"].ToString();
                vMSVEAsnad.nameKH_For = R["nameKH_For"].ToString();
                vMSVEAsnad.nameKH_For = R["nameKH_For"].ToString();
                vMSVEAsnad.nameusersfirst = R["nameusersfirst"].ToString();
                vMSVEAsnad.namelevelafloat_barrasi = R["namelevelafloat_barrasi"].ToString();
                vMSVEAsnad.nametypelevelafloat_barrasi = R["nametypelevelafloat_barrasi"].ToString();
                vMSVEAsnad.namelevelafloat_L1 = R["namelevelafloat_L1"].ToString();
                vMSVEAsnad.nametypelevelafloat_L1 = R["nametypelevelafloat_L1"].ToString();
                vMSVEAsnad.namelevelafloat_L2 = R["namelevelafloat_L2"].ToString();
                vMSVEAsnad.nametypelevelafloat_L2 = R["nametypelevelafloat_L2"].ToString();
                vMSVEAsnad.namelevelafloat_L3 = R["namelevelafloat_L3"].ToString();
                vMSVEAsnad.nametypelevelafloat_L3 = R["nametypelevelafloat_L3"].ToString();

                // DesktopPageObj holds JSON and is deserialized only when the column is not
                // DBNull. If SelectedNodeInfo ends up null, the kh_no override below is skipped.
                if (R["DesktopPageObj"] != DBNull.Value)
                    vMSVEAsnad.SelectedNodeInfo = JsonConvert.DeserializeObject<DesktopPageObj>(R["DesktopPageObj"].ToString());

                // ViewLock (capital V) is filled from the viewLock column's JSON, or set to null
                // when that column is DBNull.
                if (R["viewLock"] != DBNull.Value)
                    vMSVEAsnad.ViewLock = JsonConvert.DeserializeObject<viewLock>(R["viewLock"].ToString());
                else
                    vMSVEAsnad.ViewLock = null;

                // The lowercase viewLock member is set to null for every row, whatever the column
                // held.
                vMSVEAsnad.viewLock = null;

                // The override needs both a deserialized node and a kh_no below 10; for kh_no 10
                // or more the JSON values stay as read. The three account codes are cleared first,
                // then type and header are set from kh_no. For example, kh_no 4 gives type
                // "0-0-1001-1001-1002" with its header, and Photo is "PageGroup.png" in every
                // branch.
                if (vMSVEAsnad.SelectedNodeInfo != null)
                    if (vMSVEAsnad.kh_no < 10)
                    {
                        vMSVEAsnad.SelectedNodeInfo.AccountCode = vMSVEAsnad.SelectedNodeInfo.SubAccountCode = vMSVEAsnad.SelectedNodeInfo.DetailsAccountCode = "";
                        switch (vMSVEAsnad.kh_no)
                        {
                            case 1:
                                vMSVEAsnad.SelectedNodeInfo.type = "0-0";
                                vMSVEAsnad.SelectedNodeInfo.header = "میز خدمت حسابداری";
                                vMSVEAsnad.Photo = "PageGroup.png";
                                break;
                            case 2:
                                vMSVEAsnad.SelectedNodeInfo.type = "0-0-1001";
                                vMSVEAsnad.SelectedNodeInfo.header = "میز خدمت نضد کالا";
                                vMSVEAsnad.Photo = "PageGroup.png";
                                break;
                            case 3:
                                vMSVEAsnad.SelectedNodeInfo.type = "0-0-1001-1001-1001";
                                vMSVEAsnad.SelectedNodeInfo.header = "میز خدمت نقطه فروش";
                                vMSVEAsnad.Photo = "PageGroup.png";
                                break;
                            case 4:
                                vMSVEAsnad.SelectedNodeInfo.type = "0-0-1001-1001-1002";
                                vMSVEAsnad.SelectedNodeInfo.header = "میز خدمت صدور بری";
                                vMSVEAsnad.Photo = "PageGroup.png";
                                break;
                            case 5:
                                vMSVEAsnad.SelectedNodeInfo.type = "0-0-1001-1001-1003";
                                vMSVEAsnad.SelectedNodeInfo.header = "میز خدمت تجمیع خرید";
                                vMSVEAsnad.Photo = "PageGroup.png";
                                break;
                            case 6:
                                vMSVEAsnad.SelectedNodeInfo.type = "0-0-1001-1001-1004";
                                vMSVEAsnad.SelectedNodeInfo.header = "میز خدمت تجمیع خریداران";
                                vMSVEAsnad.Photo = "PageGroup.png";
                                break;
                            case 7:
                                vMSVEAsnad.SelectedNodeInfo.type = "0-0-1001-1001-1005";
                                vMSVEAsnad.SelectedNodeInfo.header = "میز خدمت رهگیری و پلمپ";
                                vMSVEAsnad.Photo = "PageGroup.png";
                                break;
                            case 8:
                                vMSVEAsnad.SelectedNodeInfo.type = "0-0-1001-1002-1001";
                                vMSVEAsnad.SelectedNodeInfo.header = "انبار محل نگهداری";
                                vMSVEAsnad.Photo = "PageGroup.png";
                                break;
                            case 9:
                                vMSVEAsnad.SelectedNodeInfo.type = "0-0-1001-1002-1002";
                                vMSVEAsnad.SelectedNodeInfo.header = "انبار گردانده ها";
                                vMSVEAsnad.Photo = "PageGroup.png";
                                break;
                            // Default catches any kh_no below 10 other than 1 to 9, such as 0, a
                            // negative number or a fraction like 2.5. It gives the same values as
                            // case 1.
                            default:
                                vMSVEAsnad.SelectedNodeInfo.type = "0-0";
                                vMSVEAsnad.SelectedNodeInfo.header = "میز خدمت حسابداری";
                                vMSVEAsnad.Photo = "PageGroup.png";
                                break;
                        }
                    }

                // Looks up cached mojavez entries with this request's number. A request with no
                // entry left after the next line's filter is dropped silently, with no message,
                // unlike the date refusal above.
                var mojavez = CacheManager.Instance.GetTableData<mojavez>("mojavez",
                    c => c.mojavez_no == vMSVEAsnad.mojavez_no);

                // (state & 8) == 8 keeps only entries whose bit of value 8 is set. For example,
                // state 12 (8 + 4) passes, while state 7 (4 + 2 + 1) fails. ToList materializes
                // the filtered result before Count is taken.
                mojavez= mojavez.Where(c => (c.state & 8) == 8).ToList();

                if (mojavez.Count() > 0)
                {
                    CountMojavez++;

                    // A new object is filled member by member from the scratch instance, and that
                    // copy, not vMSVEAsnad itself, goes into the list. A member added to
                    // viewMojavezSabtVaEslahAsnad must therefore be added both to the row reading
                    // above and to this copy.
                    var VMSVEAsnad_New = new viewMojavezSabtVaEslahAsnad();
                    #region //Copy...

                    VMSVEAsnad_New.mojavez_no = vMSVEAsnad.mojavez_no;
                    VMSVEAsnad_New.mojavez_code = vMSVEAsnad.mojavez_code;
                    VMSVEAsnad_New.kh_no = vMSVEAsnad.kh_no;
                    VMSVEAsnad_New.co_no = vMSVEAsnad.co_no;
                    VMSVEAsnad_New.bargozideh = vMSVEAsnad.bargozideh;
                    VMSVEAsnad_New.target_co_no = vMSVEAsnad.target_co_no;
                    VMSVEAsnad_New.target_shobe_no = vMSVEAsnad.target_shobe_no;
                    VMSVEAsnad_New.san_no = vMSVEAsnad.san_no;
                    VMSVEAsnad_New.san_type = vMSVEAsnad.san_type;
                    VMSVEAsnad_New.factor = vMSVEAsnad.factor;
                    VMSVEAsnad_New.onvan = vMSVEAsnad.onvan;
                    VMSVEAsnad_New.sharh = vMSVEAsnad.sharh;
                    VMSVEAsnad_New.amaliat = vMSVEAsnad.amaliat;
                    VMSVEAsnad_New.DD = vMSVEAsnad.DD;
                    VMSVEAsnad_New.DM = vMSVEAsnad.DM;
                    VMSVEAsnad_New.owner = vMSVEAsnad.owner;
                    VMSVEAsnad_New.us_no = vMSVEAsnad.us_no;
                    VMSVEAsnad_New.kh_factor = vMSVEAsnad.kh_factor;
                    VMSVEAsnad_New.kh_tarikh = vMSVEAsnad.kh_tarikh;
                    VMSVEAsnad_New.no_factor = vMSVEAsnad.no_factor;
                    VMSVEAsnad_New.tedad_no = vMSVEAsnad.tedad_no;
                    VMSVEAsnad_New.darsad = vMSVEAsnad.darsad;
                    VMSVEAsnad_New.has_avarez = vMSVEAsnad.has_avarez;
                    VMSVEAsnad_New.monasebat = vMSVEAsnad.monasebat;
                    VMSVEAsnad_New.prn_no = vMSVEAsnad.prn_no;
                    VMSVEAsnad_New.type_change_no = vMSVEAsnad.type_change_no;
                    VMSVEAsnad_New.op_P = vMSVEAsnad.op_P;
                    VMSVEAsnad_New.op_D = vMSVEAsnad.op_D;
                    VMSVEAsnad_New.mosavab = vMSVEAsnad.mosavab;
                    VMSVEAsnad_New.san_desc = vMSVEAsnad.san_desc;
                    VMSVEAsnad_New.namecooperation = vMSVEAsnad.namecooperation;
                    VMSVEAsnad_New.namebranch = vMSVEAsnad.namebranch;
                    VMSVEAsnad_New.nameKH_For = vMSVEAsnad.nameKH_For;
                    VMSVEAsnad_New.nameKH_For = vMSVEAsnad.nameKH_For;
                    VMSVEAsnad_New.nameusersfirst = vMSVEAsnad.nameusersfirst;
                    VMSVEAsnad_New.namelevelafloat_barrasi = vMSVEAsnad.namelevelafloat_barrasi;
                    VMSVEAsnad_New.nametypelevelafloat_barrasi = vMSVEAsnad.nametypelevelafloat_barrasi;
                    VMSVEAsnad_New.namelevelafloat_L1 = vMSVEAsnad.namelevelafloat_L1;
                    VMSVEAsnad_New.nametypelevelafloat_L1 = vMSVEAsnad.nametypelevelafloat_L1;
                    VMSVEAsnad_New.namelevelafloat_L2 = vMSVEAsnad.namelevelafloat_L2;
                    VMSVEAsnad_New.nametypelevelafloat_L2 = vMSVEAsnad.nametypelevelafloat_L2;
                    VMSVEAsnad_New.namelevelafloat_L3 = vMSVEAsnad.namelevelafloat_L3;
                    VMSVEAsnad_New.nametypelevelafloat_L3 = vMSVEAsnad.nametypelevelafloat_L3;
                    VMSVEAsnad_New.SelectedNodeInfo = vMSVEAsnad.SelectedNodeInfo;
                    VMSVEAsnad_New.ViewLock = vMSVEAsnad.ViewLock;
                    VMSVEAsnad_New.viewLock = vMSVEAsnad.viewLock;

                    #endregion

                    ListVMSVEAsnad.Add(VMSVEAsnad_New);
                }

                // Runs once for every row that passed the date check, whether or not the request
                // was kept, so cache-dropped rows still advance the progress count.
                DoEvents();
                this.SetPbFormValue(1, 0, "");
            }

            // SubmitChanges runs once after the whole request loop, before the progress form is
            // hidden.
            LinqDataBaseDataContext.CurrentContext.SubmitChanges();

            this.HidePbForm();


            // اسناد
            DGViewBrezAsnad.BindingContext[this.AbJadvalDataVB, this.AbJadvalDataVB.Table.TableName].Position = 0;

            // The voucher pass follows the same steps as the request pass. The difference is that
            // every row passing the date check is added, with no cache lookup and no copy.
            ListViewAsnad = new List<viewAsnadLevelAfloat>();

            ShowPbForm();
            this.SetPbFormValue(0, this.AbJadvalDataVB.Table.Rows.Count, "در حال پردازش لیست اسناد معرفی شده...");


            foreach (DataRow R in this.AbJadvalDataVB.Table.Rows)
            {
                // Vouchers are checked on DD and DM only. A DBNull date becomes an empty string
                // through ToString, fails the length test, and is reported with its san_no before
                // being skipped.
                if (R["DD"].ToString().Length < 8 || R["DM"].ToString().Length < 8)
                {
                    UCMessageBox.Show("تاریخ سند " + R["san_no"] + " نادرست است", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    continue;
                }
                vAsnad = new viewAsnadLevelAfloat();

                // The same unboxing rule as in the request pass applies: a DBNull in any of these
                // decimal columns throws and stops the voucher pass.
                vAsnad.san_no = (decimal)R["san_no"];
                vAsnad.san_code = (decimal)R["san_code"];
                vAsnad.kh_no = (decimal)R["kh_no"];
                vAsnad.co_no = (decimal)R["co_no"];
                vAsnad.shobe_no = (decimal)R["shobe_no"];
                vAsnad.type_no = (decimal)R["type_no"];
                vAsnad.forma_no = (decimal)R["forma_no"];
                vAsnad.DD = R["DD"].ToString().Substring(0, 8);
                vAsnad.DM = R["DM"].ToString().Substring(0, 8);
                vAsnad.owner = (decimal)R["owner"];
                vAsnad.op_P = (decimal)R["op_P"];
                vAsnad.op_D = (decimal)R["op_D"];
                vAsnad.san_desc = R["san_desc"].ToString();
                vAsnad.namecooperation = R["namecooperation"].ToString();
                vAsnad.namebranch = R["namebranch"].ToString();
                vAsnad.namekh_for = R["namekh_for"].ToString();
                vAsnad.nameuserowner= R["nameuserowner"].ToString();
                vAsnad.namelevelafloat_barrasi = R["namelevelafloat_barrasi"].ToString();
                vAsnad.nametypelevelafloat_barrasi = R["nametypelevelafloat_barrasi"].ToString();
                vAsnad.namelevelafloat_L1 = R["namelevelafloat_L1"].ToString();
                vAsnad.nametypelevelafloat_L1 = R["nametypelevelafloat_L1"].ToString();
                vAsnad.namelevelafloat_L2 = R["namelevelafloat_L2"].ToString();
                vAsnad.nametypelevelafloat_L2 = R["nametypelevelafloat_L2"].ToString();
                vAsnad.namelevelafloat_L3 = R["namelevelafloat_L3"].ToString();
                vAsnad.nametypelevelafloat_L3 = R["nametypelevelafloat_L3"].ToString();

                // JSON handling matches the request pass. A DBNull DesktopPageObj leaves
                // SelectedNodeInfo unset, ViewLock is read or nulled, and lowercase viewLock is
                // always nulled.
                if (R["DesktopPageObj"] != DBNull.Value)
                    vAsnad.SelectedNodeInfo = JsonConvert.DeserializeObject<DesktopPageObj>(R["DesktopPageObj"].ToString());

                if (R["viewLock"] != DBNull.Value)
                    vAsnad.ViewLock = JsonConvert.DeserializeObject<viewLock>(R["viewLock"].ToString());
                else
                    vAsnad.ViewLock = null;

                vAsnad.viewLock = null;

                // Same kh_no mapping as the request pass. The two switch blocks must be changed
                // together for a given kh_no to get the same type, header and photo in both grids.
                if (vAsnad.SelectedNodeInfo != null)
                    if (vAsnad.kh_no < 10)
                    {
                        vAsnad.SelectedNodeInfo.AccountCode = vAsnad.SelectedNodeInfo.SubAccountCode = vAsnad.SelectedNodeInfo.DetailsAccountCode = "";
                        switch (vAsnad.kh_no)
                        {
                            case 1:
                                vAsnad.SelectedNodeInfo.type = "0-0";
                                vAsnad.SelectedNodeInfo.header = "میز خدمت حسابداری";
                                vAsnad.Photo = "PageGroup.png";
                                break;
                            case 2:
                                vAsnad.SelectedNodeInfo.type = "0-0-1001";
                                vAsnad.SelectedNodeInfo.header = "میز خدمت نضد کالا";
                                vAsnad.Photo = "PageGroup.png";
                                break;
                            case 3:
                                vAsnad.SelectedNodeInfo.type = "0-0-1001-1001-1001";
                                vAsnad.SelectedNodeInfo.header = "میز خدمت نقطه فروش";
                                vAsnad.Photo = "PageGroup.png";
                                break;
                            case 4:
                                vAsnad.SelectedNodeInfo.type = "0-0-1001-1001-1002";
                                vAsnad.SelectedNodeInfo.header = "میز خدمت صدور بری";
                                vAsnad.Photo = "PageGroup.png";
                                break;
                            case 5:
                                vAsnad.SelectedNodeInfo.type = "0-0-1001-1001-1003";
                                vAsnad.SelectedNodeInfo.header = "میز خدمت تجمیع خرید";
                                vAsnad.Photo = "PageGroup.png";
                                break;
                            case 6:
                                vAsnad.SelectedNodeInfo.type = "0-0-1001-1001-1004";
                                vAsnad.SelectedNodeInfo.header = "میز خدمت تجمیع خریداران";
                                vAsnad.Photo = "PageGroup.png";
                                break;
                            case 7:
                                vAsnad.SelectedNodeInfo.type = "0-0-1001-1001-1005";
                                vAsnad.SelectedNodeInfo.header = "میز خدمت رهگیری و پلمپ";
                                vAsnad.Photo = "PageGroup.png";
                                break;
                            case 8:
                                vAsnad.SelectedNodeInfo.type = "0-0-1001-1002-1001";
                                vAsnad.SelectedNodeInfo.header = "انبار محل نگهداری";
                                vAsnad.Photo = "PageGroup.png";
                                break;
                            case 9:
                                vAsnad.SelectedNodeInfo.type = "0-0-1001-1002-1002";
                                vAsnad.SelectedNodeInfo.header = "انبار گردانده ها";
                                vAsnad.Photo = "PageGroup.png";
                                break;
                            default:
                                vAsnad.SelectedNodeInfo.type = "0-0";
                                vAsnad.SelectedNodeInfo.header = "میز خدمت حسابداری";
                                vAsnad.Photo = "PageGroup.png";
                                break;
                        }
                    }

                // Each voucher is added right after it is built; vAsnad is then replaced by a new
                // instance on the next row, so list entries are not shared.
                ListViewAsnad.Add(vAsnad);

                DoEvents();
                this.SetPbFormValue(1, 0, "");
            }

            LinqDataBaseDataContext.CurrentContext.SubmitChanges();

            this.HidePbForm();
        }


        #region //دبل کلیک روی جدول...
        private void DoSelectRow()
        {
        }
        #endregion


        #region // DoExit

        private void DoExit()
        {
        }

        #endregion

        #endregion

        #region //GridState...


        #endregion

        #region //CurrentCellLocation

        private void RowChanged()
        {
        }
        #endregion

        #region //SetGrid

        /// <summary>
        /// Configures the request grid. Each descriptor pairs a member set in fetch (mojavez_no,
        /// san_no, san_type, DD, onvan, sharh, factor, nameKH_For) with a number and a caption. A
        /// renamed member in viewMojavezSabtVaEslahAsnad must be renamed here as well.
        /// </summary>
        private void SetGridViewAsnad()
        {
            ColPro__Code = new ClsColumnProperties("mojavez_no", 80, "شماره مجوز");
            ColPro__san_no = new ClsColumnProperties("san_no", 80, "شماره سند");
            ColPro__typeSanad = new ClsColumnProperties("san_type", 60, "نوع سند");
            ColPro__date = new ClsColumnProperties("DD", 80, "تاریخ");
            ColPro__onvan = new ClsColumnProperties("onvan", 150, "عنوان");
            ColPro__sharh = new ClsColumnProperties("sharh", 200, "شرح");
            ColPro__factor = new ClsColumnProperties("factor", 80, "فاکتور");
            ColPro__kh_for = new ClsColumnProperties("nameKH_For", 120, "خرید و فروش");
            ShowColumns(DGViewAsnad, ColPro__Code, ColPro__san_no, ColPro__typeSanad, ColPro__date, ColPro__onvan, ColPro__sharh, ColPro__factor, ColPro__kh_for);
        }


        /// <summary>
        /// Reuses ColPro__san_no and ColPro__date from SetGridViewAsnad, so if this method ran
        /// first those two arguments would still be null. San_code is shown under the row-number
        /// caption.
        /// </summary>
        private void SetGridViewBrezAsnad()
        {
            ColPro__Radif = new ClsColumnProperties("san_code", 60, "ردیف");
            ColPro__NameLevelAfloat_L1 = new ClsColumnProperties("namelevelafloat_L1", 120, "سطح یک");
            ColPro__NameLevelAfloat_L2 = new ClsColumnProperties("namelevelafloat_L2", 120, "سطح دو");
            ColPro__NameLevelAfloat_L3 = new ClsColumnProperties("namelevelafloat_L3", 120, "سطح سه");
            ShowColumns(DGViewBrezAsnad, ColPro__Radif, ColPro__san_no, ColPro__date, ColPro__NameLevelAfloat_L1, ColPro__NameLevelAfloat_L2, ColPro__NameLevelAfloat_L3);
        }

        #endregion

        #region //GridSettings

        #region //ContexMenuForGrid

        #endregion

        #region //متدهای همگانی گرید

        #region //CellValueChanged
        #endregion

        #endregion

        #endregion

        #region  //متدها...

        /// <summary>
        /// Returns early when the voucher source has no rows or no current position. Otherwise it
        /// removes every tab named TabPageSanad and calls UCTabControlMain_SelectionChanged
        /// directly with EventArgs.Empty, instead of waiting for the tab control to raise it.
        /// </summary>
        private void DOShowSanad()
        {
            if (AbJadvalDataVB.CurrencyManager.Count == 0)
                return;

            if (AbJadvalDataVB.CurrencyManager.Position == -1)
                return;

            if (AbJadvalDataVB.CurrencyManager.Position == -1)
                return;

            for (int i = 0; i < UCTabControlMain.TabPages.Count; i++)
            {
                if (UCTabControlMain.TabPages[i].Name == "TabPageSanad")
                {
                    UCTabControlMain.TabPages.RemoveAt(i);
                }
            }

            UCTabControlMain_SelectionChanged(UCTabControlMain, EventArgs.Empty);
        }

        private void ShowFactor()
        {
        }



        // دسترسی بهش
        private void DefineKey()
        {
        }

        #endregion

        #region //کارهای چند گانه...
        /// <summary>
        /// Reached from bubble-bar image index 144. Close runs the form's normal closing sequence.
        /// </summary>
        private void DoEXIT()
        {
            Close();
        }

        #endregion

        #region //Designer...

        private System.ComponentModel.IContainer components = null;
        private UserControls.NewUCGroupPanel amin8GroupPanel1;
        private Amin8DataGridView DGViewAsnad;
        private Amin8DataGridView DGViewBrezAsnad;
        private UserControls.UCButton btnCancel;
        private UserControls.UCButton btnSabt;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel1;
        private UserControls.NewUCGroupPanel newAmin8GroupPanel2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel1;
        private Amin8BubbleBar amin8BubbleBar1;
        private DevComponents.DotNetBar.BubbleBarTab bubbleBarTab1;
        private DevComponents.DotNetBar.BubbleButton MBtnShowSanad;
        private DevComponents.DotNetBar.BubbleButton MBtnShowFactor;

        /// <summary>
        /// Disposes the designer container before the base form disposes its own resources.
        /// BubbleBarTab1 was created with that container, so it is released here too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The request grid sits in the top half and the voucher grid in the
        /// bottom half of a horizontally split container. A 30-pixel panel docked at the bottom
        /// holds btnSabt on the right and btnCancel on the left, and the bubble bar is docked at
        /// the top. Fill-docked controls are added before edge-docked ones because WinForms docks
        /// the last-added control first; reversing the Add calls would let the fill panel sit under
        /// the bars. Load is wired here, so data is read when the form loads, not in the
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.amin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.newAmin8GroupPanel1 = new UserControls.NewUCGroupPanel();
            this.DGViewAsnad = new Amin8DataGridView();
            this.newAmin8GroupPanel2 = new UserControls.NewUCGroupPanel();
            this.DGViewBrezAsnad = new Amin8DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSabt = new UserControls.UCButton();
            this.btnCancel = new UserControls.UCButton();
            this.amin8BubbleBar1 = new Amin8BubbleBar();
            this.bubbleBarTab1 = new DevComponents.DotNetBar.BubbleBarTab(this.components);
            this.MBtnShowSanad = new DevComponents.DotNetBar.BubbleButton();
            this.MBtnShowFactor = new DevComponents.DotNetBar.BubbleButton();
            this.amin8GroupPanel1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.newAmin8GroupPanel1.SuspendLayout();
            this.newAmin8GroupPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // DGViewAsnad
            // 
            this.DGViewAsnad.Name = "DGViewAsnad";
            this.DGViewAsnad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGViewAsnad.CurrentCellChanged += new System.EventHandler(this.DGViewAsnad_CurrentCellChanged);
            // 
            // newAmin8GroupPanel1
            // 
            this.newAmin8GroupPanel1.Name = "newAmin8GroupPanel1";
            this.newAmin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newAmin8GroupPanel1.Controls.Add(this.DGViewAsnad);
            // 
            // DGViewBrezAsnad
            // 
            this.DGViewBrezAsnad.Name = "DGViewBrezAsnad";
            this.DGViewBrezAsnad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGViewBrezAsnad.CurrentCellChanged += new System.EventHandler(this.DGViewBrezAsnad_CurrentCellChanged);
            // 
            // newAmin8GroupPanel2
            // 
            this.newAmin8GroupPanel2.Name = "newAmin8GroupPanel2";
            this.newAmin8GroupPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.newAmin8GroupPanel2.Controls.Add(this.DGViewBrezAsnad);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.newAmin8GroupPanel1);
            this.splitContainer1.Panel2.Controls.Add(this.newAmin8GroupPanel2);
            // 
            // btnSabt
            // 
            this.btnSabt.Name = "btnSabt";
            this.btnSabt.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSabt.Click += new System.EventHandler(this.btnSabt_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panel1
            // 
            this.panel1.Name = "panel1";
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Height = 30;
            this.panel1.Controls.Add(this.btnSabt);
            this.panel1.Controls.Add(this.btnCancel);
            // 
            // amin8GroupPanel1
            // 
            this.amin8GroupPanel1.Name = "amin8GroupPanel1";
            this.amin8GroupPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.amin8GroupPanel1.Controls.Add(this.splitContainer1);
            this.amin8GroupPanel1.Controls.Add(this.panel1);
            // 
            // MBtnShowSanad
            // 
            this.MBtnShowSanad.Name = "MBtnShowSanad";
            // 
            // MBtnShowFactor
            // 
            this.MBtnShowFactor.Name = "MBtnShowFactor";
            // 
            // bubbleBarTab1
            // 
            this.bubbleBarTab1.Name = "bubbleBarTab1";
            this.bubbleBarTab1.Buttons.AddRange(new DevComponents.DotNetBar.BubbleButton[] {
            this.MBtnShowSanad,
            this.MBtnShowFactor});
            // 
            // amin8BubbleBar1
            // 
            this.amin8BubbleBar1.Name = "amin8BubbleBar1";
            this.amin8BubbleBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.amin8BubbleBar1.Tabs.Add(this.bubbleBarTab1);
            this.amin8BubbleBar1.ButtonClick += this.amin8BubbleBar1_ButtonClick;
            // 
            // BrowseMojavezSabtVaEslahAsnad
            // 
            this.Name = "BrowseMojavezSabtVaEslahAsnad";
            this.Controls.Add(this.amin8GroupPanel1);
            this.Controls.Add(this.amin8BubbleBar1);
            this.Load += new System.EventHandler(this.BrowseMojavezSabtVaEslahAsnad_Load);
            this.amin8GroupPanel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.newAmin8GroupPanel1.ResumeLayout(false);
            this.newAmin8GroupPanel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

     
    }
}
