// Plain stand-in for the ProgressSample progress-bar library: screens import its namespace ProgressSample.Functions
// without using any of its types, so it holds only a marker.
namespace ProgressSample.Functions { internal static class NamespaceMarker { } }
