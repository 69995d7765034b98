namespace CaldaTro.Resolvers
{
    using System.Resources;
    using Jalnora.Common.Framework.Commands;
    using Jalnora.Architecture.Common.Objects;
    using Jalnora.Common.Diagnostics;
    using Jalnora.Common.Framework;
    using Jalnora.Common.Properties;
    using Jalnora.Common.Helpers.Errors;
    using CaldaTro.Common.Parts;
    using CaldaTro.Common.Objects;
    using CaldaTro.Common.Errors;
    using CaldaTro.Common.Resolvers;
    using CaldaTro.Common.Domains;
    using CaldaTro.Common;
    using Jalnora.Architecture.Common.Properties;
}
