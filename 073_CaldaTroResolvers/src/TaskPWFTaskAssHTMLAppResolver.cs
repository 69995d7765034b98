/*
 * Shows a task property only when TypedCompare of PWFTaskAdHoc against true returns 0. The HTML
 * resolver for the AH property instead compares against false and hides the property on a 0
 * result.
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
	internal sealed class TaskPWFTaskAssHTMLAppResolver : TaskResourceResolverBase		, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if(TypedCompare(propertyBag, "PWFTaskAdHoc", true) != 0) return false;
			
			return true;
		}
		public string[] GetDependencies() { return m_dependencies; }
		/// <summary>
		/// Lists the single property read by IsVisible.
		/// </summary>
		private static string[] m_dependencies = new string[] { "PWFTaskAdHoc" };
	}
}
