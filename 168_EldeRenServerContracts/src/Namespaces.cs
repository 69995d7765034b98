// Namespaces that the contracts import and that hold no type of their own here (as 016's Namespaces.cs).
namespace EldeRen.Server.Contracts.Configuration { }
namespace EldeRen.Server.Contracts.History { }
namespace EldeRen.Server.Contracts.Search { }
namespace Jalnora.Architecture.Common.Objects.Misc { }
