/*
 * GroupClassThemeStyleResourceResolverBase subclass that reports five padding-related entry names
 * as its dependencies from one static array.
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
	internal sealed class GroupClassThemeStylepaddingResolver : GroupClassThemeStyleResourceResolverBase
	{

		/// <summary>
		/// Holds padding itself, then top, left, right and bottom; the same array goes to every
		/// caller.
		/// </summary>
		static string[] m_dependencies = new string[] { @"padding", @"padding_top", @"padding_left", @"padding_right", @"padding_bottom" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
