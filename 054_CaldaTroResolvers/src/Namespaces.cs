// Namespaces that the code names in using directives but that hold none of the types it uses.
// They are declared here so that those directives resolve.
namespace CaldaTro.Common.Expressions { }
namespace Jalnora.Architecture.BusinessModelEntities.DataTypes { }
namespace Jalnora.Architecture.Common.Entities { }
namespace Jalnora.Architecture.Common.Identity { }
namespace Jalnora.Architecture.Common.Objects.References { }
