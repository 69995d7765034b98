/*
 * Locks a property while IsMain equals false, and hides it in that case too. It is also hidden
 * when CALL_PROTOCOL equals "EJB", and is visible in every other case.
 */
using System.Drawing.Design;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class WBPAppLocationResolver : WBPResourceResolverBase, IReadOnlyResolver, IVisibleResolver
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

			// CALL_PROTOCOL is read through TypedCompareFromContext rather than the plain
			// TypedCompare used for IsMain.
			if (TypedCompareFromContext(propertyBag, "CALL_PROTOCOL", "EJB") == 0)
				return false;

			return true;
		}
		
		public string[] GetDependencies()
		{
			return m_dependencies;
		}

	}
}
