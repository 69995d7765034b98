/*
 * Declares the compiler-flags resolver, which adds only a GetDependencies that returns null to the
 * base. It therefore supplies no default, value list, validity rule or visibility rule.
 */
using Jalnora.Common.Commands;
using Jalnora.Common.Framework;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Framework.Diff;
using Jalnora.Common.Framework.Help;
using Jalnora.Common.Properties;
using Jalnora.Common.UI;

using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPCFCSHARP_COMPILER_FLAGSResolver : CSHARPCFResourceResolverBase
	{
		#region IDependentResolver Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
