/*
 * Allows a non-empty value only when the ATTCUSTOMTYPE data type is CHARACTER, VARCHAR or
 * LONGVARCHAR; null or empty values always pass.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.Resolvers
{
	public class RegExValidResolver : IValidResolver
	{
		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (value == null || string.IsNullOrEmpty(value.ToString()))
				return true;

			// The type comes from the bag, not from the value being checked.
			AttCustomType t = propertyBag.GetPropertyValue<AttCustomType>("ATTCUSTOMTYPE");
			if(((eDBType) t.DataType)== eDBType.CHARACTER ||
				((eDBType) t.DataType)== eDBType.VARCHAR ||
				((eDBType) t.DataType)== eDBType.LONGVARCHAR)
				return true;
			else
				return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
