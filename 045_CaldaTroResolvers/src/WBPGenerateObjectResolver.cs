/*
 * Gives this property a single rule: its default is the boolean true, reported as found whatever
 * the property bag holds, and it declares no dependencies.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class WBPGenerateObjectResolver : WBPResourceResolverBase, IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		#endregion

		#region IDependencyResolver Members

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
