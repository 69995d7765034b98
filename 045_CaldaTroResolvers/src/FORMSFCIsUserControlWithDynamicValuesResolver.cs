/*
 * Hides the dynamic-values flag of a user control. IsVisible returns false whether or not the
 * Design-mode and FormType tests pass. FormType remains the single reported dependency.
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
    internal sealed class FORMSFCIsUserControlWithDynamicValuesResolver : FORMSFCResourceResolverBase, IVisibleResolver
    {
        private static string[] m_dependencies =
			{
				PropertiesNames.FormType
			};

        public bool IsVisible (IPropertyBag propertyBag)
        {
            if (TypedCompareFromContext (propertyBag, PropertiesNames.UserMode, FormStandaloneUserMode.Design) != 0 ||
                TypedCompare (propertyBag, PropertiesNames.FormType, "Text") == 0)
                return false;
            // The path that passes both tests gives the same false as the early return.
            return false;
        }

        public string[] GetDependencies ()
        {
            return m_dependencies;
        }

    }
}
