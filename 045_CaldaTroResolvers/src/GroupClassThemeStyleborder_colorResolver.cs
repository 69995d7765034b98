/*
 * Resolver on GroupClassThemeStyleResourceResolverBase that reports a fixed list of five related
 * style entry names as its dependencies.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Types;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Expressions;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class GroupClassThemeStyleborder_colorResolver : GroupClassThemeStyleResourceResolverBase
	{

		/// <summary>
		/// Static and shared. The list holds border_color itself plus the four per-side colour
		/// entries: top, right, bottom and left.
		/// </summary>
		static string[] m_dependencies = new string[] { @"border_color", @"border_top_color", @"border_right_color", @"border_bottom_color", @"border_left_color" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
