// Plain stand-in for namespaces of DevExpress libraries that screens import without using any of
// their types (chart internals, utils, report UI): each holds only a marker.
namespace DevExpress.Utils { internal static class NamespaceMarker { } }
namespace DevExpress.XtraCharts.Native { internal static class NamespaceMarker { } }
namespace DevExpress.XtraCharts.Wizard { internal static class NamespaceMarker { } }
namespace DevExpress.XtraReports.UI { internal static class NamespaceMarker { } }
