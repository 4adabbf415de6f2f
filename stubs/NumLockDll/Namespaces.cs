// Plain stand-in for the NumLockDll keyboard library: screens import its namespace NumLockDll
// without using any of its types, so it holds only a marker.
namespace NumLockDll { internal static class NamespaceMarker { } }
