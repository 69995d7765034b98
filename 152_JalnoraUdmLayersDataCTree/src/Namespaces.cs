// Namespaces that the code names in using directives but that hold none of the types it uses.
// They are declared here so that those directives resolve.
namespace Jalnora.Architecture.Common.Diagnostics { }
namespace Jalnora.Common.Helpers.Structures { }
namespace Jalnora.Udm.Architecture.Common.Helpers.Repository { }
namespace Jalnora.Udm.Architecture.Common.PersistenceCommon { }
namespace Jalnora.Udm.Layers.Data.CTree.Structures { }
