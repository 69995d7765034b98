/*
 * Provides the rules for a three-choice property, left, center or right, that defaults to left. It
 * is read-only and hidden in the Text form type, and it is also hidden for AttType 45 or 7 and for
 * ControlType 3. Applicability combines ControlType with the context UserMode. The value table
 * backs GetValues and the name and value conversions through the base class helpers.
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
    internal sealed class FORMATTHorizontalAlignmentResolver : FORMATTResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver, IApplyResolver, IValuesResolver
    {

        static private string[] m_dependencies = new string []{"AttID", "AttType", "ControlType", "FormType"};
        #region HasDefaultValue
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {

			value = "left";
			return true;			
        }

		#endregion
        #region HasReadOnly
        public bool IsReadOnly(IPropertyBag propertyBag)
        {
			// The same Text form type that makes the property read-only also hides it in
			// IsVisible.
			if (TypedCompare(propertyBag, "FormType", "Text") == 0)
			{
				return true;
			}
			return false;			
		}

		#endregion
        #region HasVisibility
        public bool IsVisible(IPropertyBag propertyBag)
        {
			// Each check hides the property on a match and none depends on another, so their order
			// does not change the result.
			if (TypedCompare(propertyBag, "AttType", 45) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "ControlType", 3) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "AttType", 7) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "FormType", "Text") == 0)
			{
				return false;
			}
			return true;					
		}

		#endregion
        #region HasApplicability
        public bool IsApplicable(IPropertyBag propertyBag)
        {
			// This is parsed as (ControlType not 2, 0 or 1) or UserMode 1. ControlType 0, 1 or 2
			// applies only in UserMode 1, and every other ControlType applies in any mode. For
			// example, ControlType 2 in UserMode 0 gives false.
			if (TypedCompare(propertyBag, "ControlType", 2) != 0 && TypedCompare(propertyBag, "ControlType", 0) != 0 && TypedCompare(propertyBag, "ControlType", 1) != 0 || TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
			{
				return true;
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
        /// The values are lower case and must match the default left above; the second argument is
        /// the caption.
        /// </summary>
        static private Jalnora.Common.Properties.ValuesItem[] m_values = 
        {
            new ValuesItem("left","Left"),
            new ValuesItem("center","Center"),
            new ValuesItem("right","Right")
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
