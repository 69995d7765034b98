// Namespaces that part 034 names in using directives but that hold none of the types it uses (or hold
// them only as empty declarations in the core assembly, which do not reach this assembly). They are
// declared here so that those directives resolve.
namespace Jalnora.Architecture.Common.Attributes { }
namespace Jalnora.Architecture.UI.Framework.Items { }
namespace Jalnora.Architecture.UI.Framework.Options { }
namespace Jalnora.Architecture.UI.Framework.Services.Comparer { }
namespace Jalnora.Common.Extensions { }
namespace Jalnora.FrameworkDE.Editors { }
