// Namespaces that the code names in using directives but that hold none of the types it uses.
// They are declared here so that those directives resolve.
namespace Jalnora.Aldanix.Common.Interop { }
namespace CaldaTro.Common.Errors { }
namespace Jalnora.Architecture.Common.Attributes { }
namespace Jalnora.Architecture.Common.Categories { }
namespace Jalnora.Architecture.Common.Objects.Diagramming { }
namespace Jalnora.Common.Framework.Commands.XmlExport { }
namespace CaldaTro.Common.Parts.ProcessDiagram { }
namespace Jalnora.Aldanix.Common.Parts.ProcessDiagram { }
namespace Jalnora.Aldanix.Common.Parts.TaskFlowGraph { }
namespace Jalnora.Udm.Framework.Expressions { }
namespace Jalnora.Aldanix.Common.Symbols { }
namespace CaldaTro.Common.Layout { }
