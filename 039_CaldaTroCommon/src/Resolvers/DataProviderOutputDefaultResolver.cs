/*
 * Reports success with a null value for every property bag, ignores its input and declares no
 * dependencies.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
	public  class DataProviderOutputDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = null;
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
