// Namespaces that the code names in using directives but that hold none of the types it uses.
// They are declared here so that those directives resolve.
namespace Jalnora.Udm.Layers.Common.Query { }
namespace Jalnora.Udm.Layers.Data.Algorithms { }
namespace Jalnora.Udm.Layers.Data.CTree.Structures { }
namespace Jalnora.Udm.Layers.Data.Common { }
