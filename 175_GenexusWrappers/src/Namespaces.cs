// Namespaces that the code names in using directives but that hold none of the types it uses.
// They are declared here so that those directives resolve.
namespace CaldaTro.Common.CommandLine { }
namespace CaldaTro.Common.Directives { }
namespace Jalnora.Architecture.Common.Properties { }
namespace Jalnora.Common.Helpers.Reflection { }
namespace Jalnora.Common.Helpers.Structures { }
