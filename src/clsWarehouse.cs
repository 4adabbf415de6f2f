/*
 * Opens warehouse screens and exports goods pictures. The screen methods build a report or browse
 * form from the settings object and the current user, then hand it to Global.gMainForm.OpenScreen.
 * KartRyaliKala goes through KartRyaliAnbar with that method's default arguments. ExportImages
 * walks the goods-group tree in memory, then reads the matching goods from the database and writes
 * their pictures to disk.
 */
using System.Data.Linq.Mapping;
using System.Linq;
using Microsoft.Reporting.WinForms;
using System.Runtime.CompilerServices;
using Utilities;
using System.Linq.Expressions;
using System.Data.SqlClient;
using DataBaseControlers;
using System.Windows.Forms;

namespace Elsanex
{
    public class clsWarehouse
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void GoodsSleepReport(Utilities.EnSetrr pESetrr, user pCurrentUsers)
        {
            Global.gMainForm.OpenScreen(new Menu__Warehouse.F_ReportWarehouse.frmGoodsSleepReport(pESetrr, pCurrentUsers));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void GoodsTreeReport(Utilities.EnSetrr pESetrr, user pCurrentUsers)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CopyFactor(Utilities.EnSetrr pESetrr, user pCurrentUsers)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void KartRyaliAnbar(Utilities.EnSetrr pESetrr, user pCurrentUsers, string TaTarikh = "", string NameCala = "", decimal Code_Cala = 0)
        {
            // every warehouse up to TaTarikh (today when none), for the goods named (-20: every goods)
            var card = new Menu__Warehouse.F_ReportWarehouse.Browse_KartRyaliKala(string.IsNullOrEmpty(TaTarikh) ? PersianDate.TodayString : TaTarikh,
                Code_Cala == 0 ? -20 : (int)Code_Cala, NameCala, -20, "", 0, "", new System.Collections.Generic.List<long>(),
                new System.Collections.Generic.List<long>(), new System.Collections.Generic.List<long>(), pCurrentUsers, pESetrr);
            // DayCount is set on the constructed card before it is handed to OpenScreen.
            card.DayCount = 0;
            Global.gMainForm.OpenScreen(card);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void KartRyaliKala(Utilities.EnSetrr pESetrr, user pCurrentUsers)
        {
            // With every optional argument left at its default, the empty TaTarikh becomes
            // PersianDate.TodayString and Code_Cala 0 becomes -20.
            KartRyaliAnbar(pESetrr, pCurrentUsers);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void MojodiSton(Utilities.EnSetrr pESetrr, user pCurrentUsers)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void MojodeTedadMsahatSang(user pCurrentUsers)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void MojodeSizeTedadMsahatSang(user pCurrentUsers)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetPriceforWithCurrencyPrice(user CurrentUsers, EnSetrr ESetrr)
        {
            Global.gMainForm.OpenScreen(new Menu__Warehouse.F_SetPriceforWithCurrencyPrice.BrowseSetPriceforWithCurrencyPrice(ESetrr, CurrentUsers));
        }

        /// <summary>
        /// The goods images export (the dialog frmExportImages names the goods group and the folder): writes the picture of
        /// each goods item of the group and of the groups under it into the folder, one file a goods item named by its code;
        /// goods without a picture are skipped.
        /// </summary>
        internal void ExportImages(int CodeGrohKala, string path)
        {
            using (var db = new LinqDataBaseDataContext())
            {
                // The list is both the result and the work queue. The loop re-reads groups.Count,
                // so children appended by AddRange are visited in turn. Example: starting with 5
                // whose children are 7 and 8, pass 0 appends 7 and 8, and passes 1 and 2 then look
                // for their children.
                var groups = new System.Collections.Generic.List<int> { CodeGrohKala };
                // All groups are loaded once, so each level of the walk runs in memory instead of
                // needing its own query.
                var all = db.GorouheKalas.ToList();
                for (int i = 0; i < groups.Count; i++)
                    groups.AddRange(all.Where(g => g.ParentId == groups[i] && !groups.Contains(g.idGorouheKala)).Select(g => g.idGorouheKala).ToList());
                // ToList reads every matching row before any file is written, and WriteAllBytes
                // replaces a file of the same name already in the folder.
                foreach (var kala in db.Kalas.Where(k => groups.Contains(k.CodeGorouh) && k.Pic != null).ToList())
                    System.IO.File.WriteAllBytes(System.IO.Path.Combine(path, kala.idKala + ".jpg"), kala.Pic.ToArray());
            }
        }
    }
}
