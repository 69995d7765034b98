/*
 * GroupClassThemeStyleResourceResolverBase subclass that reports a one-entry dependency list from
 * a shared static array.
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
	internal sealed class GroupClassThemeStyletitle_fontResolver : GroupClassThemeStyleResourceResolverBase
	{

		/// <summary>
		/// The only name listed is title_font itself; the title_font_ part resolvers are not
		/// included.
		/// </summary>
		static string[] m_dependencies = new string[] { @"title_font" };
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
