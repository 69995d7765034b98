/*
 * Shows a task property only when TypedCompare of PWFTaskAloDlg against true returns 0, and lists
 * that property as its only dependency.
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
	internal sealed class TaskPWFTaskDlgHTMLAppResolver : TaskResourceResolverBase		, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Any nonzero comparison result hides the property.
			if(TypedCompare(propertyBag, "PWFTaskAloDlg", true) != 0) return false;
			
			return true;
		}
		public string[] GetDependencies() { return m_dependencies; }
		private static string[] m_dependencies = new string[] { "PWFTaskAloDlg" };
	}
}
