/*
 * Resolver for the left border property; it declares no dependencies, since GetDependencies
 * returns null, and inherits the rest.
 */
using CaldaTro.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Summary description for ActionGroupClassThemeStyleBorder_left.
	/// </summary>
	internal sealed class ActionGroupClassThemeStyleborder_leftResolver : ActionGroupClassThemeStyleResourceResolverBase
	{
		#region IValidResolver Members

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
