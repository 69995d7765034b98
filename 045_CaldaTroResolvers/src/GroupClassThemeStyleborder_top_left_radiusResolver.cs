/*
 * Resolver over GroupClassThemeStyleResourceResolverBase whose only own member reports that it
 * lists no other style entries.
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
	internal sealed class GroupClassThemeStyleborder_top_left_radiusResolver : GroupClassThemeStyleResourceResolverBase
	{

		/// <summary>
		/// Null instead of an empty array.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
