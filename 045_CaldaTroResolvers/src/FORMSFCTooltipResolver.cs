/*
 * Makes a tooltip property apply to every form except one whose FormType is "Text". Because no
 * UserMode test is made, the property also applies outside Design mode. FormType is its only
 * dependency.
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
    internal sealed class FORMSFCTooltipResolver : FORMSFCResourceResolverBase, IApplyResolver
    {
        public bool IsApplicable (IPropertyBag propertyBag)
        {
            // A result other than 0 means FormType is not "Text", so any other form type applies.
            if (TypedCompare(propertyBag, PropertiesNames.FormType, "Text") != 0)
                return true;
            return false;
        }

        public string[] GetDependencies ()
        {
            return m_dependencies;
        }

        private static string[] m_dependencies =
			{
				PropertiesNames.FormType
			};

    }
}
