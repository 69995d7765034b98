/*
 * Governs the control-type property. It offers a fixed list of numbered control types, filters
 * that list through IsValid and converts between names and values. It supplies Edit as the
 * default. The property is visible only in Test mode outside the Text form type, and applicable
 * only in Test mode. GetValues depends on IsValid, so changing the validity rule also changes
 * which choices are offered.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class HTMLSFLCOLControlTypeResolver : HTMLSFLCOLResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IApplyResolver, IValuesResolver
    {
		/// <summary>
		/// Numeric control-type values paired with display names; GetValues, GetValueFromName and
		/// GetNameFromValue all work only from these eight entries.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
            {
				new ValuesItem(0, "Combo Box"), 
				new ValuesItem(1, "Radio Button"),
				new ValuesItem(2, "Edit"),
				new ValuesItem(3, "Check Box"),
				new ValuesItem(4, "Dynamic Combo Box"),
				new ValuesItem(6, "List Box"),
				new ValuesItem(7, "Dynamic List Box"),
				new ValuesItem(20, "Image")
            };
		private static string[] m_dependencies = new string[] { PropertyNamesWCF.AttID, PropertyNamesGX.IsEnumerated, PropertyNamesWCF.IDEnumDefinedValues, PropertyNamesGX.isVariable};

        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
			// When isVariable compares equal to true, the method sets Edit and returns true.
			// Otherwise the out parameter is still assigned Edit, as C# requires, but the method
			// returns false.
			if (TypedCompare(propertyBag, PropertyNamesGX.isVariable, true) == 0) { value = ControlTypes.Edit; return true; }
			value = ControlTypes.Edit;
            return false;
        }
        #endregion		
        #region IVisibleResolver Members
        public bool IsVisible(IPropertyBag propertyBag)
        {
			// Negated OR: the property is visible only when UserMode equals Test and FormType
			// differs from Text. Example: Test mode with a Text form hides it.
			return !(TypedCompareFromContext(propertyBag, PropertyNamesWCF.UserMode, UserModes.Test) != 0 ||
				CompareFromContext(propertyBag, PropertyNamesWCF.FormType, FormTypes.Text) == 0); 
        }
        #endregion
        
		#region IValidResolver Members
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// The candidate value is passed where a property name would go. Edit is refused only
			// when IsEnumerated compares equal to true; every other value passes.
			if (TypedCompare(propertyBag, value, ControlTypes.Edit) == 0 && TypedCompare(propertyBag, PropertyNamesGX.IsEnumerated, true) == 0) {return false; }
			return true;
		}
		#endregion
		#region IApplyResolver Members
		public bool IsApplicable(IPropertyBag propertyBag)
		{
            return TypedCompareFromContext(propertyBag, PropertyNamesWCF.UserMode, UserModes.Test) == 0;
        }
		#endregion

		#region IValuesResolver Members
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// Filters the table through IsValid. For an enumerated attribute, the Edit entry (2)
			// is dropped and seven choices remain.
			return Where(m_values, delegate(ValuesItem v) { return IsValid(propertyBag, v.Value); });
		}

		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		/// <summary>
		/// Returning false means only one control type can be chosen at a time.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		#endregion


		public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
}
