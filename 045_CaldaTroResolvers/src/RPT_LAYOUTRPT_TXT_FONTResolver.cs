/*
 * Supplies the default, read-only and visibility rules for the layout text font, mirroring the
 * attribute font resolver. The default is a fixed font string, and the property is read-only and
 * hidden together exactly when TypedCompare of RPT_TEXT_MODE against true gives 0.
 */
using Jalnora.Common.Properties;

namespace  CaldaTro.Resolvers 
{
	internal sealed class RPT_LAYOUTRPT_TXT_FONTResolver : RPT_LAYOUTResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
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
		/// <summary>
		/// RPT_TEXT_MODE is the only property both checks read, so it is the only dependency
		/// declared.
		/// </summary>
		private static string[] m_dependencies = new string[] {
			"RPT_TEXT_MODE"
		};
	}
}
