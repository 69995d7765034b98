// Namespaces that the code names in using directives but that hold none of the types it uses here
// (or none that reach this assembly's references). They are declared here so that those directives resolve.
namespace CaldaTro.Common.Objects.Properties { }
namespace CaldaTro.Common.Parser.Dataview { }
namespace Jalnora.Architecture.BL.Management { }
namespace Jalnora.Architecture.Common.Helpers.PropertyEditors { }
namespace Jalnora.Architecture.Common.Properties { }
namespace Jalnora.Architecture.Language.Framework { }
namespace Jalnora.Architecture.Language.Generatable { }
namespace Jalnora.Common.Filters { }
namespace Jalnora.Common.Framework.Populators { }
namespace Jalnora.Common.Framework.Translations { }
namespace Jalnora.Common.Helpers.Objects { }
namespace Jalnora.Common.Helpers.Structure.Pickle { }
namespace Jalnora.Common.Helpers.Types { }
namespace Jalnora.Common.Services { }
namespace Jalnora.Common.XmlSerialization { }
namespace Jalnora.Packages.Patterns.Comparer { }
namespace Jalnora.Packages.Patterns.DataProviders { }
namespace Jalnora.Packages.Patterns.Metadata { }
namespace Jalnora.Packages.Patterns.ProgressIndicator { }
namespace Jalnora.Packages.Patterns.Properties { }
namespace Jalnora.Packages.Patterns.Specification.Translations { }
namespace Jalnora.Packages.Patterns.Updates { }
namespace Jalnora.Packages.Patterns.UserInterface { }
namespace Jalnora.Packages.Patterns.Validation { }
