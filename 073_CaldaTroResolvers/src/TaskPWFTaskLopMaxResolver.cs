/*
 * Shows a task property only when TypedCompare of PWFTaskLopType against "S" returns 0. That
 * property is its only dependency.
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
	internal sealed class TaskPWFTaskLopMaxResolver : TaskResourceResolverBase		, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// The property is hidden on any nonzero result, whichever sign it has.
			if(TypedCompare(propertyBag, "PWFTaskLopType", "S") != 0) return false;
			
			return true;
		}
		public string[] GetDependencies() { return m_dependencies; }
		private static string[] m_dependencies = new string[] { "PWFTaskLopType" };
	}
}
