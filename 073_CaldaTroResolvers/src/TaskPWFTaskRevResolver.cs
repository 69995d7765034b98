/*
 * Derives a task property's default from PWFTaskComTrn and always reports the property as hidden.
 * The default comes from the base class's Compare against "": a nonzero result yields value true
 * and a return of true, while a zero result yields value false and a return of false.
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
	internal sealed class TaskPWFTaskRevResolver : TaskResourceResolverBase		, IDefaultResolver		, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Uses Compare, not TypedCompare. This is the only resolver shown here that does.
			if(Compare(propertyBag, "PWFTaskComTrn", "") != 0) { value = true; return true; }
			value = false;
			// Every other GetDefaultValue shown here returns true on all paths; this path returns
			// false.
			return false;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies() { return m_dependencies; }
		/// <summary>
		/// PWFTaskComTrn is listed because GetDefaultValue reads it, not IsVisible.
		/// </summary>
		private static string[] m_dependencies = new string[] { "PWFTaskComTrn" };
	}
}
