/*
 * Describes a property that applies only to AttType 14 and is hidden for user controls.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLATTPROP_BLOB_CONTENTTYPEResolver : HTMLATTResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IsUserControl", true) == 0)
			{
				return false;
			}

			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Visibility and applicability are independent, so an AttType 14 user control is
			// applicable but hidden.
			if (TypedCompare(propertyBag, "AttType", 14) == 0)
			{
				return true;
			}

			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		private static string[] m_dependencies = new string[] {
			"AttID",
			"AttType",
			"IsUserControl"
		};
	}
}
