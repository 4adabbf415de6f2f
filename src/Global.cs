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
