/*
 * Defaults the external name to the bag's own IntName string and always reports success. IntName
 * is declared as the only dependency.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
	public class ExoExternalNameDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value= properties.GetPropertyValue<string> ("IntName");
			return true;
		}
		
		public string[] GetDependencies()
		{
				return new string[]{"IntName"};
		}
		#endregion
	}
}
