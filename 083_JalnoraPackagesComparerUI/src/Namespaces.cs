// Namespaces that the code names in using directives but that hold none of the types it uses.
// They are declared here so that those directives resolve.
namespace CaldaTro.Common.CLP { }
namespace CaldaTro.Common.Parts.WebPanel { }
namespace CaldaTro.Common.Parts.WebPanel.DOM { }
namespace DevExpress.XtraTab { }
namespace Jalnora.Architecture.BL.Framework.Commands { }
namespace Jalnora.Architecture.Common.Diagnostics { }
namespace Jalnora.Architecture.Common.Properties { }
namespace Jalnora.Architecture.Language.Parts { }
namespace Jalnora.Architecture.UI.Framework.CLP { }
namespace Jalnora.Architecture.UI.Framework.Enums { }
namespace Jalnora.Architecture.UI.Framework.SharedControls { }
namespace Jalnora.Architecture.UI.Framework.UIPartService { }
namespace Jalnora.Architecture.UI.Management { }
namespace Jalnora.Common.Collections.Trees { }
namespace Jalnora.Common.Framework.Services { }
namespace Jalnora.Core.UI { }
namespace Jalnora.Packages.Comparer.UI.Factory { }
namespace Comparer.UI { }
