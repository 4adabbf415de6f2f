using System.Linq;
using DataBaseControlers;
using Elsanex.MiriTro.Menu__ClienteleClub;
using Utilities;

namespace Elsanex
{
    // The customer club, CRM and SMS screens under the main window's club menu.
    public partial class frmMainDefualt
    {
        partial void AddClubScreens()
        {
            var club = new clsClienteleClub();
            AddScreen(mnuClub, "گروه های باشگاه مشتریان", () => { club.AddEditClienteleClubGroup(EnSetrr.Record, Program.User); return null; });
            AddScreen(mnuClub, "تحلیل خرید اعضای باشگاه", () => { club.ReportAnalysisBuyClienteleClub(EnSetrr.Show, Program.User); return null; });
            AddScreen(mnuClub, "الگوهای باشگاه مشتریان دارای الگوی گروهی", () => { club.AddEditClienteleClubPatternToClubGroup(EnSetrr.Add, Program.User); return null; });
            AddScreen(mnuClub, "قوانین پاداش الگوی امتیاز", () => { club.AddEditClienteleClubPrestigeProcedureOthere(EnSetrr.Add, Program.User); return null; });
            AddScreen(mnuClub, "اعضای گروه های باشگاه", () => new frmAddEditClubCustomerToClubGroup(EnSetrr.Record, Program.User));
            AddScreen(mnuClub, "پرونده امتیاز مشتریان", () => { club.ReportClienteleClubDossierPrestige(Program.User); return null; });
            AddScreen(mnuClub, "ثبت تماس", () => new frmCRMTicket("ثبت تماس", FormState.Add, 0, Program.User, EnSetrr.Record, default(EnTypeCRMCall), 0, new LinqDataBaseDataContext()));
            AddScreen(mnuClub, "تنظیمات ایمیل", () =>
            {
                using (var setting = new frmSettingEmail("تنظیمات ایمیل", Program.User, EnSetrr.Edit))
                    setting.ShowDialog(this);
                return null;
            });
            AddScreen(mnuClub, "ایمیل های ارسال شده", () => new BrowseCRMEmail(EnSetrr.Show, Program.User));
            AddScreen(mnuClub, "تابلو اعلانات", () => new BrowseNoticeBoard(EnSetrr.Show, Program.User));
            AddScreen(mnuClub, "سبدهای مشتریان", () => new BrowseCRMBasket(EnSetrr.Show, Program.User, FormState.Show));
            AddScreen(mnuClub, "حذف مشتری از باشگاه مشتریان", () => { club.RemovCustomerInClub(EnSetrr.Record, Program.User); return null; });
            AddScreen(mnuClub, "تاریخ تولد و مناسبت های اعضای باشگاه", () => { club.ClienteleClubBirthDateReport(EnSetrr.Show, Program.User, true, this); return null; });
            AddScreen(mnuClub, "الگوهای پیامک", () =>
            {
                using (var template = new frmSMSTemplate("تعریف الگوی پیامک", FormState.Insert, 0, Program.User, EnSetrr.NewRecord, new LinqDataBaseDataContext()))
                    template.ShowDialog(this);
                return null;
            });
            AddScreen(mnuClub, "هشدارهای شروع برنامه", () =>
            {
                using (var alarms = new frmStartAlarm(EnSetrr.Edit, Program.User))
                    alarms.ShowDialog(this);
                return null;
            });
            AddScreen(mnuClub, "الگوهای پیامک تبریک گروه های باشگاه", () => { club.AddEditSMSPatternToClubGroup(EnSetrr.ksetEditRecord, Program.User); return null; });
            AddScreen(mnuClub, "هشدارهای بایگانی", () =>
            {
                var alarms = Utilities.GeneralFun.TableFill("SELECT [Baygani_ID], [Baygani_Title], [AlarmText], [DateAlarm], [Template_ID], [Template_Name], [BayganiValue_ID]"
                    + " FROM [dbo].[ViewBayganiAlarm] ORDER BY [DateAlarm], [Baygani_ID]");
                return new BrowseBayganiAlarm(Program.User, EnSetrr.Show, "هشدارهای بایگانی", alarms);
            });
            AddScreen(mnuClub, "گردش کار جدید", () => new frmAddEditWorkflow(EnSetrr.Browse, Program.User));
            AddScreen(mnuClub, "فاکتورهای مشتریان", () => new BrowseCRMFactor(EnSetrr.Show, Program.User));
            AddScreen(mnuClub, "پارامترهای الگوها", () => new BrowseCRMParameter(FormState.Show, EnSetrr.Show, Program.User));
            AddScreen(mnuClub, "انتخاب اعضای باشگاه مشتریان", () => { club.ClienteleClubCustomer(EnSetrr.Show, Program.User, true, 0, 0, ""); return null; });
            AddScreen(mnuClub, "شهرستان های باشگاه مشتریان", () => new MiriTro.Menu__ClienteleClub.ClienteleClubReport.Browse_ClienteleClubTownship_Buy_Prestige(EnSetrr.Show, Program.User, 0, "", 0, "", false, false, 0, ""));
            AddScreen(mnuClub, "کارتابل", () => new BrowseCartable(EnSetrr.Show, Program.User));
            AddScreen(mnuClub, "یادآوری ها", () => new Browse_CRMAlarm(EnSetrr.Show, Program.User, DataBaseControlers.ViewModels.clsViewCRMAlarm.ActiveAlarms(0)));
            AddScreen(mnuClub, "اشخاص دفترچه تلفن", () => new frmAddAshkhas(EnSetrr.Add, Program.User, null, FormState.Add));
            AddScreen(mnuClub, "ورود دفترچه تلفن از اکسل", () => new MiriTro.Import.frmImportTel(EnSetrr.Add, Program.User));
            AddScreen(mnuClub, "فهرست الگوهای پیامک", () => new BrowseSMSTemplate(EnSetrr.Show, Program.User, FormState.Browse));
            AddScreen(mnuClub, "الگوهای ارسال پیامک", () => new BrowseSMSpattern(EnSetrr.browse, Program.User));
            AddScreen(mnuClub, "تعریف الگوی ارسال پیامک", () => new frmAddEditDelSMSpattern(EnSetrr.Insert, Program.User) { ClientSize = new System.Drawing.Size(760, 480) });
            AddScreen(mnuClub, "فرمهای بایگانی", () => new BrowseBayganiTemplate(Program.User, EnSetrr.Show, "فرمهای بایگانی", EnTemplateType.BayganiTemplate));
            AddScreen(mnuClub, "سرویس های پیامکی", () => new BrowseSMSService(EnSetrr.Show, Program.User));
            AddScreen(mnuClub, "اطلاعات کاربر پیامک", () =>
            {
                // the SMS web service that keeps the account's mobile, e-mail and credit is not here: the user's name shows
                using (var info = new frmSMSUserInfo(Program.User, EnSetrr.Show) { FullName = Program.User.fullname })
                    info.ShowDialog(this);
                return null;
            });
            AddScreen(mnuClub, "الگوهای مخفی از کاربران", () => new frmHidenTemplate(EnSetrr.Edit, Program.User));
            AddScreen(mnuClub, "پارامترهای درختی بایگانی", () =>
            {
                using (var db = new LinqDataBaseDataContext())
                    return new BrowseTreeParam(Program.User, EnSetrr.Show, db.tbltxtboxtypevalues.Select(v => v.TxtBoxTypeID).FirstOrDefault());
            });
            // a relation between the first two phone book entries, in its dialog
            AddScreen(mnuClub, "ارتباط تماس ها", () =>
            {
                var db = new LinqDataBaseDataContext();
                var ids = db.tels.OrderBy(t => t.ID).Select(t => t.ID).Take(2).ToList();
                using (var relation = new frmCRMRelation("ارتباط تماس ها", FormState.Add, 0, Program.User, EnSetrr.Add, ids.Count > 0 ? ids[0] : 0, ids.Count > 1 ? ids[1] : 0, db))
                    relation.ShowDialog(this);
                return null;
            });
            // the records of the archive template chosen, over this year's dates and every number
            AddScreen(mnuClub, "پرونده های بایگانی", () =>
            {
                var template = ChooseArchiveTemplate();
                return template == null ? null : new BrowseBaygani(Program.User, EnSetrr.Browse, template.Id,
                        Program.User.StartDate, Program.User.EndDate, 0, int.MaxValue, "", "");
            });
            // a new record's values on the archive template chosen (its picture and its field rows read from the database; entry mode, so Ok saves)
            AddScreen(mnuClub, "ثبت مقادیر بایگانی", () =>
            {
                var template = ChooseArchiveTemplate();
                return template == null ? null : new frmAddEditBayganiValue(Program.User, "مقادیر بایگانی", frmAddEditBayganiValue.Archive(template.Id), template.Id, 0, false);
            });
            // the workflows, to pick from (the list opens only for a pick)
            AddScreen(mnuClub, "انتخاب گردش کار", () => new Browse_Workflow(EnSetrr.SelectMulti, Program.User, FormState.browse));
            // a new task of the workflows (its dialog; the names of the tasks there are those it must not repeat)
            AddScreen(mnuClub, "وظیفه جدید گردش کار", () => new frmAddEditWorkflowTask(Program.User, EnSetrr.Add, FormState.Add,
                new Amin8BindingList<clsViewWorkflowTask>(LinqDataBaseDataContext.CurrentContext.GetTable<clsViewWorkflowTask>().ToList()), new clsViewWorkflowTask()));
        }

        /// <summary>The archive template the user chooses in the record picker (the first template marked); null when
        /// none is chosen.</summary>
        static Template ChooseArchiveTemplate()
        {
            using (var db = new LinqDataBaseDataContext())
                return frmBrowser.Execute(frmBrowser.EnEntityType.Template, Program.User, EnSetrr.Browse, FormState.Browse, null,
                    db.tblchktemplates.OrderBy(t => t.TblChkTemplateId).Select(t => t.TblChkTemplateId).FirstOrDefault()) as Template;
        }
    }
}
