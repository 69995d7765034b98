// Namespaces that the code names in using directives but that hold none of the types it uses here.
// They are declared here so that those directives resolve.
namespace Jalnora.Architecture.Common.Helpers.Navigation { }
namespace Jalnora.Common.Helpers.Types { }
