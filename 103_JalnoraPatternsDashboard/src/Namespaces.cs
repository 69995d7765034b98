// Namespaces that the code names in using directives but that hold none of the types it uses here.
// They are declared here so that those directives resolve.
namespace Jalnora.Common.Helpers.Reflection { }
namespace Jalnora.Common.Helpers.Interfaces { }
namespace CaldaTro.Common.Parts.RuleParts { }
namespace Jalnora.Common.Util { }
namespace CaldaTro.Common.Service { }
namespace Jalnora.Architecture.UI.Framework.Language.Datatypes { }
namespace Jalnora.Common.Instance { }
