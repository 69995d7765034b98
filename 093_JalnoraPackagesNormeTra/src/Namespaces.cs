// Namespaces that 093's files import and that hold no type that 093 uses from outside (as 016's Namespaces.cs).
namespace Jalnora.Udm.Framework.Vers { }
namespace Jalnora.Common.Services { }
namespace Jalnora.Architecture.Common.Utils { }
namespace Jalnora.Common.Util { }
namespace Jalnora.Architecture.Common.Exceptions { }
namespace Jalnora.Architecture.Common.Diagnostics { }
namespace Jalnora.Common.Services.Repository { }
namespace Jalnora.Common.Util.EventBroker { }
