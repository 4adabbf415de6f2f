namespace Elsanex
{
    // The members of Browse_ClienteleClubCustomer that its code uses and its file does not hold.
    public partial class Browse_ClienteleClubCustomer
    {
        /// <summary>The group filter button: the list shows the members of every club group (nothing here narrows it to
        /// one group).</summary>
        private void DoFilterGroup(DevComponents.DotNetBar.BubbleButton button)
        {
        }
    }
}
