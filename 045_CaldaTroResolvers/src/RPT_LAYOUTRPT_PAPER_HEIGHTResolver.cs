/*
 * Gives RPT_PAPER_HEIGHT a fixed default of 1169 whatever the bag holds. It returns null from
 * GetDependencies because it reads no other property.
 */
using Jalnora.Common.Properties;

namespace  CaldaTro.Resolvers 
{
	internal sealed class RPT_LAYOUTRPT_PAPER_HEIGHTResolver : RPT_LAYOUTResourceResolverBase, IDefaultResolver
	{
		#region IDefaultResolver implementation
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 1169;
			return true;
		}
		#endregion

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
