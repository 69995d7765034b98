// Namespaces that the code names in using directives but that hold none of the types it uses here
// (or none that reach this assembly's references). They are declared here so that those directives resolve.
namespace Jalnora.Architecture.BL.Framework.Errors { }
namespace Jalnora.Architecture.BL.Framework.Helpers { }
namespace Jalnora.Architecture.Common.Attributes { }
namespace Jalnora.Architecture.Common.Diagnostics { }
namespace Jalnora.Architecture.Common.Family { }
namespace Jalnora.Architecture.Common.Properties { }
namespace Jalnora.Architecture.Common.Search { }
namespace Jalnora.Architecture.Common.Types { }
namespace Jalnora.Architecture.Language.Def { }
namespace Jalnora.Architecture.Language.Dependencies { }
namespace Jalnora.Common.Converters { }
namespace Jalnora.Common.Expressions { }
namespace Jalnora.Common.Extensions { }
namespace Jalnora.Common.Helpers.Errors { }
namespace Jalnora.Common.Helpers.Structures { }
namespace Jalnora.Common.Reflection { }
namespace Jalnora.Common.Store { }
namespace Jalnora.Common.Threading { }
namespace Jalnora.Common.Util { }
namespace Jalnora.Udm.Framework.Expressions { }
namespace Jalnora.Udm.Framework.References.Navigators { }
