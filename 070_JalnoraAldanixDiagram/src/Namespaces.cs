// Namespaces that the code names in using directives but that hold none of the types it uses.
// They are declared here so that those directives resolve.
namespace Jalnora.Common.Framework.Storage { }
namespace Jalnora.Common.Objects { }
namespace Jalnora.Common.Services { }
namespace Jalnora.Common.Util { }
namespace Jalnora.Architecture.UI.Framework.Types { }
namespace Northwoods.Go { }
