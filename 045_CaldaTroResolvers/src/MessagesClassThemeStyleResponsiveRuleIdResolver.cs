/*
 * Gives the ResponsiveRuleId property an empty-string default and returns null from
 * GetDependencies instead of a dependency list.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	[DefaultResolverImplementation]
    internal sealed class MessagesClassThemeStyleResponsiveRuleIdResolver : 
		MessagesClassThemeStyleResourceResolverBase,
		IDefaultResolver
	{
		#region IResolver Members

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
            value = "";
			// True is returned whatever the property bag holds, so this default is offered for
			// every bag.
			return true;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
		#endregion
	}
}
