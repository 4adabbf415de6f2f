namespace Utilities.Properties
{
    /// <summary>The images of the support library's screens (the program's blank placeholder icon).</summary>
    public static class Resources
    {
        public static System.Drawing.Icon CalendarImage => Elsanex.Properties.Resources.MyIcon;
    }
}
