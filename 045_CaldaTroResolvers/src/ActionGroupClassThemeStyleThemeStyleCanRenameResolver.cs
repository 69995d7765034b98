/*
 * Default-value resolver whose default is the boolean true for any property bag; it reports
 * success and has no dependencies.
 */
using CaldaTro.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Summary description for ActionGroupClassThemeStyleThemeStyleCanRenameResolver.
	/// </summary>
	internal sealed class ActionGroupClassThemeStyleThemeStyleCanRenameResolver : ActionGroupClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
            // Assigned as a boxed bool, not the string "true".
            value=true;
    		return true;			
		}
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
