// Namespaces that the code names in using directives but that hold none of the types it uses.
// They are declared here so that those directives resolve.
namespace CaldaTro.Common.Ide.Commands { }
namespace Jalnora.Architecture.Common.Objects.Properties { }
namespace Jalnora.Common.Commands { }
namespace Jalnora.Common.Framework.Diff { }
namespace Jalnora.Common.Helpers.Reflection { }
namespace Jalnora.Common.UI { }
