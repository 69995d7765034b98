/*
 * Gives a task property a default of "". The property is shown only when four TypedCompare checks
 * all return 0: PWFTaskMICpxExprType against "R", PWFTaskLopType against "M", PWFTaskMIOrd against
 * "P", and PWFTaskMIFlowCond against "C".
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
	internal sealed class TaskPWFTaskMICpxFlowRuleTxtResolver : TaskResourceResolverBase		, IDefaultResolver		, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Differs from the MICpxFlowCnd resolver only in comparing against "R" instead of "P".
			// The other three checks are the same.
			if(TypedCompare(propertyBag, "PWFTaskMICpxExprType", "R") != 0) return false;
			if(TypedCompare(propertyBag, "PWFTaskLopType", "M") != 0) return false;
			if(TypedCompare(propertyBag, "PWFTaskMIOrd", "P") != 0) return false;
			if(TypedCompare(propertyBag, "PWFTaskMIFlowCond", "C") != 0) return false;
			
			return true;
		}
		public string[] GetDependencies() { return m_dependencies; }
		/// <summary>
		/// Lists PWFTaskMICpxFlowRule first, although IsVisible does not read it, followed by the
		/// four tested properties in test order.
		/// </summary>
		private static string[] m_dependencies = new string[] { "PWFTaskMICpxFlowRule", "PWFTaskMICpxExprType", "PWFTaskLopType", "PWFTaskMIOrd", "PWFTaskMIFlowCond" };
	}
}
