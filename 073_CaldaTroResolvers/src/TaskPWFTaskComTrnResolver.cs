/*
 * Declares a task resolver that, beyond the base class, adds only a GetDependencies that returns
 * null. It has no default, visibility or value list of its own.
 */
using Jalnora.Common.Framework;
using Jalnora.Common.Framework.TypeDescriptor;
using Jalnora.Common.Properties;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common;
using CaldaTro.Common.Resources;
using Jalnora.Architecture.Common.Description;

namespace CaldaTro.Resolvers
{
	internal sealed class TaskPWFTaskComTrnResolver : TaskResourceResolverBase	{
		public string[] GetDependencies() { return null; }
	}
}
