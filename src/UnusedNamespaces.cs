// The game maker's own namespaces that files import with `using` but take nothing from: one empty internal marker class each, so the namespace exists.
namespace DragonLanguage { internal static class NamespaceMarker { } }
namespace DragonUnity.Define { internal static class NamespaceMarker { } }
namespace DragonFanpageController { internal static class NamespaceMarker { } }
namespace Shared_Library.Data { internal static class NamespaceMarker { } }
namespace BaseCallBack { internal static class NamespaceMarker { } }
namespace GameUtil { internal static class NamespaceMarker { } }
namespace MyExtension { internal static class NamespaceMarker { } }
namespace Obdemex.Xml { internal static class NamespaceMarker { } }
namespace Obdemex.Extension { internal static class NamespaceMarker { } }
namespace Com.Raltero.LanguageManager { internal static class NamespaceMarker { } }
namespace TopDownControl { internal static class NamespaceMarker { } }
