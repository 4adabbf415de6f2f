namespace Elsanex
{
    /// <summary>
    /// The program's shared windows.
    /// </summary>
    public static class Global
    {
        public static frmMainDefualt gMainForm;
    }
}
