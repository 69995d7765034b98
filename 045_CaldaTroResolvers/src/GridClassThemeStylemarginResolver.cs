/*
 * Resolver whose GetDependencies names the four per-side margin properties: top, left, bottom and
 * right, in that order.
 */
using Jalnora.Common.Exceptions;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.Responsive;

namespace CaldaTro.Resolvers
{
	internal sealed class GridClassThemeStylemarginResolver : GridClassThemeStyleResourceResolverBase
	{
		/// <summary>
		/// One static array returned by reference on each call.
		/// </summary>
		private static string[] m_dependencies = {"margin_top", "margin_left", "margin_bottom", "margin_right"};
		public string[] GetDependencies ()
		{
			return m_dependencies;
		}
	}
}
