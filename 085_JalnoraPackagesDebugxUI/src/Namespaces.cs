// Namespaces that the package names in using directives but that hold none of the types it uses
// (an empty namespace of another assembly is not seen from this one). Declared so that the
// directives resolve.
namespace Jalnora.FrameworkDE.RunMarkers { }
namespace Jalnora.Debugx.Common.DGXBreakpoints { }
namespace Jalnora.Architecture.UI.Framework.Selection { }
namespace ActiproSoftware.Drawing { }
