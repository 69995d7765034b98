/*
 * GroupClassThemeStyleResourceResolverBase subclass that declares the four per-side margin entries
 * as its dependencies through a shared static list.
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
	internal sealed class GroupClassThemeStylemarginResolver : GroupClassThemeStyleResourceResolverBase
	{

		/// <summary>
		/// The order is top, left, bottom, right; margin itself is not included.
		/// </summary>
		static string[] m_dependencies = new string[] { @"margin_top", @"margin_left", @"margin_bottom", @"margin_right" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
