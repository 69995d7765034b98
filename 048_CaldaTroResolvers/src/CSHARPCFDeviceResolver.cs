/*
 * Validates the device property by rejecting a null value through Compare and accepting everything
 * else. It has no default, value list or dependency.
 */
using Jalnora.Common.Commands;
using Jalnora.Common.Framework;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Framework.Diff;
using Jalnora.Common.Framework.Help;
using Jalnora.Common.Properties;
using Jalnora.Common.UI;

using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPCFDeviceResolver : CSHARPCFResourceResolverBase, IValidResolver
	{
		#region IValidResolver Members
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (Compare(propertyBag, value, null) == 0)
				return false;
			if (Compare(propertyBag, value, null) == 0)
				return false;
			return true;
		}
		#endregion

		#region IDependentResolver Members
		/// <summary>
		/// Returns null because validity looks only at the value itself.
		/// </summary>
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
