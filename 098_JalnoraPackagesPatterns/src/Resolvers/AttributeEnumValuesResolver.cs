using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;

namespace Jalnora.Packages.Patterns.Resolvers
{
	/// <summary>
	/// Uses the GetEnumInfo method in the attribute to get the names to display and fills in the
	/// dropdown box accordingly. Doing this every time the DropDown is drawn pretty much guarantees
	/// we are up to date all the time.
	/// </summary>
	class AttributeEnumValuesResolver : AttributeBaseResolver, IValuesResolver
	{
		private readonly SpecificationEnumInfo m_EnumInfo;

		public AttributeEnumValuesResolver(SpecificationAttribute attribute)
			: base(attribute)
		{
			m_EnumInfo = Attribute.GetEnumInfo();
		}

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag properties)
		{
			return m_EnumInfo.Values;
		}

		public object GetValueFromName(string name)
		{
			return name;
		}

		public string GetNameFromValue(object value)
		{
			if (value != null)
			{
				return value.ToString();
			}
			return null;
		}

		/// <summary>
		/// Non-exclusive enums allow several values to be picked.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return !m_EnumInfo.Exclusive;
		}

		public string[] GetDependencies()
		{
			return new string[] { };
		}

		#endregion
	}
}
