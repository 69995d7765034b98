// Namespaces that the code names in using directives but that hold none of the types it uses here
// (an empty namespace of another assembly is not seen from this one). They are declared so that
// those directives resolve.
namespace Jalnora.Debugx.Common.Properties { }
namespace Jalnora.Debugx.Common.Performance.Coverage { }
namespace Jalnora.Architecture.Common.Framework { }
namespace Jalnora.Architecture.Common.SDKPackages { }
namespace Microsoft.Practices.CompositeUI.EventBroker.Services { }
namespace Jalnora.Common.Progress { }
namespace CaldaTro.Common.Data.Definitions { }
namespace CaldaTro.Common.CrossCutting { }
