/*
 * Adds nothing to the base except a GetDependencies that returns null. It implements none of the
 * default, visibility or value interfaces.
 */
using CaldaTro.Common;
using Jalnora.Common.Properties;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class TaskPWFTaskMetadataResolver : TaskResourceResolverBase
	{
		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
				
	}

}
