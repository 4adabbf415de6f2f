namespace Elsanex
{
    partial class BrowseCRMParameter
    {
        /// <summary>The switch that Enter turns on: the parameters shown are taken.</summary>
        private DevComponents.DotNetBar.Controls.SwitchButton btnSelect = new DevComponents.DotNetBar.Controls.SwitchButton { Name = "btnSelect" };
    }
}
