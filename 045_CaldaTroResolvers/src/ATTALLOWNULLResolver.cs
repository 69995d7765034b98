/*
 * Resolver whose property defaults to false and which declares no dependencies. It gets resource
 * lookup from ATTResourceResolverBase.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	sealed internal class ATTALLOWNULLResolver : ATTResourceResolverBase, IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false; 
			return true;
		}

		#endregion

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
