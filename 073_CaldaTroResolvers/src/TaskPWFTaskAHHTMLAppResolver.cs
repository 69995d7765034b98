/*
 * Hides a task property when TypedCompare of PWFTaskAdHoc against false returns 0, and shows it
 * for any other result.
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
	internal sealed class TaskPWFTaskAHHTMLAppResolver : TaskResourceResolverBase		, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Any nonzero result, positive or negative, falls through to the visible case.
			if(TypedCompare(propertyBag, "PWFTaskAdHoc", false) == 0) return false;
			
			return true;
		}
		public string[] GetDependencies() { return m_dependencies; }
		/// <summary>
		/// Names the single property tested above.
		/// </summary>
		private static string[] m_dependencies = new string[] { "PWFTaskAdHoc" };
	}
}
