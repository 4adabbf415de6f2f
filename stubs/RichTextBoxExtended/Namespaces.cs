// Plain stand-in for the RichTextBoxExtended editor library: screens import its namespace RichTextBoxExtended
// without using any of its types, so it holds only a marker.
namespace RichTextBoxExtended { internal static class NamespaceMarker { } }
