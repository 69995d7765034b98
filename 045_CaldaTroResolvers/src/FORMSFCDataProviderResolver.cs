/*
 * Governs the data-provider property itself. It is visible in Design mode for non-Text forms and
 * applicable in Design mode when DataSourceFrom is "DataProvider". A value that compares equal to
 * null is invalid. The property's visibility and applicability rules match those of
 * FORMSFCDataProviderParametersResolver.
 */
using System;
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
    internal sealed class FORMSFCDataProviderResolver : FORMSFCResourceResolverBase, IValidResolver, IVisibleResolver, IApplyResolver
    {
        public bool IsVisible (IPropertyBag propertyBag)
        {
            if (TypedCompareFromContext(propertyBag, PropertiesNames.UserMode,FormStandaloneUserMode.Design) != 0
                || TypedCompare (propertyBag, PropertiesNames.FormType, "Text") == 0)
				return false;
				return true;
        }

        /// <summary>
        /// Only the null comparison is made here; there is no empty-string test as in
        /// FORMSFCDataSourceFromResolver.
        /// </summary>
        public bool IsValid (IPropertyBag propertyBag, Object value)
        {
            if (Compare(propertyBag, value, null) == 0)
                return false;
            if (Compare(propertyBag, value, null) == 0)
                return false;
            return true;
        }

        public bool IsApplicable (IPropertyBag propertyBag)
        {
            if (TypedCompare (propertyBag, PropertiesNames.DataSourceFrom, "DataProvider") == 0
				&& TypedCompareFromContext(propertyBag, PropertiesNames.UserMode,FormStandaloneUserMode.Design) == 0)
				return true;
			return false;
        }

        public string[] GetDependencies ()
        {
            return m_dependencies;
        }

        /// <summary>
        /// Both bag properties the predicates read; UserMode comes from the context and is not
        /// listed.
        /// </summary>
        private static string[] m_dependencies =
			{
				PropertiesNames.FormType,
				PropertiesNames.DataSourceFrom
			};

    }
}
