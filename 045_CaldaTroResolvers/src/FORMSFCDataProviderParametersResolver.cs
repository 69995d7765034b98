/*
 * Decides when the data-provider parameters property is shown and used. IsVisible requires Design
 * mode in the context and a FormType other than "Text". IsApplicable requires Design mode and a
 * DataSourceFrom of "DataProvider", for any control type.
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
    internal sealed class FORMSFCDataProviderParametersResolver : FORMSFCResourceResolverBase, IVisibleResolver, IApplyResolver
    {
        private static string[] m_dependencies =
			{
				PropertiesNames.FormType,
				PropertiesNames.DataSourceFrom
			};

        public bool IsVisible (IPropertyBag propertyBag)
        {
            if (TypedCompareFromContext(propertyBag, PropertiesNames.UserMode,FormStandaloneUserMode.Design) != 0
								|| TypedCompare (propertyBag, PropertiesNames.FormType, "Text") == 0)
				return false;
				return true;
        }

        public bool IsApplicable (IPropertyBag propertyBag)
        {
            // There is no control-type test here: any control whose source is "DataProvider"
            // qualifies once the mode is Design.
            if (TypedCompare (propertyBag, PropertiesNames.DataSourceFrom, "DataProvider") == 0
				&& TypedCompareFromContext(propertyBag, PropertiesNames.UserMode,FormStandaloneUserMode.Design) == 0)
				return true;
			return false;
        }

        public string[] GetDependencies ()
        {
            return m_dependencies;
        }
    }
}
