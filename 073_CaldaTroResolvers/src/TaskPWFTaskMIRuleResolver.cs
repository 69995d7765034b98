/*
 * Answers visibility with a constant false, whatever the bag holds. It lists no dependencies,
 * because the answer reads nothing.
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
	internal sealed class TaskPWFTaskMIRuleResolver : TaskResourceResolverBase		, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Hidden for every bag.
			return false;
		}
		public string[] GetDependencies() { return null; }
	}
}
