using Jalnora.Common.Framework.Definition;
using Jalnora.Common.Properties;
using Jalnora.Common.Configuration;
using Jalnora.Common.Window;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Types;
using Jalnora.Common.Framework.Type;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Language;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Framework;
using Jalnora.Common.Helpers.Path;
using CaldaTro.Common;
using Jalnora.Common.Framework.Selection;
using CaldaTro.Common.Parts.WebForm;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.UI;
using Jalnora.Architecture.UI.Framework.Selection;
using Jalnora.Architecture.UI.Framework.Helpers;
using Jalnora.Architecture.Common.Selection;
using CaldaTro.Common.Types;
using CaldaTro.Common.Services;
using CaldaTro.Common.Parts.SDT;
using Jalnora.Common.Matching.Translations;
using Jalnora.Common.Matching;
using CaldaTro.Common.Parts.LayoutResources;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Common.Helpers.Properties;
using CaldaTro.Common.Clients;
using CaldaTro.Common.Layout;
using CaldaTro.Common.Builders.Html;
using Jalnora.Common.Helpers.Net;
using CaldaTro.Resolvers.Properties;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// ResolverFactory is the class responsible for returning the standard
    /// resolvers for the properties.
    /// If the property does not have a standard resolver, return null.
    /// </summary>
    public class HTMLSFLPropertyResolverFactory : HTMLPropertyResolverFactory
    {

    }
}
