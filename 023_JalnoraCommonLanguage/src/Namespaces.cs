// Namespaces that the language code names in using directives but that hold none of the types it uses.
// They are declared here so that those directives resolve.
namespace Jalnora.Common.Language.Helpers { }
namespace Jalnora.Common.Language.Parser.Data { }
namespace Jalnora.Common.Language.Parser.v2 { }
namespace Jalnora.Common.Language.Serialization { }
namespace Jalnora.Common.Language.Helpers.Dates { }
namespace Jalnora.Common.Language.Parser.v2.Helpers.Scopes { }
namespace Jalnora.Common.Language.Definitions { }
