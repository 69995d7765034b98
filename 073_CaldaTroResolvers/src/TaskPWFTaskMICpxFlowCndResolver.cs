/*
 * Shows a task property only when four TypedCompare checks all return 0: PWFTaskMICpxExprType
 * against "P", then the three conditions the MICpxExprType resolver uses (PWFTaskLopType "M",
 * PWFTaskMIOrd "P", PWFTaskMIFlowCond "C").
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
	internal sealed class TaskPWFTaskMICpxFlowCndResolver : TaskResourceResolverBase		, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Checked first, so a nonzero result here returns false before the other three are
			// read.
			if(TypedCompare(propertyBag, "PWFTaskMICpxExprType", "P") != 0) return false;
			if(TypedCompare(propertyBag, "PWFTaskLopType", "M") != 0) return false;
			if(TypedCompare(propertyBag, "PWFTaskMIOrd", "P") != 0) return false;
			if(TypedCompare(propertyBag, "PWFTaskMIFlowCond", "C") != 0) return false;
			
			return true;
		}
		public string[] GetDependencies() { return m_dependencies; }
		/// <summary>
		/// All four tested properties, listed in test order.
		/// </summary>
		private static string[] m_dependencies = new string[] { "PWFTaskMICpxExprType", "PWFTaskLopType", "PWFTaskMIOrd", "PWFTaskMIFlowCond" };
	}
}
