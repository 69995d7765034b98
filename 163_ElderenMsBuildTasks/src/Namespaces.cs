// Namespaces that the code names in using directives but that hold none of the types it uses.
// They are declared here so that those directives resolve.
namespace CaldaTro.Common.ObjClasses { }
namespace CaldaTro.Common.ObjectTypes { }
namespace CaldaTro.Common.Helpers.Build { }
namespace CaldaTro.Common.Parts.Element { }
namespace CaldaTro.Common.WinTE { }
namespace Jalnora.Architecture.Common.Exceptions { }
namespace Jalnora.Common.Framework.Localization { }
namespace Jalnora.Common.Associated { }
namespace Jalnora.Common.Services { }
namespace Jalnora.Architecture.Common.Entities { }
namespace Jalnora.Architecture.Common.Mappers { }
namespace Jalnora.Architecture.Common.Templates.Session { }
namespace Jalnora.Architecture.BL.Management { }
namespace Jalnora.Architecture.BL.Packaging { }
namespace Jalnora.Common.Audit { }
namespace Jalnora.Common.Helpers.Errors { }
namespace Jalnora.Architecture.Common.Package { }
namespace Jalnora.Architecture.Common.Framework { }
namespace Jalnora.Architecture.Common.Categories { }
namespace Jalnora.Architecture.Common.Diagnostics { }
namespace Jalnora.Architecture.Common.Folders { }
namespace Jalnora.Architecture.Common.Properties { }
namespace Jalnora.Architecture.BL.Packaging.Merging { }
