// Stand-in for the caller-ID device library (CallerIDCommon): the telephone line device can't be had here.
// The screens import the namespace and call none of its members, so it holds only the call it reports.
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
