using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.Structure;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Hidden property with a fixed integer default.
	/// </summary>
	internal sealed class TaskPWFPrcIdResolver : TaskResourceResolverBase, IDefaultResolver , IVisibleResolver 
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The boxed value is an int rather than any other numeric type.
			// Comparisons against a stored int depend on that.
			value = 0;
			// Returning true marks the default as supplied.
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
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
