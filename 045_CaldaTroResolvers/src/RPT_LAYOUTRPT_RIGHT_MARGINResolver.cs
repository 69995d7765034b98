/*
 * Gives RPT_RIGHT_MARGIN a fixed default of 0, independent of the bag. It returns null from
 * GetDependencies because it reads no other property.
 */
using Jalnora.Common.Properties;

namespace  CaldaTro.Resolvers 
{
	internal sealed class RPT_LAYOUTRPT_RIGHT_MARGINResolver : RPT_LAYOUTResourceResolverBase, IDefaultResolver
	{
		#region IDefaultResolver implementation
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 0;
			return true;
		}
		#endregion

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
