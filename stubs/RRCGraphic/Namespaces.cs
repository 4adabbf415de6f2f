// Plain stand-in for the RRCGraphic drawing controls library: screens import its namespace RRCGraphic.DrawingControls
// without using any of its types, so it holds only a marker.
namespace RRCGraphic.DrawingControls { internal static class NamespaceMarker { } }
