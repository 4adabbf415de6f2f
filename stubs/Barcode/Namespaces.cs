// Plain stand-in for namespaces of Neodynamic's SDK (Neodynamic.SDK.Barcode, Neodynamic.SDK.Printing)
// that screens import without using any of their types: each holds only a marker.
namespace Neodynamic.SDK.Barcode { internal static class NamespaceMarker { } }
namespace Neodynamic.SDK.Printing { internal static class NamespaceMarker { } }
