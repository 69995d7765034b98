/*
 * Supplies the rules for a property that takes one of three fixed values, None, FirstWord or
 * EachWord, and defaults to FirstWord. It is shown only in UserMode 1 outside the Text form type.
 * It applies only to ControlType 2 items that are not user controls and whose AttType is 5, 13 or
 * 8. GetValues hands out the m_values table, and the name and value conversions look entries up in
 * that same table through the base class helpers.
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
    internal sealed class FORMATTAutoCapitalizationResolver : FORMATTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver
    {

        static private string[] m_dependencies = new string []{"FormType", "ControlType", "IsUserControl", "AttType" };
        #region HasDefaultValue
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {

			value = "FirstWord";
			return true;			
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
			// Both tests must pass before AttType is checked. For example, ControlType 2 with
			// IsUserControl true returns false whatever AttType holds.
			if (TypedCompare(propertyBag, "ControlType", 2) == 0 && TypedCompare(propertyBag, "IsUserControl", false) == 0)
			{
				// Only these three AttType values are accepted; any other AttType falls through to
				// the final false.
				if (TypedCompare(propertyBag, "AttType", 5) == 0 || TypedCompare(propertyBag, "AttType", 13) == 0 || TypedCompare(propertyBag, "AttType", 8) == 0)
				{
					return true;
				}
			}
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
        /// The first argument of each item is the value and the second is its caption. The default
        /// FirstWord above must stay equal to one of these values.
        /// </summary>
        static private Jalnora.Common.Properties.ValuesItem[] m_values = 
        {
            new ValuesItem("None","None"),
            new ValuesItem("FirstWord","First word"),
            new ValuesItem("EachWord","First letter of each word")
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
