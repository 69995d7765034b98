/*
 * Supplies the default, read-only and visibility rules for the layout attribute font. The default
 * is a fixed comma-separated font string, and the other two answers depend only on RPT_TEXT_MODE
 * in the bag.
 */
using Jalnora.Common.Properties;

namespace  CaldaTro.Resolvers 
{
	internal sealed class RPT_LAYOUTRPT_ATT_FONTResolver : RPT_LAYOUTResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
	{
		#region IDefaultResolver implementation
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Microsoft Sans Serif,8";
			return true;
		}
		#endregion

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// Read-only exactly when TypedCompare of RPT_TEXT_MODE against true gives 0; IsVisible
			// below uses the same test with the answers swapped.
			if (base.TypedCompare(propertyBag, "RPT_TEXT_MODE", true) == 0)
			{
				return true;
			}
			return false;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (base.TypedCompare(propertyBag, "RPT_TEXT_MODE", true) == 0)
			{
				return false;
			}
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		private static string[] m_dependencies = new string[] {
			"RPT_TEXT_MODE"
		};
	}
}
