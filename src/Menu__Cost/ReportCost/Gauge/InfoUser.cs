namespace Elsanex
{
    /// <summary>The hours of the day the user's production figures cover: the whole day.</summary>
    public static class InfoUser
    {
        public const string Time = "00:00", TimeTo = "23:59";
    }
}
