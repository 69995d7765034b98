// Namespaces that generated files of this part open with a using directive but take nothing
// from: declaring them lets those directives resolve.
namespace GAM.API.Common { }
namespace BRIDETRA.API.Common { }
namespace BRIDETRA.API.Common.Messages { }
namespace Jalnora.Security { }
