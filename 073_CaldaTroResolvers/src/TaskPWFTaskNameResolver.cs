/*
 * Gives a task property an empty-string default. It declares no dependencies and does not
 * implement the visibility interface.
 */
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.UserControl;

namespace CaldaTro.Resolvers
{
	internal sealed class TaskPWFTaskNameResolver : TaskResourceResolverBase, IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is an empty string rather than null.
			value = string.Empty;
			return true;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
