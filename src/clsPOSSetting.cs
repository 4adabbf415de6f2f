/*
 * Lets the user fill in a terminal's five fields through a generated dialog, then writes them
 * through LINQ to SQL. Add and Edit both run the dialog through Ask, which updates the entity only
 * after the user confirms and the code parses. Add builds its data context only after the user
 * confirms the dialog. Edit has to load the row from a context first and then submits that same
 * context, because the context tracks the changes. Delete works on a table, submits through that
 * table's context, and asks for confirmation before it touches any data.
 */
using DataBaseControlers;
using Utilities;
using System.Windows.Forms;
using Elsanex;
using System.Linq;

using System.Data.Linq;

namespace Elsanex
    {       
    /// <summary>
    /// Adds, changes and deletes the terminals (dbo.possetting), in the context given (else a new one);
    /// each returns false when the user leaves its dialog.
    /// </summary>
    public class clsPOSSetting
        {

            /// <summary>
            /// پرسیژر نوشتن بانک
            /// </summary>
            internal bool Add(user pcuUser, LinqDataBaseDataContext db = null)
        {
                // A new, unsaved entity is filled first, so a cancelled dialog never touches the
                // database.
                var row = new possetting();
                if (!Ask(row, "صندوق جدید"))
                    return false;
                db = db ?? new LinqDataBaseDataContext();
                db.GetTable<possetting>().InsertOnSubmit(row);
                db.SubmitChanges();
                return true;
            }


            /// <summary>
            /// پرسیژر اصلاح بانک
            /// </summary>
            internal bool Edit(user pcuUser, int OldID, LinqDataBaseDataContext db = null)
            {
            db = db ?? new LinqDataBaseDataContext();
            // Fetches the row by ID; SingleOrDefault throws if the ID matches more than one row.
            // The context tracks the returned entity, so SubmitChanges writes whatever Ask
            // changed.
            var row = db.GetTable<possetting>().SingleOrDefault(p => p.ID == OldID);
            if (row == null || !Ask(row, "اصلاح صندوق"))
                return false;
            db.SubmitChanges();
            return true;
            }

            /// <summary>
            /// تنظیمات برای فرم بانک
            /// </summary>
            internal void POSSetting(EnSetrr ESetrr, user CurrentUsers)
            {
                // Opens the browse form without blocking and gives it a context of its own.
                new Browse_POSSetting(ESetrr, CurrentUsers, FormState.Browse, new LinqDataBaseDataContext()).Show();
            }

            /// <summary>
            /// برای حذف بانک
            /// </summary>
            public bool Delete(user CurrentUsers, int ID, string Name, Table<possetting> tb = null, EntitySet<possetting> es = null)
            {
                if (!Messages.AminMessages.ShowOkCancelMessage("صندوق " + Name + " حذف شود؟"))
                    return false;
                tb = tb ?? new LinqDataBaseDataContext().GetTable<possetting>();
                // Queues every row with this ID for deletion, so an ID with no rows submits
                // nothing, and submits through the table's own context.
                tb.DeleteAllOnSubmit(tb.Where(p => p.ID == ID));
                tb.Context.SubmitChanges();
                return true;
            }

            /// <summary>The terminal's fields in a dialog; OK writes them into the row (the code must be a number).</summary>
            private static bool Ask(possetting row, string title)
            {
                var names = new[] { "ProName", "POS_IP", "System_IP", "POS_Code", "POS_CodeName" };
                var captions = new[] { "نام صندوق", "آی پی صندوق", "آی پی سیستم", "کد صندوق", "نام کوتاه صندوق" };
                var values = new[] { row.ProName, row.POS_IP, row.System_IP, row.POS_Code.ToString(), row.POS_CodeName };
                int code;
                while (true)
                {
                    // Fresh text boxes are built on every pass, filled with the latest values, so
                    // a rejected entry reappears for correction.
                    var boxes = names.Select((n, i) => new TextBox { Name = n, Text = values[i] }).ToArray();
                    if (!Amin8Form.AskFields(null, title, captions, boxes))
                        return false;
                    values = boxes.Select(b => b.Text.Trim()).ToArray();
                    // Only the code is checked, after trimming. "  7 " is accepted as 7, while
                    // "12a" shows an error and the dialog reopens with "12a" still in the box.
                    if (int.TryParse(values[3], out code))
                        break;
                    Messages.AminMessages.ShowErrorMessage("کد صندوق باید عدد باشد");
                }
                // The row is written only after a valid code, so cancelling on any pass leaves the
                // entity unchanged.
                row.ProName = values[0];
                row.POS_IP = values[1];
                row.System_IP = values[2];
                row.POS_Code = code;
                row.POS_CodeName = values[4];
                return true;
            }
        }
    }
