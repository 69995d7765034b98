/*
 * Describes one Design-model option with two choices, SMOOTH by default, through the resolver
 * interfaces: IsApplicable gates the option on ModelType, and one value table feeds both the
 * offered list and the name and value conversions.
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Applicable only to Design models. The default "SMOOTH" must match the upper-case value name.
	/// </summary>
	internal sealed class WBPWebUXResolver : WBPResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "SMOOTH";
			return true;
		}
		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Only a zero result from Compare counts as a match; every other result makes the
			// option not applicable.
			if (Compare(propertyBag, "ModelType", "Design") == 0)
				return true;
			
			return false;
		}

		#endregion
		
		#region IValuesResolver Members

		private static ValuesItem[] m_values = {
			new ValuesItem("SMOOTH", "Smooth"), 
			new ValuesItem("COMPATIBLE", "Previous versions compatible")};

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

		#region Dependencies

		/// <summary>
		/// ModelType is the only input IsApplicable reads, so it is the one dependency listed.
		/// </summary>
		private static string[] m_dependencies = { "ModelType" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
