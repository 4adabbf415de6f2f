using System;
using System.ComponentModel;
using System.Data.Common;
using System.Collections.Generic;
using System.Windows.Forms;
using DataBaseControlers;
using Utilities;

namespace Elsanex
{
    /// <summary>What a screen opened to add, edit or only look lets the user do with its fields and buttons.</summary>
    public class AccessPermition
    {
        public static readonly AccessPermition help = new AccessPermition();

        /// <summary>
        /// Adding or editing (an element given) leaves the fields open; looking only (null) makes the text boxes
        /// read-only and the check boxes fixed, and, with the buttons too, leaves only the exit buttons working.
        /// </summary>
        public void setAccessPermitions(Control form, Element? element, bool withButtons)
        {
            if (element != null)
                return;
            foreach (Control c in All(form))
            {
                if (c is TextBoxBase box)
                    box.ReadOnly = true;
                else if (c is CheckBox)
                    c.Enabled = false;
                else if (withButtons && c is ButtonBase && c.Name.IndexOf("Exit", StringComparison.OrdinalIgnoreCase) < 0)
                    c.Enabled = false;
            }
        }

        private static IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in All(c))
                    yield return child;
            }
        }
    }

    /// <summary>Key helpers of the screens.</summary>
    public static class Help_
    {
        private static readonly System.Reflection.MethodInfo onClick =
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

        /// <summary>The key, pressed on the control's screen, clicks the control, also while its bar is hidden.</summary>
        public static void SetCtlMapKey<T>(T control, Keys key, IContainer components) where T : Control
        {
            var form = control.FindForm() as Amin8Form;
            if (form != null)
                form.AddHotkeyParams(control.Text, key, () => { if (control.Enabled) onClick.Invoke(control, new object[] { EventArgs.Empty }); });
        }
    }

    /// <summary>The program-wide parts the screens reach under this name.</summary>
    public static class connection
    {
        public static readonly TransferData E_System_TransferData = new TransferData();

        /// <summary>The grids' keys and what each does.</summary>
        public static readonly KeysGridMasterMap KeysGridMaster = new KeysGridMasterMap();

        /// <summary>The program's language, as the error messages are told in it.</summary>
        public static string lang
        {
            get { return Utilities.Language.CurrentLanguage; }
        }

        /// <summary>Tells the parts that keep the organisation's settings that they were changed.</summary>
        public class TransferData
        {
            public event EventHandler OrgSettingsUpdated;

            public void orgSettingsUpdated()
            {
                OrgSettingsUpdated?.Invoke(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>The program's general settings.</summary>
    public static class Amin8ProgramSetting
    {
        /// <summary>The setting's value: the database's location is the data source of the company database's connection string.</summary>
        public static KeyValuePair<EnProgramcnfGeneral, string> GetProgramcnfGeneralValue(EnProgramcnfGeneral setting)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = LinqDataBaseDataContext.ConnectionString };
            object source;
            builder.TryGetValue("Data Source", out source);
            return new KeyValuePair<EnProgramcnfGeneral, string>(setting, Convert.ToString(source));
        }
    }
}
