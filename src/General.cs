using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Elsanex
{
    // The payroll screens' shared settings and helpers: language, the database's procedures, the personnel lookup,
    // the messages and the attendance screen.

    public static class General
    {
        /// <summary>The language of the screens ("fa": Persian, right to left).</summary>
        public static string Language { get; set; } = "fa";

        public static DynamicDataBase DynamicDBC { get; } = new DynamicDataBase();

        public class DynamicDataBase
        {
            /// <summary>Runs the procedure with its values, given comma separated, as its parameters @p1, @p2...; a procedure
            /// that the context computes (Functions.<Area>.cs) runs there, with the values as its arguments.</summary>
            public void DoInsProcCom(string procedure, string values)
            {
                var parameters = new Dictionary<string, string>();
                string[] parts = (values ?? "").Split(',');
                var computed = typeof(DataBaseControlers.LinqDataBaseDataContext).GetMethods().FirstOrDefault(m => m.Name == procedure && m.GetParameters().Length == parts.Length);
                if (computed != null)
                {
                    using (var db = new DataBaseControlers.LinqDataBaseDataContext())
                        computed.Invoke(db, computed.GetParameters().Select((p, i) => Convert.ChangeType(parts[i].Trim(), p.ParameterType)).ToArray());
                    return;
                }
                for (int i = 0; i < parts.Length; i++)
                    parameters["p" + (i + 1)] = parts[i].Trim();
                new DataBaseControlers.DataBaseAccess().Run(procedure, System.Data.CommandType.StoredProcedure, parameters, cmd => cmd.ExecuteNonQuery());
            }

            /// <summary>Forgets the value the page kept for the field between its runs.</summary>
            public void DoDelFieldInTemp(string page, string field)
            {
                TempFields.Remove(page + "." + field);
            }

            /// <summary>The values the pages keep between their runs, by page and field.</summary>
            public Dictionary<string, string> TempFields { get; } = new Dictionary<string, string>();
        }
    }

    /// <summary>The sizes of the payroll codes.</summary>
    public static class sql
    {
        /// <summary>The digits of an employee's code.</summary>
        public static int LengthIdPersonel { get; set; } = 5;
    }

    /// <summary>Finds an employee by code.</summary>
    public static class PnNamePersonal
    {
        /// <summary>The label given shows the name of the employee of the code, and kind 0; kind 1 when there is none.</summary>
        public static void abname(string codeKar, ref UserControls.UCLabel name, out int kind)
        {
            using (var db = new DataBaseControlers.LinqDataBaseDataContext())
            {
                var personel = db.Personels.FirstOrDefault(p => p.CodeKar == codeKar.Trim());
                kind = personel == null ? 1 : 0;
                name.Text = personel == null ? "" : (personel.Name + " " + personel.Family).Trim();
            }
        }
    }

    /// <summary>The screens' messages, by kind.</summary>
    public static class MessageControler
    {
        public enum TypesMessage { RequiredNotFilled, GoPresence }

        private static readonly Dictionary<string, string> Messages = new Dictionary<string, string>
        {
            { TypesMessage.RequiredNotFilled.ToString(), "این قسمت باید پر شود" },
            { TypesMessage.GoPresence.ToString(), "حضور و غیاب پرسنل" },
        };

        public static string RetrieveMessage(string key)
        {
            return Messages.ContainsKey(key) ? Messages[key] : key;
        }
    }

    /// <summary>The attendance screen, opened once for the program.</summary>
    public static class SingletonGoPresence
    {
        /// <summary>The attendance screen is not part of this program: tells the user so, over the screen.</summary>
        public static void ShowPresenceForm(Form owner, string title)
        {
            UserControls.UCMessageBox.Show("صفحه " + title + " در این برنامه نیست", title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
