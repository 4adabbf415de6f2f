// Namespaces that the screens import (their classes came with the missing library); each holds a marker so the
// namespace exists.

namespace DataBaseControlers.Class.ClassAshkhas { internal static class NamespaceDoc { } }
namespace DataBaseControlers.Class.F_Benak { internal static class NamespaceDoc { } }
namespace DataBaseControlers.Class.F_C { internal static class NamespaceDoc { } }
namespace DataBaseControlers.Class.F_Costing { internal static class NamespaceDoc { } }
namespace DataBaseControlers.Class.F_DateBuyers { internal static class NamespaceDoc { } }
namespace DataBaseControlers.Class.F_E_Commerce { internal static class NamespaceDoc { } }
namespace DataBaseControlers.Class.F_Fct { internal static class NamespaceDoc { } }
namespace DataBaseControlers.Class.F_Goods { internal static class NamespaceDoc { } }
namespace DataBaseControlers.Class.F_Hoghough.F__DSKM { internal static class NamespaceDoc { } }
namespace DataBaseControlers.Class.F_OperationsForms { internal static class NamespaceDoc { } }
namespace DataBaseControlers.Class.F_Prs { internal static class NamespaceDoc { } }
namespace DataBaseControlers.Class.F_Sabt { internal static class NamespaceDoc { } }
namespace DataBaseControlers.Class.F_Sale { internal static class NamespaceDoc { } }
namespace DataBaseControlers.Class.F_Sanad { internal static class NamespaceDoc { } }
namespace DataBaseControlers.Class.F_SearchFactor { internal static class NamespaceDoc { } }
namespace DataBaseControlers.Class.F_Setting { internal static class NamespaceDoc { } }
namespace DataBaseControlers.Class.F_Site { internal static class NamespaceDoc { } }
namespace DataBaseControlers.Class.F_User { internal static class NamespaceDoc { } }
namespace DataBaseControlers.Class.F_Warehouse { internal static class NamespaceDoc { } }
namespace DataBaseControlers.Class.R_Reports { internal static class NamespaceDoc { } }
namespace DataBaseControlers.Class._1.D._2___Gozareshat { internal static class NamespaceDoc { } }
namespace DataBaseControlers.Class._25var._1._2_Gozaresh { internal static class NamespaceDoc { } }
namespace DataBaseControlers.Class._30var { internal static class NamespaceDoc { } }
namespace DataBaseControlers.Define { internal static class NamespaceDoc { } }
namespace DataBaseControlers.Extensions { internal static class NamespaceDoc { } }
namespace DataBaseControlers.Group { internal static class NamespaceDoc { } }
namespace DataBaseControlers.Moshtari { internal static class NamespaceDoc { } }
namespace DataBaseControlers.Properties { internal static class NamespaceDoc { } }
namespace DataBaseControlers.Setting { internal static class NamespaceDoc { } }
namespace DataBaseControlers.StoreDataSetTableAdapters { internal static class NamespaceDoc { } }
namespace DataBaseControlers.ViewClasses { internal static class NamespaceDoc { } }
namespace DataBaseControlers.Visitor { internal static class NamespaceDoc { } }
namespace DataBaseControlers.enumrate { internal static class NamespaceDoc { } }
