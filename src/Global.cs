namespace Elsanex
{
    /// <summary>
    /// The program's shared windows.
    /// </summary>
    public static class Global
    {
        public static frmMainDefualt gMainForm;
        public static frmLogin gLoginForm;
        public static System.Data.Linq.Mapping.MappingSource mappingInformation = new System.Data.Linq.Mapping.AttributeMappingSource();
        public static ClosingMessages stMG = new ClosingMessages();
        public static NormalizeControls NormalizeControls = new NormalizeControls();
        public static FennotroHKomakSetrrCols FennotroHKomakSetrrCols = new FennotroHKomakSetrrCols();
        public static FennotroFormOfNameTable FennotroFormOfNameTable = new FennotroFormOfNameTable();

        /// <summary>Whether the program runs as the medical edition (setting "TebA" of dbo.cnf is "1").</summary>
        public static bool ThisIsTebA(DataBaseControlers.user currentUser)
        {
            using (var db = new DataBaseControlers.LinqDataBaseDataContext())
                return System.Linq.Enumerable.FirstOrDefault(System.Linq.Queryable.Select(System.Linq.Queryable.Where(db.cnfs, c => c.code == "TebA"), c => c.txt)) == "1";
        }

        /// <summary>The date box's keys: + and - move its date a day on or back.</summary>
        public static void SetDateKeys(System.Windows.Forms.TextBox box)
        {
            box.KeyDown += (sender, e) =>
            {
                int days = e.KeyCode == System.Windows.Forms.Keys.Add ? 1 : e.KeyCode == System.Windows.Forms.Keys.Subtract ? -1 : 0;
                Utilities.PersianDate date;
                if (days == 0 || !Utilities.PersianDate.TryParse(box.Text, out date))
                    return;
                box.Text = date.AddDays(days).ToString();
                e.SuppressKeyPress = true;
            };
        }
    }

    /// <summary>The shared windows under the name some screens use.</summary>
    public static class StaticForms
    {
        public static frmLogin frmLogin { get { return Global.gLoginForm; } }
    }

    /// <summary>The user name and password given at the login; screens check the user again with them.</summary>
    public static class StaticVariables
    {
        public static class clsSettings
        {
            public static string UserName;
            public static string Password;
        }
    }
}
