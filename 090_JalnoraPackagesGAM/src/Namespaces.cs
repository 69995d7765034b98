// Namespaces that the code names in using directives but that hold none of the types it uses.
// They are declared here so that those directives resolve.
namespace Jalnora.Architecture.BL.Framework.Model { }
namespace Jalnora.Architecture.Common.Entities { }
namespace Jalnora.Architecture.Common.Objects.PropertySources.Serialization { }
namespace Jalnora.Architecture.Common.Properties { }
namespace Jalnora.Architecture.UI.Framework.Composite { }
namespace Jalnora.Architecture.UI.Framework.Environment { }
namespace Jalnora.Architecture.UI.Framework.Properties { }
namespace Jalnora.Architecture.UI.Framework.UIEffect { }
namespace Jalnora.Architecture.UI.Framework.UIElements { }
namespace Jalnora.Common.Classes { }
namespace Jalnora.Common.Framework.Menu { }
namespace Jalnora.Common.Helpers.OperatingSystem { }
namespace Jalnora.Core.UI.Help { }
namespace Jalnora.Core.UI.Services { }
