/*
 * Gives a task property a default of "". The property is shown only when TypedCompare returns 0
 * for PWFTaskLopType against "M" and then for PWFTaskMIExprType against "R".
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
	internal sealed class TaskPWFTaskMIRuleTxtResolver : TaskResourceResolverBase		, IDefaultResolver		, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if(TypedCompare(propertyBag, "PWFTaskLopType", "M") != 0) return false;
			// Reached only when the first check returned 0. Any nonzero result hides the property.
			if(TypedCompare(propertyBag, "PWFTaskMIExprType", "R") != 0) return false;
			
			return true;
		}
		public string[] GetDependencies() { return m_dependencies; }
		/// <summary>
		/// Lists PWFTaskMIRule first, although IsVisible does not read it, followed by the two
		/// tested properties.
		/// </summary>
		private static string[] m_dependencies = new string[] { "PWFTaskMIRule", "PWFTaskLopType", "PWFTaskMIExprType" };
	}
}
