namespace Elsanex
{
    /// <summary>
    /// The current user's choices that screens read when they open: the price pattern that the user picked last.
    /// </summary>
    public static class Globals
    {
        public static UsersInformations m_UsersInformations = new UsersInformations();
    }

    public class UsersInformations
    {
        public int RequestSiteSelectedPricePattern { get; set; }
    }
}
