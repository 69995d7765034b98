/*
 * Supplies a fixed three-entry value list for a property. It hides the property when the context
 * UserMode compares equal to Full, and turns it off for VAR or SDT object types and for formula
 * attributes. Name and value lookups both go through the same static array that GetValues hands
 * out.
 */
namespace CaldaTro.Resolvers
{
    using System;
    using System.Collections.Generic;
    using Jalnora.Common.Properties;
    using Jalnora.Common.Framework.Formulas;
    using Jalnora.Common.Helpers;
    using Status = System.Int32;
    using System.Diagnostics.CodeAnalysis;
    using Jalnora.Common.Diagnostics;
    using CaldaTro.Common.Types;

    // Control classes
    internal sealed class FORMSFCEmptyAsNullResolver : FORMSFCResourceResolverBase, IVisibleResolver, IApplyResolver, IValuesResolver
    {
        #region Static Members

        /// <summary>
        /// GetValues, GetValueFromName and GetNameFromValue all use this array. The third entry is
        /// the only one whose two strings differ.
        /// </summary>
        private static ValuesItem[] m_values =
            new ValuesItem[] {
				new ValuesItem( "No", "No" ),
				new ValuesItem( "Yes", "Yes" ),
				new ValuesItem( "Compatibility", "Compatible" ),
            };
		#endregion

        #region Public Interface

        public bool IsVisible(IPropertyBag propertyBag)
        {
			if(TypedCompareFromContext( propertyBag, "UserMode", (short)UserMode.Full) == 0)
				return false;
            
			return true;
        }

        public bool IsApplicable(IPropertyBag propertyBag)
        {
			// Any one of these three matches makes the property inapplicable. True is returned
			// only when none of the comparisons gives zero.
			if(TypedCompareFromContext( propertyBag, "OBJ_TYPE", "id_OTYPE_VAR") == 0 || 
				TypedCompareFromContext( propertyBag, "OBJ_TYPE", "id_OTYPE_SDT") == 0 || 
				TypedCompareFromContext( propertyBag, "idATTISFORMULA", true) == 0)
			return false;
            
			return true;
        }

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
        
        #endregion

        private static string[] m_dependencies = new string[]{"Type", "HAS_DOMAIN"};

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
}
