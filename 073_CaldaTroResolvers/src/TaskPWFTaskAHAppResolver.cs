/*
 * Answers visibility for one task property by passing PWFTaskAdHoc and true to the base class's
 * TypedCompare. Both paths of IsVisible return false.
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
	internal sealed class TaskPWFTaskAHAppResolver : TaskResourceResolverBase		, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if(TypedCompare(propertyBag, "PWFTaskAdHoc", true) == 0) return false;
			
			return false;
		}
		public string[] GetDependencies() { return m_dependencies; }
		/// <summary>
		/// Names PWFTaskAdHoc, the only property IsVisible reads.
		/// </summary>
		private static string[] m_dependencies = new string[] { "PWFTaskAdHoc" };
	}
}
