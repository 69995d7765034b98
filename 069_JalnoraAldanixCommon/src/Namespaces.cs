// Namespaces that the code names in using directives but that hold none of the types it uses.
// They are declared here so that those directives resolve.
namespace CaldaTro.Common.Main { }
namespace CaldaTro.Common.Parts.WorkWith { }
namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Editors { }
namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Serialization.Rule { }
namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Serialization.Version1 { }
namespace Jalnora.Aldanix.Common.Serializers { }
namespace Jalnora.Aldanix.Common.Services.WorkflowRules { }
namespace Jalnora.Aldanix.Diagram.Objects { }
namespace Jalnora.Architecture.Common.Collections.GeneXus { }
namespace Jalnora.Architecture.Common.Compression { }
namespace Jalnora.Architecture.Common.Diagram { }
namespace Jalnora.Architecture.Common.Entities { }
namespace Jalnora.Architecture.Common.Locations { }
namespace Jalnora.Architecture.Language.Formulas { }
namespace Jalnora.Architecture.UI.Framework.Forms { }
namespace Jalnora.Architecture.UI.Framework.Validations { }
namespace Jalnora.Common.Drawing { }
namespace Jalnora.Common.Framework.Diagram { }
namespace Jalnora.Common.Framework.Organization { }
namespace Jalnora.Common.Helpers.Reflection { }
namespace Jalnora.Common.Helpers.UI { }
namespace Jalnora.Module.Common { }
namespace Jalnora.Architecture.Language.Formulas.Host { }
namespace Jalnora.Common.Framework.Diagram.Layout { }
