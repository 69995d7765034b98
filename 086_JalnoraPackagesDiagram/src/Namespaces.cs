// Namespaces that the code names in using directives but that hold none of the types it uses.
// They are declared here so that those directives resolve.
namespace CaldaTro.Common.Parts.SD { }
namespace CaldaTro.Common.UI { }
namespace CaldaTro.UI.Resources { }
namespace Jalnora.Architecture.Common.Parts { }
namespace Jalnora.Architecture.Common.Properties { }
namespace Jalnora.Common.Definitions { }
namespace Jalnora.Common.Framework.File { }
namespace Jalnora.Common.Framework.KnowledgeBase { }
namespace Jalnora.Common.Helpers.STG { }
namespace Jalnora.Common.Helpers.Types { }
namespace Jalnora.Packages.Diagram.Dialogs { }
namespace Jalnora.Packages.Diagram.Docking { }
namespace Jalnora.Packages.Diagram.KB { }
namespace Nevron.Diagram.Rendering { }
namespace Nevron.Diagram.Shapes { }
namespace Nevron.Diagram.Serialization { }
namespace Nevron.Diagram.Bundles { }
namespace Nevron.Diagram.Layout { }
namespace Nevron.UI.WinForm.Controls { }
