// Namespaces that the code names in using directives but that hold none of the types it uses.
// They are declared here so that those directives resolve.
namespace CaldaTro.Common.Objects.Properties { }
namespace CaldaTro.Common.Objects.Services { }
namespace CaldaTro.Common.Objects.Web { }
namespace CaldaTro.Common.Objects.WorkWithForWeb { }
namespace CaldaTro.Common.Parts.Program { }
namespace CaldaTro.Common.Parts.WorkWithForWeb { }
namespace Jalnora.Architecture.Common.Entities { }
namespace Jalnora.Architecture.Common.Properties { }
namespace Jalnora.Architecture.Common.Types { }
namespace Jalnora.Common.Properties.Types { }
namespace CaldaTro.Common.Objects.Web.Web { }
