/*
 * Shows a collection item name property only when AttCollection does not compare equal to false.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMidCollectionItemNameResolver : SDTITEMResourceResolverBase, IVisibleResolver
	{
		private static string[] m_dependencies = new string[] { "AttCollection" };

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// An AttCollection of false hides the property; any other value leaves it visible.
			if (TypedCompare(propertyBag, "AttCollection", false) == 0)
				return false;
			return true;
		}

		#endregion

		public override string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
