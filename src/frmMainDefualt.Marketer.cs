/*
 * Registers the marketer screens under mnuMarketer, each as a title and a factory that returns the
 * form to open, or null. Simple items build a browse or edit form directly, or call a method on a
 * new clsVisitor or clsOrdering for each click and return null. Three reports share
 * frmGet_KarkerdKoliBazaryab: each shows it modally, stops on anything but OK, parses the account
 * and goods-group codes from its text boxes and passes them, with the dates and levels, to its own
 * report form. The commission-rule item keeps a data context open past the factory and saves the
 * added rule when its dialog closes.
 */
using System.Collections.Generic;
using System.Linq;
using Utilities;

namespace Elsanex
{
    // The marketer (visitor) screens under the main window's marketers menu.
    public partial class frmMainDefualt
    {
        partial void AddMarketerScreens()
        {
            // Both items use the same form; only the mode differs, New here and Edit below.
            AddScreen(mnuMarketer, "ارتباط بازاریاب و منطقه", () => new FrmLevelAfloatRelation(Program.User, EnSetrr.New));
            AddScreen(mnuMarketer, "ویرایش ارتباط بازاریاب و منطقه", () => new FrmLevelAfloatRelation(Program.User, EnSetrr.Edit));
            // the saved schedules' days (level 0's are the default hours) are handed to the screen before it loads
            AddScreen(mnuMarketer, "زمان بندی ویزیت بازاریاب", () => new FrmLevelAfloatScheduling(Program.User, EnSetrr.New)
            {
                ListViewVisitorScheduling = new DataBaseControlers.clsDBLevelAfloatScheduling(Program.User).GetViewVisitorScheduling(null, Variables.WorstDateTime).ToList()
            });
            AddScreen(mnuMarketer, "تخصیص منطقه به فروشگاه", () => new BrowseLevelAfloatRelation(EnSetrr.Browse, Program.User, new List<long>(), new List<long>()));
            AddScreen(mnuMarketer, "حساب های تفصیلی بازاریاب در انتظار تایید", () => new BrowseVisitorAccountDetailToHesab(EnSetrr.Browse, Program.User));
            AddScreen(mnuMarketer, "الگوهای پورسانت", () => { new clsOrdering().ListPorsantPattern(Program.User); return null; });
            AddScreen(mnuMarketer, "نقاط بازاریاب روی نقشه", () => new FrmViewMarketerPoint(Program.User, EnSetrr.Browse));
            AddScreen(mnuMarketer, "خلاصه فروش بازاریاب", () => { new clsVisitor().kholaseForoushBazaryab(EnSetrr.Browse, Program.User); return null; });
            AddScreen(mnuMarketer, "فروش بازاریاب به تفکیک کالا", () => { new clsVisitor().ForoushBazaryab(EnSetrr.Browse, Program.User); return null; });
            AddScreen(mnuMarketer, "مشتریان بازاریاب", () => { new clsVisitor().MoshtareyanBazaryab(EnSetrr.Browse, Program.User); return null; });
            AddScreen(mnuMarketer, "لیست مشتریان بازاریاب", () => { new clsVisitor().ListMoshtareyanBazaryab(EnSetrr.Browse, Program.User); return null; });
            AddScreen(mnuMarketer, "خلاصه بازاریاب", () => { new clsVisitor().kholaseBazaryab(EnSetrr.Browse, Program.User); return null; });
            AddScreen(mnuMarketer, "خلاصه فروش بازاریاب به تفکیک مسیر", () => { new clsVisitor().kholaseForoushBazaryabBtafkik(EnSetrr.Browse, Program.User); return null; });
            AddScreen(mnuMarketer, "بیشترین فروش مسیر بازاریاب", () => { new clsVisitor().MaxPathBazaryab(EnSetrr.Browse, Program.User); return null; });
            // The three visit reports call one method, and the EnSetrr value alone picks which
            // report it builds.
            AddScreen(mnuMarketer, "گزارش ویزیت بازاریاب", () => { new clsVisitor().ReportVisitVisitor(EnSetrr.Browse_ReportVisitVisitor, Program.User); return null; });
            AddScreen(mnuMarketer, "گزارش وضعیت ویزیت بازاریاب", () => { new clsVisitor().ReportVisitVisitor(EnSetrr.Browse_ReportVisitStatusVisitor, Program.User); return null; });
            AddScreen(mnuMarketer, "گزارش فروش ویزیت بازاریاب", () => { new clsVisitor().ReportVisitVisitor(EnSetrr.Browse_ReportVisitSaleVisitor, Program.User); return null; });
            // the dialog of the period and levels first, then the performance of the marketers in them
            AddScreen(mnuMarketer, "کارکرد کلی بازاریاب", () =>
            {
                using (var dialog = new frmGet_KarkerdKoliBazaryab(Program.User, EnSetrr.Browse))
                {
                    // Cancel, or closing the dialog any other way, ends here; the using block
                    // still disposes the dialog.
                    if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                        return null;
                    long codeHesab;
                    int codeGorouhKala;
                    // TryParse leaves 0 when the text is empty or not a whole number, so a blank
                    // account box passes account 0, and the same holds for the goods group.
                    long.TryParse(dialog.txtCodeHesab.Text, out codeHesab);
                    int.TryParse(dialog.txtCodeGorouhKala.Text, out codeGorouhKala);
                    // The last argument has three states: null when rb3 is checked, otherwise
                    // rb2's state, which is true when rb2 is checked and false when neither is.
                    return new BrowseKarkerdKoliBazaryab(Program.User, EnSetrr.Browse, dialog.txtAzTarikh.Text, dialog.txtTaTarikh.Text, codeHesab, dialog.labNameHesab.Text,
                        codeGorouhKala, dialog.labNameGorouhKala.Text, dialog.ListKala, dialog.UcLevel.VLevelAfloat1, dialog.UcLevel.VLevelAfloat2, dialog.UcLevel.VLevelAfloat3,
                        dialog.DtSelected, dialog.rb3.Checked ? null : dialog.rb2.Checked);
                }
            });
            // the same dialog, then the visitors' sales per goods item of the period, account, goods group and levels picked
            AddScreen(mnuMarketer, "گزارش فروش ویزیتور به تفکیک کالا", () =>
            {
                using (var dialog = new frmGet_KarkerdKoliBazaryab(Program.User, EnSetrr.Browse))
                {
                    if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                        return null;
                    decimal codeHesab;
                    int codeGorouhKala;
                    // Here the account code is read as a decimal for this report's constructor;
                    // empty or bad text still gives 0.
                    decimal.TryParse(dialog.txtCodeHesab.Text, out codeHesab);
                    int.TryParse(dialog.txtCodeGorouhKala.Text, out codeGorouhKala);
                    return new Menu__Marketer.Report.ReportSellVisitor.Browse_ReportSellVisitor(EnSetrr.Browse, Program.User, dialog.txtAzTarikh.Text, dialog.txtTaTarikh.Text,
                        codeHesab, dialog.labNameHesab.Text, codeGorouhKala, dialog.labNameGorouhKala.Text, dialog.UcLevel.VLevelAfloat1, dialog.UcLevel.VLevelAfloat2, dialog.UcLevel.VLevelAfloat3);
                }
            });
            // the same dialog, then the marketer's net performance per goods item of the first level picked
            AddScreen(mnuMarketer, "خلاصه عملکرد بازاریاب", () =>
            {
                using (var dialog = new frmGet_KarkerdKoliBazaryab(Program.User, EnSetrr.Browse))
                {
                    if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
                        return null;
                    long codeHesab;
                    int codeGorouhKala;
                    long.TryParse(dialog.txtCodeHesab.Text, out codeHesab);
                    int.TryParse(dialog.txtCodeGorouhKala.Text, out codeGorouhKala);
                    // A missing first level is replaced by an empty ViewLevelAfloat, so this
                    // report never gets null there. The other two levels pass as they are, and the
                    // last argument is ApplyAvamelType's default value.
                    return new BrowseKhalesKarkerdBazaryab(Program.User, EnSetrr.Browse, dialog.txtAzTarikh.Text, dialog.txtTaTarikh.Text, codeHesab, codeGorouhKala,
                        dialog.UcLevel.VLevelAfloat1 ?? new DataBaseControlers.ViewLevelAfloat(), dialog.UcLevel.VLevelAfloat2, dialog.UcLevel.VLevelAfloat3, default(ApplyAvamelType));
                }
            });
            // the goods exit slip report's dialog (the saved slips of the account, invoice and days, or of a report's number),
            // then the report of the slips' goods groups and visitors (the dialog closes itself once it has read the slips)
            AddScreen(mnuMarketer, "گزارش برگ خروج کالا", () =>
            {
                using (var dialog = new Menu__Marketer.Report.ReportBargKhoroj.frmGet_ReportBargKhorojKala(EnSetrr.Browse, Program.User))
                {
                    // The dialog's result is not checked; whether to go on depends only on the
                    // slips it read.
                    dialog.ShowDialog();
                    // No table, or a table with no rows, ends without a report.
                    if (dialog.DtSelected == null || dialog.DtSelected.Rows.Count == 0)
                        return null;
                    return new Menu__Marketer.Report.ReportBargKhoroj.Frm_ReportBargKhorojKala(EnSetrr.Browse, Program.User, dialog.ListReportID, dialog.AzTarikh, dialog.TaTarikh,
                        dialog.ListViewFactorAmaliat, 0, "", dialog.CodeHesab, dialog.NameHesab, dialog.ListIDLevel1, dialog.ListIDLevel2, dialog.ListIDLevel3);
                }
            });
            // the rule dialog over the rules of the pattern whose code is asked; the rule it adds is saved under that pattern
            AddScreen(mnuMarketer, "جزء الگوی پورسانت", () =>
            {
                // InputBox returns an empty string on Cancel, so a cancel and an empty entry are
                // handled alike below.
                string code = Microsoft.VisualBasic.Interaction.InputBox("کد الگوی پورسانت", "جزء الگوی پورسانت", "").Trim();
                // Not disposed here: the context lives on with the dialog because the new rule is
                // inserted through it in the FormClosed handler, which disposes it.
                var db = new DataBaseControlers.LinqDataBaseDataContext();
                // All patterns are loaded and then matched in memory on Code's ToString text, so
                // the typed text must equal that text exactly.
                var pattern = db.GetTable<DataBaseControlers.ViewPorsantPattern>().ToList().FirstOrDefault(p => p.Code.ToString() == code);
                if (pattern == null)
                {
                    // An empty code closes quietly; a typed code with no pattern shows a message
                    // first.
                    if (code != "")
                        UserControls.UCMessageBox.Show("الگوی پورسانت با این کد وجود ندارد");
                    return null;
                }
                var rules = new DataBaseControlers.Amin8BindingList<DataBaseControlers.ViewPorsantDetail>(db.GetTable<DataBaseControlers.ViewPorsantDetail>().Where(d => d.PatternID == pattern.ID).ToList());
                // The count before the dialog opens marks where an added rule will sit in the
                // shared list.
                int count = rules.Count;
                var dialog = new frmAddEditPorsantPatternDetail("جزء الگوی پورسانت", FormState.Add, Program.User, EnSetrr.Add, rules);
                dialog.FormClosed += (s, e) =>
                {
                    // Example: the pattern has 3 rules and the dialog appends one, so count is 3
                    // and rules[3] gets the pattern's ID and is inserted. With no new row, nothing
                    // is written.
                    if (rules.Count > count)
                    {
                        rules[count].PatternID = pattern.ID;
                        db.GetTable<DataBaseControlers.ViewPorsantDetail>().InsertOnSubmit(rules[count]);
                        db.SubmitChanges();
                    }
                    // The context is disposed on every close, whether or not a rule was saved.
                    db.Dispose();
                };
                // The dialog is returned without being shown; the save waits for its FormClosed
                // event.
                return dialog;
            });
        }
    }
}
