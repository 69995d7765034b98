/*
 * Gives a task property a default of "" and shows it only when two TypedCompare checks both return
 * 0: PWFTaskLopType against "S", then PWFTaskLopCndType against "R".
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
	internal sealed class TaskPWFTaskLopRuleTxtResolver : TaskResourceResolverBase		, IDefaultResolver		, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if(TypedCompare(propertyBag, "PWFTaskLopType", "S") != 0) return false;
			// Reached only when the first check returned 0. Any nonzero result here hides the
			// property.
			if(TypedCompare(propertyBag, "PWFTaskLopCndType", "R") != 0) return false;
			
			return true;
		}
		public string[] GetDependencies() { return m_dependencies; }
		/// <summary>
		/// Lists PWFTaskLopRule first, although IsVisible does not read it, followed by the two
		/// properties it tests.
		/// </summary>
		private static string[] m_dependencies = new string[] { "PWFTaskLopRule", "PWFTaskLopType", "PWFTaskLopCndType" };
	}
}
