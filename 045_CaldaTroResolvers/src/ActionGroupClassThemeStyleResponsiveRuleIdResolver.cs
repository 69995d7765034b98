/*
 * Default-value resolver that hands back an empty string for every property bag, always reports
 * success and declares no dependencies.
 */
using CaldaTro.Resolvers;
using Jalnora.Common.Properties;


namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Summary description for ActionGroupClassThemeStyleResponsiveRuleIdResolver.
	/// </summary>
	internal sealed class ActionGroupClassThemeStyleResponsiveRuleIdResolver : ActionGroupClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The property bag is never read, so each object gets the same empty string.
			value = "";
			return true;			
		}
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
