using DataBaseControlers.Class.F_Factor.View;

namespace Elsanex
{
    /// <summary>The invoice lists of types 1 to 4 (purchase, sale and their returns).</summary>
    public static class F_Factor_UserControl_1234
    {
        /// <summary>The floating levels the lists are cut by.</summary>
        public static class ShowLevels
        {
            /// <summary>
            /// Whether the invoice stands in the levels chosen: always, unless the list is separated by floating
            /// levels (separate); then each level title chosen must be the invoice's own.
            /// </summary>
            public static bool IsInLevels(clsViewFactorKharidForosh view, string onvanLevel1, string onvanLevel2, string onvanLevel3, bool separate)
            {
                if (!separate)
                    return true;
                return Matches(onvanLevel1, view.OnvanLevel1) && Matches(onvanLevel2, view.OnvanLevel2) && Matches(onvanLevel3, view.OnvanLevel3);
            }

            private static bool Matches(string chosen, string own)
            {
                return string.IsNullOrEmpty(chosen) || chosen == own;
            }
        }
    }
}
