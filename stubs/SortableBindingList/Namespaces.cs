// Plain stand-in for the SortableBindingList grid-binding library: screens import its namespace SortableBindingList
// without using any of its types, so it holds only a marker.
namespace SortableBindingList { internal static class NamespaceMarker { } }
