/*
 * Gives a task property a default of true and lists no dependencies, because the default reads
 * nothing from the bag.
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
	internal sealed class TaskPWFTaskAHSelResolver : TaskResourceResolverBase		, IDefaultResolver	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The value is a boxed bool, so callers receive a bool in the out object, not a string
			// code.
			value = true;
			return true;
		}
		public string[] GetDependencies() { return null; }
	}
}
