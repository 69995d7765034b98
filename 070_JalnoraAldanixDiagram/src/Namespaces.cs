// Namespaces that the code names in using directives but that hold none of the types it uses.
// They are declared here so that those directives resolve.
namespace Jalnora.Common.Framework.Storage { }
namespace Jalnora.Common.Objects { }
namespace Jalnora.Common.Services { }
namespace Jalnora.Common.Util { }
namespace Jalnora.Architecture.UI.Framework.Types { }
namespace Northwoods.Go { }
namespace Jalnora.Architecture.UI.Framework.Forms { }
namespace Jalnora.Architecture.UI.Framework.Events { }
namespace Jalnora.Architecture.UI.Framework.Environments { }
namespace Jalnora.Architecture.UI.Framework.Diagram { }
namespace Jalnora.Architecture.Common.Objects.Diagram { }
namespace Jalnora.Architecture.Common.Diagram { }
namespace Jalnora.Common.Helpers.Debug { }
namespace Jalnora.Common.ComponentModel { }
namespace Jalnora.Architecture.UI.Framework.Forms.Tips { }
