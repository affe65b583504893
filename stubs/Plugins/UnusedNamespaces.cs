// Stands in for third-party namespaces the game imports with `using` but takes nothing from: one empty internal marker class each, so the namespace exists.
namespace BestHTTP { internal static class NamespaceMarker { } }
namespace I2.Loc { internal static class NamespaceMarker { } }
namespace MovementEffects { internal static class NamespaceMarker { } }
namespace SmartFoxClientAPI { internal static class NamespaceMarker { } }
namespace Facebook.MiniJSON { internal static class NamespaceMarker { } }
