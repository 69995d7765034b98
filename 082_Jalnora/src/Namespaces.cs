// Namespaces that the code names in using directives but that hold none of the types it uses here.
// They are declared here so that those directives resolve.
namespace Jalnora.Architecture.Language.Support { }
namespace Jalnora.Common.Helpers.Structure.Comparer { }
namespace Jalnora.Common.Helpers.Tree { }
namespace Jalnora.Architecture.Common.Properties { }
namespace Jalnora.Common.Generics { }
namespace Jalnora.Udm.Framework.Models { }
namespace Mvp.Xml.XInclude { }
