// Namespaces that the code names in using directives but that hold none of the types it uses.
// They are declared here so that those directives resolve.
namespace CaldaTro.Common.Layout { }
namespace Jalnora.Architecture.Common.Exceptions { }
namespace Jalnora.Architecture.Common.Properties { }
namespace Jalnora.GXplorer.Common.Objects { }
namespace Jalnora.GXplorer.Common.Parts { }
