// Stands in for the DevComponents control library: namespaces of it that the code names only in `using`
// lines. Each holds one internal marker type so that those lines resolve.
namespace DevComponents.DotNetBar.Rendering { internal static class NamespaceMarker { } }
namespace DevComponents.DotNetBar.Keyboard { internal static class NamespaceMarker { } }
namespace DevComponents.DotNetBar.Schedule { internal static class NamespaceMarker { } }
namespace DevComponents.DotNetBar.ScreenDesigner { internal static class NamespaceMarker { } }
namespace DevComponents.DotNetBar.Command { internal static class NamespaceMarker { } }
namespace DevComponents.Instrumentation { internal static class NamespaceMarker { } }
namespace DevComponents.Tree { internal static class NamespaceMarker { } }
namespace DevComponents.AdvTree { internal static class NamespaceMarker { } }
namespace DevComponents.Editors.Interop { internal static class NamespaceMarker { } }
