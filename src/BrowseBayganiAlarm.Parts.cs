using System.Data;
using DevComponents.DotNetBar;

namespace Elsanex
{
    // The fields of BrowseBayganiAlarm that its code uses and its layout does not declare.
    public partial class BrowseBayganiAlarm
    {
        /// <summary>The rows the screen shows: the caller's table of alarms.</summary>
        private DataTable dt
        {
            get { return DTBaygani; }
        }

        /// <summary>The grid's column settings for this screen, as the grid settings table holds them.</summary>
        private DataTable gcDataSource;

        private GridColumnSort gcSort;

        /// <summary>The table of the browse screens' grid settings.</summary>
        private const string BrowseGridSettingGroupName = "BrowseGridSetting";

        private BubbleButton mbtnHome;
        private BubbleButton mbtnSearch;
        private BubbleButton mbtnExit;
        private BubbleButton mbtnSort;
        private BubbleButton mbtnEnd;
        private BubbleButton mbtnSetValue;
    }
}
