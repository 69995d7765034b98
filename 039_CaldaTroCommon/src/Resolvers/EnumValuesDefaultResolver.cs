/*
 * Inherits IDEnumDefinedValues from the attribute parent when one exists, and otherwise reports no
 * default with null. Type, length, decimals, sign and domain key are declared as dependencies.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.Resolvers
{
	public class EnumValuesDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members
		private readonly string[] m_Dependencies = new string[] { "DomainKey", "ATTCUSTOMTYPE", "Length", "Decimals", "Signed" };
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			object domainValue = AttParentResolver.Instance.GetParent(properties, "IDEnumDefinedValues");
			if (domainValue != null)
			{
				value = Jalnora.Common.Properties.PropertyAccessor.GetValue(domainValue, "IDEnumDefinedValues");
				return true;
			}
			
			value = null;
			return false;			
		}

		public string[] GetDependencies()
		{
			return m_Dependencies;
		}

		#endregion
	}
}
