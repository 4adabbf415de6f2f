using Elsanex.Class_Code;

namespace Elsanex.Menu__Cost.ReportCost.Gauge
{
    public partial class Browse_GaugeCapacityAndRealeDataInWorkStation
    {
        /// <summary>The keyboard of the screen: its keys with what each does.</summary>
        private void DoKeyBoard()
        {
            SettingHelper.ShowHelpWindow();
        }

        /// <summary>The screen's help, as the program gives it: its keys with what each does.</summary>
        private void DoInstruction()
        {
            SettingHelper.ShowHelpWindow();
        }
    }
}
