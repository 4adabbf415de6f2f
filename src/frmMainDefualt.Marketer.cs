using System.Collections.Generic;
using Utilities;

namespace Elsanex
{
    // The marketer (visitor) screens under the main window's marketers menu.
    public partial class frmMainDefualt
    {
        partial void AddMarketerScreens()
        {
            AddScreen(mnuMarketer, "ارتباط بازاریاب و منطقه", () => new FrmLevelAfloatRelation(Program.User, EnSetrr.New));
            AddScreen(mnuMarketer, "ویرایش ارتباط بازاریاب و منطقه", () => new FrmLevelAfloatRelation(Program.User, EnSetrr.Edit));
            AddScreen(mnuMarketer, "تخصیص منطقه به فروشگاه", () => new BrowseLevelAfloatRelation(EnSetrr.Browse, Program.User, new List<long>(), new List<long>()));
            AddScreen(mnuMarketer, "حساب های تفصیلی بازاریاب در انتظار تایید", () => new BrowseVisitorAccountDetailToHesab(EnSetrr.Browse, Program.User));
            AddScreen(mnuMarketer, "الگوهای پورسانت", () => { new clsOrdering().ListPorsantPattern(Program.User); return null; });
            AddScreen(mnuMarketer, "نقاط بازاریاب روی نقشه", () => new FrmViewMarketerPoint(Program.User, EnSetrr.Browse));
            AddScreen(mnuMarketer, "خلاصه فروش بازاریاب", () => { new clsVisitor().kholaseForoushBazaryab(EnSetrr.Browse, Program.User); return null; });
            AddScreen(mnuMarketer, "بیشترین فروش مسیر بازاریاب", () => { new clsVisitor().MaxPathBazaryab(EnSetrr.Browse, Program.User); return null; });
            AddScreen(mnuMarketer, "گزارش ویزیت بازاریاب", () => { new clsVisitor().ReportVisitVisitor(EnSetrr.Browse_ReportVisitVisitor, Program.User); return null; });
            AddScreen(mnuMarketer, "گزارش وضعیت ویزیت بازاریاب", () => { new clsVisitor().ReportVisitVisitor(EnSetrr.Browse_ReportVisitStatusVisitor, Program.User); return null; });
            AddScreen(mnuMarketer, "گزارش فروش ویزیت بازاریاب", () => { new clsVisitor().ReportVisitVisitor(EnSetrr.Browse_ReportVisitSaleVisitor, Program.User); return null; });
        }
    }
}
