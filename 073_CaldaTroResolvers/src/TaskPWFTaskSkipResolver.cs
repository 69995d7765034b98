/*
 * Gives a task property a default of false. The property is shown only when TypedCompare of
 * PWFTaskType against "U" returns 0, the same rule the AdHoc resolver uses.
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
	internal sealed class TaskPWFTaskSkipResolver : TaskResourceResolverBase		, IDefaultResolver		, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Any nonzero result, in either direction, hides the property.
			if(TypedCompare(propertyBag, "PWFTaskType", "U") != 0) return false;
			
			return true;
		}
		public string[] GetDependencies() { return m_dependencies; }
		/// <summary>
		/// Lists PWFTaskType, the only property IsVisible reads.
		/// </summary>
		private static string[] m_dependencies = new string[] { "PWFTaskType" };
	}
}
