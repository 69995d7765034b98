/*
 * Gives a task property a default of false. It hides the property when TypedCompare of PWFTaskType
 * against "N" returns 0, and shows it otherwise.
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
	internal sealed class TaskPWFTaskUndoResolver : TaskResourceResolverBase		, IDefaultResolver		, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// This test is the reverse of the AdHoc and Skip rules, which need a 0 result to show
			// the property. Here a 0 result hides it.
			if(TypedCompare(propertyBag, "PWFTaskType", "N") == 0) return false;
			
			return true;
		}
		public string[] GetDependencies() { return m_dependencies; }
		/// <summary>
		/// Names the single property IsVisible reads.
		/// </summary>
		private static string[] m_dependencies = new string[] { "PWFTaskType" };
	}
}
