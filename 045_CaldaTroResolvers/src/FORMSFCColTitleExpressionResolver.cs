/*
 * Declares no resolver interface of its own, only a GetDependencies method that returns null. Any
 * other behaviour for this property lies in FORMSFCResourceResolverBase.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.SDPanel;
using CaldaTro.Common.Objects.KBModel;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common.Services;

namespace CaldaTro.Resolvers
{
    internal sealed class FORMSFCColTitleExpressionResolver : FORMSFCResourceResolverBase
    {

        public string[] GetDependencies ()
        {
            return null;
        }
    }
}
