/*
 * Locks and hides a property whenever the IsMain property compares equal to false, so it can be
 * seen and edited only otherwise. IsMain is therefore its only declared dependency.
 */
using System.Drawing.Design;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class WBPAppGeneratorResolver : WBPResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
		static string[] m_dependencies = new string[] { "IsMain" };

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IsMain", false) == 0)
				return true;

			return false;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IsMain", false) == 0)
				return false;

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
