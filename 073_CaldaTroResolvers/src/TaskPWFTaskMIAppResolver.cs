/*
 * Shows a task property only when two TypedCompare checks both return 0: PWFTaskLopType against
 * "M", then PWFTaskMIExprType against "P".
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
	internal sealed class TaskPWFTaskMIAppResolver : TaskResourceResolverBase		, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if(TypedCompare(propertyBag, "PWFTaskLopType", "M") != 0) return false;
			// Tested only after the first check passes. A nonzero result here hides the property.
			if(TypedCompare(propertyBag, "PWFTaskMIExprType", "P") != 0) return false;
			
			return true;
		}
		public string[] GetDependencies() { return m_dependencies; }
		/// <summary>
		/// The two properties read by IsVisible, in test order.
		/// </summary>
		private static string[] m_dependencies = new string[] { "PWFTaskLopType", "PWFTaskMIExprType" };
	}
}
