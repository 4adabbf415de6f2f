// Copies of BrowseNoticeBoard members that BrowseNoticeBoard.Form.cs also held; the copies built stand in the class's other files.
namespace Elsanex
{
    partial class BrowseNoticeBoard
    {
        private void DoSort()
        {
        }
    }
}
