// Namespaces that the KB store's files name in using directives but that hold none of the types
// they use (an empty namespace of another assembly is not visible here). Declared so that those
// directives resolve.
namespace Jalnora.Common.Attributes { }
namespace Jalnora.Common.Data { }
namespace Jalnora.Common.Database.SQL { }
namespace Jalnora.Common.Framework.Storage { }
namespace Jalnora.Common.IO { }
namespace Jalnora.Common.Latonero { }
namespace Jalnora.Common.Log { }
namespace Jalnora.Common.Service { }
namespace Jalnora.Common.Threading { }
namespace Jalnora.Udm.Layers.Data.Algorithms { }
namespace Jalnora.Udm.Layers.Data.Common { }
namespace ValleVan.GX { }
namespace gxioSQL.Design { }
namespace GxDataAccess { }
namespace GxDataLayer { }
namespace ValleVanLibrary.GeneXus.Application { }
