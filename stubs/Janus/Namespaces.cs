// Plain stand-in for namespaces of Janus Systems' libraries that screens import without using any
// of their types (Janus.Data, Janus.Windows.GridEX.EditControls): each holds only a marker.
namespace Janus.Data
{
    internal static class NamespaceMarker { }
}

namespace Janus.Windows.GridEX.EditControls
{
    internal static class NamespaceMarker { }
}
