/*
 * Resolver for the bottom property; it returns null from GetDependencies and otherwise relies
 * entirely on the base class.
 */
using CaldaTro.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Summary description for ActionGroupClassThemeStylebottomResolver.
	/// </summary>
	internal sealed class ActionGroupClassThemeStylebottomResolver : ActionGroupClassThemeStyleResourceResolverBase
	{
		#region IValidResolver Members

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
