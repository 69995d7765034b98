/*
 * Resolves an XML item-type property with four string choices and a default of Element. The
 * property applies only when Type is not the string 254 and AttCollection is false. The choices
 * and the default never depend on the bag.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMSdtItemXmlTypeResolver : SDTITEMResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver
	{
		private static Jalnora.Common.Properties.ValuesItem[] m_values = new Jalnora.Common.Properties.ValuesItem[]
			{
				new ValuesItem("Attribute", "Attribute"),
				new ValuesItem("CData", "CData"),
				new ValuesItem("Element", "Element"),
				new ValuesItem("Value", "Value")
			};

		/// <summary>
		/// Type and AttCollection are the two properties that IsApplicable reads.
		/// </summary>
		private static string[] m_dependencies = new string[] { "Type", "AttCollection" };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Element";
			return true;
		}

		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Type is compared through Compare with a string, while AttCollection uses
			// TypedCompare with a boolean. For example, Type 254 makes the property inapplicable
			// whatever AttCollection holds.
			if (Compare(propertyBag, "Type", "254") != 0 && TypedCompare(propertyBag, "AttCollection", false) == 0)
				return true;
			else
				return false;
		}

		#endregion

		#region IValuesResolver Members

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

		public override string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
