// Namespaces that the code names in using directives but that hold none of the types it uses.
// They are declared here so that those directives resolve.
namespace Jalnora.Architecture.UI.Framework.Forms { }
namespace Jalnora.Common.Classes { }
namespace Jalnora.Common.Conditions { }
namespace Jalnora.Common.Forms { }
namespace Jalnora.Common.Forms.Dialogs { }
