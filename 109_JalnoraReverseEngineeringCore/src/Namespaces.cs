// Namespaces that the code names in using directives but that hold none of the types it uses.
// They are declared here so that those directives resolve.
namespace Jalnora.ReverseEngineering.Core.Sda.Design { }
namespace Jalnora.ReverseEngineering.Core.Ops { }
namespace Jalnora.ReverseEngineering.Core.DB.Warnings { }
namespace Jalnora.ReverseEngineering.Core.GX.Managers { }
namespace Jalnora.ReverseEngineering.Data.Schema { }
namespace Jalnora.ReverseEngineering.Data.Query { }
namespace Jalnora.ReverseEngineering.Data.Settings { }
namespace Jalnora.ReverseEngineering.Config.Settings { }
