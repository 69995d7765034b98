/*
 * Defaults the boolean to true when IDEnumDefinedValues holds an EnumValues with at least one
 * entry, and lists that property as its only dependency.
 */
using Jalnora.Common;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.Resolvers
{
	public class IsEnumeratedDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value) 
        {
            EnumValues v = properties.GetPropertyValue("IDEnumDefinedValues") as EnumValues;
            // A null value, a value of another type, or an empty Values list all give false.
            value = (v!=null && v.Values.Count>0);
            return true;
		}

		public string[] GetDependencies()
        {
			return new string[] { "IDEnumDefinedValues"};
		}

		#endregion
	}
}
