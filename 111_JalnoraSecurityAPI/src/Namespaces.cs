// Namespaces that generated files of this part open with a using directive but take nothing
// from: declaring them lets those directives resolve.
namespace Jalnora.Security.API.DynamicCall { }
namespace Jalnora.Security.API.OAuthLib { }
