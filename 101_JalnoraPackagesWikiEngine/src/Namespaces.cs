// Namespaces that the code names in using directives but that hold none of the types it uses.
// They are declared here so that those directives resolve.
namespace Jalnora.Architecture.UI.Controls { }
namespace Jalnora.Architecture.UI.Framework.UI { }
namespace Jalnora.Common.Framework.Services { }
