/*
 * Hides a property when IsMain compares equal to false and shows it in every other case. IsMain is
 * named as the single property its visibility depends on.
 */
using System.Drawing.Design;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class WBPIntegratedSecurityObjClientSecretResolver : WBPResourceResolverBase, IVisibleResolver
	{
		static string[] m_dependencies = new string[] { "IsMain" };

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IsMain", false) == 0)
				return false;

			return true;
		}
		
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
