/*
 * Gives a task property a default of false. It hides the property when TypedCompare of
 * PWFTaskAdHoc against false returns 0, and shows it otherwise. This is the same test the
 * AHHTMLApp resolver uses.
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
	internal sealed class TaskPWFTaskMulChoiceResolver : TaskResourceResolverBase		, IDefaultResolver		, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// A boxed bool, so callers receive a bool rather than a string code.
			value = false;
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Any nonzero result leads to the visible case.
			if(TypedCompare(propertyBag, "PWFTaskAdHoc", false) == 0) return false;
			
			return true;
		}
		public string[] GetDependencies() { return m_dependencies; }
		/// <summary>
		/// Names the one property IsVisible reads.
		/// </summary>
		private static string[] m_dependencies = new string[] { "PWFTaskAdHoc" };
	}
}
