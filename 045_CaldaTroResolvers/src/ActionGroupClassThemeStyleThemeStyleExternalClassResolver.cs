/*
 * Default-value resolver giving the boolean false for every property bag, with a success result
 * and no dependencies.
 */
using CaldaTro.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Summary description for ActionGroupClassThemeStyleThemeStyleExternalClassResolver.
	/// </summary>
	internal sealed class ActionGroupClassThemeStyleThemeStyleExternalClassResolver : ActionGroupClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Boxed bool; the property bag argument is ignored.
			value = false;
			return true;			
		}
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
