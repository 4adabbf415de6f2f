/*
 * Fills the warehouse menu. Each AddScreen call pairs mnuWarehouse with a Persian title and a
 * lambda, so no screen is built until that lambda runs. Most lambdas construct a form for
 * Program.User. Some run a report method themselves and return null. A few read the database first
 * to choose the form's starting values, either through the shared
 * LinqDataBaseDataContext.CurrentContext or through a context opened and disposed inside the
 * lambda.
 */
using System.Linq;
using Utilities;

namespace Elsanex
{
    // The warehouse and goods screens under the main window's warehouse menu.
    public partial class frmMainDefualt
    {
        partial void AddWarehouseScreens()
        {
            AddScreen(mnuWarehouse, "فرمول های تولید", () => new Browse_AdvancedManufactoringFormula(EnSetrr.Browse, Program.User));
            AddScreen(mnuWarehouse, "ورود سریال ها از اکسل", () => new Elsanex.MiriTro.Import.frmImportSerial(EnSetrr.Default, Program.User));
            AddScreen(mnuWarehouse, "ورود گروه های کالا از اکسل", () => new Elsanex.MiriTro.Import.frmImportGroupKala(EnSetrr.Default, Program.User));
            AddScreen(mnuWarehouse, "ورود بارکد کالاها از اکسل", () => new Elsanex.MiriTro.Import.frmImportBarcode(EnSetrr.Default, Program.User));
            // Lambdas of this shape do their work inside the call and return null instead of a
            // form, so there is no form object for the caller to keep.
            AddScreen(mnuWarehouse, "کالاهای راکد", () => { new clsWarehouse().GoodsSleepReport(EnSetrr.Show, Program.User); return null; });
            AddScreen(mnuWarehouse, "تولید مصرف", () => { new clsAli().TolidMasraf(EnSetrr.Browse, Program.User); return null; });
            AddScreen(mnuWarehouse, "انتخاب انبار", () => new Browse_SelectAnbar(Program.User, EnSetrr.Browse));
            AddScreen(mnuWarehouse, "گروه ها", () => new Browse_Group(Program.User, EnSetrr.Browse));
            AddScreen(mnuWarehouse, "واحد اصلی کالا", () => new Menu__Warehouse.F_GoodsUnit.Browse_GoodsUnit(EnSetrr.Browse, Program.User));
            AddScreen(mnuWarehouse, "لیست موجودی کالا", () => new frmListMojoudiCala(EnSetrr.Show, Program.User));
            AddScreen(mnuWarehouse, "رنگ های کالا", () => new Menu__Warehouse.F_AnbarRang.Browse_AnbarRang(EnSetrr.Browse, Program.User));
            AddScreen(mnuWarehouse, "ارتباط رنگ کالاها", () => { new clsAnbarRang().AddEditDelete(EnSetrr.Add, Program.User); return null; });
            AddScreen(mnuWarehouse, "انواع خصوصیت های کالا", () => new Menu__Warehouse.F_GoodsAttribute.Browse_GoodsAttributeType(EnSetrr.Browse, Program.User));
            // A new data context is created on every opening and handed to the form; this lambda
            // keeps no reference to it and does not dispose it.
            AddScreen(mnuWarehouse, "چاپ بارکد", () => new frmBarcodePatternPrint(EnSetrr.Show, Program.User, 1, new DataBaseControlers.LinqDataBaseDataContext()));
            AddScreen(mnuWarehouse, "سرجمع تعدادی کالا", () => { new clsAli().GozareshSarJamTedadiKala(EnSetrr.Show, Program.User); return null; });
            // Starts with zero codes, empty names and today's date from PersianDate.TodayString,
            // with a fresh clsMojodi and Amin8LevelAfloat on each opening.
            AddScreen(mnuWarehouse, "موجودی کالا در انبارها", () => new Browse_MojoudiKalaDarAnbarha("موجودی کالا در انبارها", 0, "", PersianDate.TodayString, new clsMojodi(),
                null, null, null, false, false, false, false, new Amin8LevelAfloat(), 0, "", Program.User, EnSetrr.Show));
            AddScreen(mnuWarehouse, "کالاهای بدون گردش", () => new BrowseKala2NotGardesh(EnSetrr.Browse, Program.User));
            AddScreen(mnuWarehouse, "کالاهای محدود شده", () => { new clsCalaFilter().ManageCalaFilter(EnSetrr.Browse, Program.User); return null; });
            // The initializer sets RelationID and UnitMainID to 0 after the constructor has run,
            // so the constructor itself cannot see these values.
            AddScreen(mnuWarehouse, "ارتباط واحدهای کالا", () => new Menu__Warehouse.F_GoodsUnit.frmAddEditGoodsUnitRelation(EnSetrr.Add, Program.User) { RelationID = 0, UnitMainID = 0 });
            AddScreen(mnuWarehouse, "کالاهای دارای ویژگی", () => new Menu__Warehouse.F_GoodsAttribute.Browse_GoodsAttribute(EnSetrr.GoodsAttribute, Program.User));
            AddScreen(mnuWarehouse, "موجودی ریالی کالا", () => new Browse_mojoudiRiyaliKala(Program.User, EnSetrr.Show, "موجودی ریالی کالا", TypeMojoudiRiyali.Kala1, 0, "", 0, "", "",
                0, "", PersianDate.TodayString, new clsMojodi(), new Amin8LevelAfloat()));
            AddScreen(mnuWarehouse, "موجودی ریالی ریز کالا", () => new Browse_mojoudiRiyaliKala23("موجودی ریالی ریز کالا", Program.User, EnSetrr.rizrizi, 0, "", 0, "", 0, "",
                PersianDate.TodayString, PersianDate.TodayString, new clsMojodi(), new Amin8LevelAfloat()));
            AddScreen(mnuWarehouse, "کارت ریالی کالا", () => { new clsWarehouse().KartRyaliKala(EnSetrr.Show, Program.User); return null; });
            AddScreen(mnuWarehouse, "موجودی تفصیلی کالا", () => { new clsAli().MojoudiAdvanceBRiz(EnSetrr.Show, Program.User); return null; });
            // a line of the latest manufacturing formula: its goods item made of the first other goods item
            AddScreen(mnuWarehouse, "جزء فرمول تولید", () =>
            {
                // Reads through the shared CurrentContext, which this lambda does not dispose. The
                // formula with the highest CodeFormul is taken, or an empty new one when the table
                // has no rows.
                var db = DataBaseControlers.LinqDataBaseDataContext.CurrentContext;
                var formula = db.AdvancedManufactoringFormulas.OrderByDescending(f => f.CodeFormul).FirstOrDefault() ?? new DataBaseControlers.AdvancedManufactoringFormula();
                // Every goods row is loaded into memory, ordered by idKala, so the two lookups
                // below run on the list and b is the lowest id that qualifies.
                var kalas = db.Kalas.OrderBy(k => k.idKala).ToList();
                var a = kalas.FirstOrDefault(k => k.idKala == formula.Code_cala) ?? new DataBaseControlers.Kala { NameKala = "" };
                // With ids 3, 5, 8 and Code_cala 5, a is 5 and b is 3. If Code_cala matches
                // nothing, a is an empty Kala and b is the first item whose id differs from that
                // empty one's. With a single item that is a, b stays an empty Kala. Null names
                // fall back to empty strings.
                var b = kalas.FirstOrDefault(k => k.idKala != a.idKala) ?? new DataBaseControlers.Kala { NameKala = "" };
                return new frmGet_SubAdvancedManufactoringFormula(FormState.Add, Program.User, EnSetrr.Add, formula.CodeFormul, formula.NameFormul ?? "",
                    a.idKala, a.NameKala ?? "", b.idKala, b.NameKala ?? "");
            });
            AddScreen(mnuWarehouse, "انبارها", () => new clsStore(Program.User, EnSetrr.Browse));
            // the goods group and folder for the goods images; once the dialog closes with OK the images are written there
            AddScreen(mnuWarehouse, "خروجی تصاویر کالا", () =>
            {
                var dialog = new IxlaFen.Menu2__EtelatAnbar._7_Taghirat_Kala.frmExportImages(Program.User, EnSetrr.Show);
                // The handler is attached before the dialog is returned, so the export follows
                // whichever code shows it. Only an OK result exports, using the group code and
                // path the dialog holds when it closes.
                dialog.FormClosed += (s, e) => { if (dialog.DialogResult == System.Windows.Forms.DialogResult.OK) new clsWarehouse().ExportImages(dialog.CodeGrohKala, dialog.path); };
                return dialog;
            });

            // the invoices of one day: those of the goods item and store of the latest invoice line, on its date (today while there is none)
            AddScreen(mnuWarehouse, "جمع مقدار فاکتورهای یک روز", () =>
            {
                // Takes the newest row by FactorKharidDate, and the higher ID wins a tie on date.
                // With no rows, a new row carrying today's date is used instead, and its StoreID
                // and Code_cala keep their defaults.
                var last = DataBaseControlers.LinqDataBaseDataContext.CurrentContext.GetTable<DataBaseControlers.clsViewTedadAmaliatFactor>()
                    .OrderByDescending(r => r.FactorKharidDate).ThenByDescending(r => r.ID).FirstOrDefault()
                    ?? new DataBaseControlers.clsViewTedadAmaliatFactor { FactorKharidDate = PersianDate.TodayString };
                // The same date is passed as both ends of the range, so a single day is covered.
                return new Browse_JameMehgdarFactorYekRooz(0, "", last.StoreID, last.Code_cala, last.FactorKharidDate, last.FactorKharidDate, Program.User, EnSetrr.Browse);
            });
            AddScreen(mnuWarehouse, "ویژگی های کالا", () => new Menu__Warehouse.F_GoodsAttribute.frmSaveGoodsAttributeValue(EnSetrr.Add, Program.User));
            AddScreen(mnuWarehouse, "تعریف ویژگی کالا", () => new Menu__Warehouse.F_GoodsAttribute.frmAddEditDeleteGoodsAttribute(EnSetrr.New, Program.User));

            // the parameters of the goods stock list, then the list of the stock they select (the table that the list is handed)
            AddScreen(mnuWarehouse, "مشخصات موجودی کالا گروهی", () =>
            {
                var dialog = new IxlaFen.Menu2__EtelatAnbar._7_Taghirat_Kala.frmCalaMogh(Program.User, EnSetrr.Show);
                // ShowDialog blocks until the parameter dialog closes. A null TaTarikh is taken as
                // no selection, and no list is opened.
                dialog.ShowDialog();
                if (dialog.TaTarikh == null)
                    return null;
                // TaTarikh must be in yyyy/MM/dd form or ParseExact throws FormatException. The
                // converted value feeds only CalaMogh, while the form receives the raw TaTarikh
                // text.
                var taTarikh = System.DateTime.ParseExact(dialog.TaTarikh, "yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture).ToPersianShortDate();
                // DTCalaMogh is set by the initializer after the constructor, so the table is
                // computed once the form exists and before the lambda returns.
                return new frmBrowseCalaMogh(Program.User, EnSetrr.Show, dialog.TaTarikh, dialog.AzCodeKala, dialog.TaCodeKala, dialog.CodeGorouhKala,
                    dialog.NameGorouhKala, dialog.CodeAnbar, dialog.NameAnbar, dialog.ESetPriceInListKala, dialog.EOperation)
                {
                    DTCalaMogh = clsMojodi.CalaMogh(taTarikh, dialog.AzCodeKala, dialog.TaCodeKala, dialog.CodeGorouhKala, dialog.CodeAnbar, dialog.ESetPriceInListKala)
                };
            });
            AddScreen(mnuWarehouse, "کالاهای بدون گردش و فروش صفر", () => new frmKalaNotGardeshAndForoushZero(EnSetrr.Show, Program.User));
            AddScreen(mnuWarehouse, "موجودی کالا با قیمت", () => new Browse_MojodiKalaPrice(Program.User, EnSetrr.Browse, "", 0, 0, 0, 0, "", PersianDate.TodayString,
                new clsMojodi(), null, null, null));
            AddScreen(mnuWarehouse, "درخت گروه های کالا", () => new Menu__Warehouse.F_ReportWarehouse.BrowseTreeGoodsReport(Program.User, EnSetrr.Browse));
            AddScreen(mnuWarehouse, "یافتن کالای مادر", () => new Browse_FindParentKala(EnSetrr.Browse, Program.User));
            AddScreen(mnuWarehouse, "موجودی سریال سنگ", () => { new clsAli().MojoudiSeriallSang(EnSetrr.Browse, Program.User); return null; });
            // the goods out of limit of the user's fiscal year, as its view holds them
            AddScreen(mnuWarehouse, "کالاهای خارج از حد", () =>
            {
                // Null bounds become empty strings. Dates are compared as ordinal strings, which
                // follows date order only while every date shares one fixed-width format. An empty
                // start lets every date pass the lower bound, and an empty end keeps only rows
                // whose Date is null or empty.
                string start = Program.User.StartDate ?? "", end = Program.User.EndDate ?? "";
                // The first ToList reads the whole view before filtering, and the rows are sorted
                // by Date, Saat and Index. The final ToList builds the list before the using block
                // disposes the context.
                using (var db = new DataBaseControlers.LinqDataBaseDataContext())
                    return new BrowseKalaKHDM(db.GetTable<DataBaseControlers.clsViewKalaKHDM>().ToList()
                        .Where(v => string.CompareOrdinal(v.Date ?? "", start) >= 0 && string.CompareOrdinal(v.Date ?? "", end) <= 0)
                        .OrderBy(v => v.Date).ThenBy(v => v.Saat).ThenBy(v => v.Index).ToList());
            });
        }
    }
}
