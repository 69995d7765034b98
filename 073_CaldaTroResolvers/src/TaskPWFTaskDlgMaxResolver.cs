/*
 * Gives a task property a default of 1, and shows it only when TypedCompare of PWFTaskAloDlg
 * against true returns 0. This is the same test the DlgHTMLApp resolver uses.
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
	internal sealed class TaskPWFTaskDlgMaxResolver : TaskResourceResolverBase		, IDefaultResolver		, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is a boxed int, so callers of the out parameter get an Int32, not a
			// string.
			value = 1;
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Any nonzero result hides the property.
			if(TypedCompare(propertyBag, "PWFTaskAloDlg", true) != 0) return false;
			
			return true;
		}
		public string[] GetDependencies() { return m_dependencies; }
		private static string[] m_dependencies = new string[] { "PWFTaskAloDlg" };
	}
}
