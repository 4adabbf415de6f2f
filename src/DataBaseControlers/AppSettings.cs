using System.Linq;
using System.Reflection;

namespace DataBaseControlers
{
    /// <summary>The program's settings set by name (the settings screens' checkboxes and day counts).</summary>
    public static class AppSettingBase
    {
        public static void SetBoolSetting(string name, bool value)
        {
            Set(name, value);
        }

        public static void SetIntegerSetting(string name, int value)
        {
            Set(name, value);
        }

        private static void Set(string name, object value)
        {
            typeof(AppSetting).GetProperty(name, BindingFlags.Public | BindingFlags.Static).SetValue(null, value, null);
        }
    }

    public partial class AppSetting
    {
        /// <summary>Keeps the reminder settings in the settings table (cnf), one row a setting under its name.</summary>
        public static void SaveSetting()
        {
            string[] names = { "AgsatDarVamDay", "AgsatParVamDay", "AgsatDarDay", "AgsatParDay", "ChekDarDay", "ChekParDay", "ShowSefaresh",
                "AlarmFakturModat", "RuzModatFactor", "AlarmBachNumber", "AlarmBirthDate", "BirthDate", "AlarmSpouseBirthDate", "SpouseBirthDate" };
            using (var db = new LinqDataBaseDataContext())
            {
                foreach (string name in names)
                {
                    string text = System.Convert.ToString(typeof(AppSetting).GetProperty(name).GetValue(null, null));
                    var row = db.cnfs.FirstOrDefault(c => c.code == name);
                    if (row == null)
                        db.cnfs.InsertOnSubmit(row = new cnf { code = name });
                    row.txt = text;
                }
                db.SubmitChanges();
            }
        }
    }
}

namespace DataBaseControlers
{
    /// <summary>The program's settings of its numbers.</summary>
    public static class Amin8DataBase
    {
        /// <summary>The decimals the program's code and amount boxes take (none unless set).</summary>
        public static int Decimals { get; set; }
    }
}
