// Namespaces that the code names in using directives but that hold none of the types it uses.
// They are declared here so that those directives resolve.
namespace Jalnora.Architecture.BL.Framework.Properties { }
namespace Jalnora.Architecture.Common.Entities { }
namespace CaldaTro.Common.Entities.LanguageParts { }
namespace Jalnora.Common.Extensions { }
namespace Jalnora.Common.Helpers.Actions { }
namespace Jalnora.Common.Object { }
namespace Jalnora.GXplorer.BL.Exceptions { }
namespace Jalnora.GXplorer.BL.Services.FilterServices { }
namespace Jalnora.GXplorer.Common.Enums { }
namespace Jalnora.GXplorer.Common.SqlGeneration { }
namespace Jalnora.GXplorer.Common.SqlGeneration.SqlExceptions { }
