using System;

namespace Utilities
{
    /// <summary>Reads the markers that screens write into a control's Tag.</summary>
    public static class Tags
    {
        /// <summary>The first level-status marker the tag holds (anywhere in its text); All when it holds none.</summary>
        public static EnRoozHeaderGroupLevelStatus ExtractEnumType(string tag)
        {
            foreach (EnRoozHeaderGroupLevelStatus status in Enum.GetValues(typeof(EnRoozHeaderGroupLevelStatus)))
                if (status != EnRoozHeaderGroupLevelStatus.All && (tag ?? "").Contains(status.ToString()))
                    return status;
            return EnRoozHeaderGroupLevelStatus.All;
        }
    }
}
