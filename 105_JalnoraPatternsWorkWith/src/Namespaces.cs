// Namespaces that the code names in using directives but that hold none of the types it uses here.
// They are declared here so that those directives resolve.
namespace CaldaTro.Common.Layout { }
namespace Jalnora.Patterns.WorkWith.Forms { }
namespace Jalnora.Patterns.WorkWith.Controller { }
namespace Jalnora.Patterns.WorkWith.Design { }
namespace CaldaTro.Common.CodeGenUtil { }
namespace Jalnora.Architecture.Common.Selectors { }
namespace Jalnora.Architecture.Common.Framework { }
namespace Jalnora.Packages.Patterns.Editor { }
namespace Jalnora.Common.Helpers.Language { }
