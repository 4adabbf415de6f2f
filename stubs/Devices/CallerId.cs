// Stand-in for the caller-ID and phone-call libraries (CallerIDCommon, PhoneCallsManagement): the telephone
// line device can't be had here. The screens import these namespaces and call none of their members, so
// they hold only the call that such a device reports.
using System;

namespace CallerIDCommon
{
    /// <summary>An incoming call: the caller's number and when it rang.</summary>
    public class CallInfo
    {
        public string Number { get; set; } = "";
        public DateTime Time { get; set; }
    }
}

namespace PhoneCallsManagement
{
    /// <summary>A call on the line, kept in the call log.</summary>
    public class PhoneCall : CallerIDCommon.CallInfo
    {
        public bool Incoming { get; set; } = true;
    }
}
