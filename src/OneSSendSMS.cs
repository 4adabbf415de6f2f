// Stand-in for the SMS web service's screens of the services (add, edit, group send): the service is a server that
// cannot be had here, so these actions change nothing; the list of services is read again after each.
using Utilities;

namespace Elsanex
{
    public static class OneSSendSMS
    {
        public static void DoAdd(EnSetrr setrr)
        {
        }

        public static void DoEdit(EnSetrr setrr)
        {
        }

        public static void DoGroupSend(EnSetrr setrr)
        {
        }
    }
}
