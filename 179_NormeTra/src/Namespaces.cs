// Namespaces that 179's files import and that hold no type that 179 uses from outside (as 016's Namespaces.cs).
namespace Jalnora.Common.Helpers.Diagnostics { }
namespace Jalnora.Common.Helpers.IO.SiteDistribution { }
