/*
 * Gives RPT_PAPER_WIDTH a fixed default of 827, independent of the bag. It returns null from
 * GetDependencies because it reads no other property.
 */
using Jalnora.Common.Properties;

namespace  CaldaTro.Resolvers 
{
	internal sealed class RPT_LAYOUTRPT_PAPER_WIDTHResolver : RPT_LAYOUTResourceResolverBase, IDefaultResolver
	{
		#region IDefaultResolver implementation
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 827;
			return true;
		}
		#endregion

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
