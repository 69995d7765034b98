// Namespaces that the language code names in using directives but that hold none of the types it uses.
// They are declared here so that those directives resolve.
namespace Jalnora.Architecture.Language.Analysis { }
namespace Jalnora.Architecture.Language.Exceptions { }
namespace Jalnora.Architecture.Language.Messages { }
namespace Jalnora.Architecture.Language.Properties { }
namespace Jalnora.Architecture.Language.Providers { }
namespace Jalnora.Architecture.Language.Serialization { }
namespace Jalnora.Architecture.Language.Types { }
namespace Jalnora.Architecture.Language.Datatypes.Internal { }
namespace Jalnora.Architecture.Language.Parser.Helpers { }
namespace Jalnora.Architecture.Language.Parser.Info { }
namespace Jalnora.Architecture.Language.Parser.Objects.Expressions { }
namespace Jalnora.Architecture.Language.Parser.Outputs { }
namespace Jalnora.Architecture.Language.Parser.Resolvers { }
namespace Jalnora.Architecture.Language.Parser.Validators { }
namespace Jalnora.Architecture.Language.Parser.Visitors { }
