// Namespaces that the code names in using directives but that hold none of the types it uses here.
// They are declared here so that those directives resolve.
namespace Jalnora.Common.Xml { }
namespace Jalnora.Common.Util { }
namespace CaldaTro.Common.Exportation { }
namespace Jalnora.Architecture.Common.Enums { }
namespace Jalnora.Architecture.Common.Attributes { }
