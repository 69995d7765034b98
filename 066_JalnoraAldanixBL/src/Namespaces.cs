// Namespaces that the code names in using directives but that hold none of the types it uses.
// They are declared here so that those directives resolve.
namespace Jalnora.Architecture.Common.Events.SolutionExplorer { }
namespace Jalnora.Common.Helpers.Environments { }
namespace Jalnora.Common.Objects { }
namespace Jalnora.Aldanix.Common.Properties.Resolvers { }
namespace Jalnora.Architecture.Common.Objects.Properties { }
namespace CaldaTro.Common.CustomTypes.Properties { }
namespace Jalnora.Architecture.Common.Exceptions { }
namespace CaldaTro.Common.Intf { }
namespace Jalnora.Architecture.BL.Messages { }
namespace Jalnora.Aldanix.Parser.Rules.Events { }
namespace Jalnora.Aldanix.Parser.Rules.Commands { }
namespace Jalnora.Aldanix.Common.Attributes { }
namespace Jalnora.Aldanix.Interop.Helpers { }
namespace Jalnora.Aldanix.Interop.Workflow { }
