// Stand-in for the maker's ZTTransactions namespaces that the program imports (using lines) without
// using any of their types: each holds only an internal marker so that the imports resolve.
// Deleting those using lines in src/ would make this file unnecessary.

namespace ZTTransactions.Attributes { internal static class NamespaceMarker { } }
namespace ZTTransactions.ClassDBWrappers { internal static class NamespaceMarker { } }
namespace ZTTransactions.Classes.CommandBuilders { internal static class NamespaceMarker { } }
namespace ZTTransactions.Classes.EnumExtenders { internal static class NamespaceMarker { } }
namespace ZTTransactions.Classes.Exceptions { internal static class NamespaceMarker { } }
namespace ZTTransactions.Classes.SQLiteClasses { internal static class NamespaceMarker { } }
namespace ZTTransactions.Collections { internal static class NamespaceMarker { } }
namespace ZTTransactions.Configuration { internal static class NamespaceMarker { } }
namespace ZTTransactions.Delivery { internal static class NamespaceMarker { } }
namespace ZTTransactions.Delivery.Configuration { internal static class NamespaceMarker { } }
namespace ZTTransactions.Exceptions { internal static class NamespaceMarker { } }
namespace ZTTransactions.ExtAppManager { internal static class NamespaceMarker { } }
namespace ZTTransactions.Interfaces { internal static class NamespaceMarker { } }
namespace ZTTransactions.Interfaces.TransactionEventArgs { internal static class NamespaceMarker { } }
namespace ZTTransactions.Managers { internal static class NamespaceMarker { } }
namespace ZTTransactions.Misc { internal static class NamespaceMarker { } }
namespace ZTTransactions.Transactions { internal static class NamespaceMarker { } }
namespace ZTTransactions.Transactions.CommonTransactions { internal static class NamespaceMarker { } }
