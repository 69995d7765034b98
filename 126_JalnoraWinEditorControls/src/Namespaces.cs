// Namespaces that the code names in using directives but that hold none of the types it uses.
// They are declared here so that those directives resolve.
namespace CaldaTro.Common.Parts.CustomTypes { }
namespace CaldaTro.Common.Parts.UIControls { }
namespace CaldaTro.Common.Parts.UIControls.WinProps { }
namespace Jalnora.Architecture.Common.Diagnostics { }
namespace Jalnora.Architecture.Common.Helpers.Controls { }
namespace Jalnora.Architecture.Common.Properties { }
namespace Jalnora.Architecture.Common.Properties.VisualProperties { }
namespace Jalnora.Architecture.UI.Framework.Items { }
namespace Jalnora.Architecture.UI.Framework.Selection { }
namespace Jalnora.Common.Framework.Sequences { }
namespace Jalnora.Common.Helpers.Reflection { }
namespace Jalnora.Common.Workers { }
namespace Jalnora.WinEditor.Controls.Properties { }
namespace Jalnora.WinEditor.Controls.Windows.CustomTypes { }
namespace Jalnora.WinEditor.Controls.Windows.CustomTypes.AnchorGrip { }
