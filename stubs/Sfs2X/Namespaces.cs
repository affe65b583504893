// Stands in for the SmartFox 2X namespaces that the game imports but takes nothing from.

namespace Sfs2X.Entities.Match {
	internal static class NamespaceMarker {
	}
}

namespace Sfs2X.Logging {
	internal static class NamespaceMarker {
	}
}

namespace Sfs2X.Exceptions {
	internal static class NamespaceMarker {
	}
}

namespace Sfs2X.Bitswarm {
	internal static class NamespaceMarker {
	}
}
