/*
 * Shows a task property only when two TypedCompare checks both return 0: PWFTaskLopType against
 * "S", then PWFTaskLopCndType against "P".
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
	internal sealed class TaskPWFTaskLopAppResolver : TaskResourceResolverBase		, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if(TypedCompare(propertyBag, "PWFTaskLopType", "S") != 0) return false;
			// Reached only after the first check passes. The first nonzero result returns false
			// and skips any later test.
			if(TypedCompare(propertyBag, "PWFTaskLopCndType", "P") != 0) return false;
			
			return true;
		}
		public string[] GetDependencies() { return m_dependencies; }
		/// <summary>
		/// Both properties read by IsVisible, in the order they are tested.
		/// </summary>
		private static string[] m_dependencies = new string[] { "PWFTaskLopType", "PWFTaskLopCndType" };
	}
}
