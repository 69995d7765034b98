/*
 * Resolver for the read-enabled flag that defaults it to true, the same value the role-document
 * definition loader sets, and declares no dependencies.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Resources;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class RoleDocumentPWFDocReadEnabledResolver : RoleDocumentResourceResolverBase, IDefaultResolver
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
