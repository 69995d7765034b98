/*
 * Resolver for TeamDevLockModel that hides the property, makes it read-only, defaults it to Yes
 * and lists Yes and No.
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	internal sealed class KBTeamDevLockModelResolver : KBResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver, IValuesResolver, IResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[]{
			new ValuesItem("Yes","Merge objects when Updating from Server"),
			new ValuesItem("No","Force lock of objects before editing")
		};

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Yes";
			return true;
		}
		#endregion

		#region IReadOnlyResolver Members

		/// <summary>
		/// Returns true for every property bag, unlike the width-scale resolver, whose read-only
		/// state depends on context.
		/// </summary>
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}
		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		#endregion

		#region IValuesResolver Members

		/// <summary>
		/// Both entries are returned unfiltered, even though the property is hidden and read-only.
		/// </summary>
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
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
