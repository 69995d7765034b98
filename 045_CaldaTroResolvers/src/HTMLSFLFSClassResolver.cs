/*
 * Resolver with no rules of its own beyond the shared resource manager from
 * HTMLSFLFSResourceResolverBase.
 */
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Framework.Information;
using Jalnora.Common.Framework.Objects;
using Jalnora.Common.Framework.RuleEditor;
using Jalnora.Common.Properties;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Framework.History;
using Jalnora.Common.Framework.Core;
using Jalnora.Common.Framework.Controls;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Resolvers;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLSFLFSClassResolver : HTMLSFLFSResourceResolverBase
	{
		/// <summary>
		/// Returns null rather than an empty array, so no dependencies are listed for this
		/// property.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
