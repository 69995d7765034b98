/*
 * Describes a property chosen from two integer values, 0 Horizontal and 1 Vertical, with a default
 * of 1. IsApplicable returns false for every bag. The other checks follow the UserMode 1, non-Text
 * form type visibility rule. The value table drives GetValues and both name and value conversions
 * through the base class helpers.
 */
using System.Collections;
using System.Collections.Generic;

using Jalnora.Common.Extensibility;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Forms;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers;
using Jalnora.Common.Localization;
using Jalnora.Common.Properties;
using Jalnora.Common.Services;
using CaldaTro.Common;
using CaldaTro.Common.Services;
using CaldaTro.Common.Parts.Folders;
using CaldaTro.Common.Parts.StructuredStorage;
using CaldaTro.Common.Objects.Forms;

using CaldaTro.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class FORMATTControlDirectionResolver : FORMATTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver
    {

        static private string[] m_dependencies = new string []{"FormType", "isVariable" };
        #region HasDefaultValue
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {

			// The value is 1 on both paths, and the return is true only when isVariable is true.
			// So items that are not variables get no reported default.
			if (TypedCompare(propertyBag, "isVariable", true) == 0)
			{
				value = 1;
				return true;
			}
			value = 1;
			return false;
        }

		#endregion
        #region HasVisibility
        public bool IsVisible(IPropertyBag propertyBag)
        {
			if (TypedCompareFromContext(propertyBag, "UserMode", 1) != 0 || TypedCompare(propertyBag, "FormType", "Text") == 0)
			{
				return false;
			}
			return true;					
		}

		#endregion
        #region HasApplicability
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // The result is unconditional: no bag or context value changes it.
            return false;
		}

		#endregion
        #region PropertyResolverHasEnumerationValues
        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        public object GetValueFromName(string name)
        {
            return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
            return GetName(m_values, value);
		}

        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }

        /// <summary>
        /// Unlike the string-keyed tables in the other resolvers, these values are ints. The
        /// default 1 above must therefore stay an int to match the Vertical entry.
        /// </summary>
        static private Jalnora.Common.Properties.ValuesItem[] m_values = 
        {
            new ValuesItem(0,"Horizontal"),
            new ValuesItem(1,"Vertical")
        };

		#endregion
		#region HasDependencies
		public string[] GetDependencies()
		{
            return m_dependencies;
		}

		#endregion
    }
}
