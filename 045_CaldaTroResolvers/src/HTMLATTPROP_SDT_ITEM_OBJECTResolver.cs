/*
 * Keeps PROP_SDT_ITEM_OBJECT hidden and read-only in every case. It still lists AttID, ColAttId
 * and FieldSpecifier as the properties it depends on.
 */
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLATTPROP_SDT_ITEM_OBJECTResolver : HTMLATTResourceResolverBase,
		IReadOnlyResolver,
		IVisibleResolver
	{
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		private static string[] m_dependencies = new string[] {"AttID", "ColAttId", "FieldSpecifier"};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}				
	}
}
