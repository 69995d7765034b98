/*
 * Gives the device base directory a default path containing a %AppName% placeholder. It has no
 * value list, no validity rule and no dependencies.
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
	internal sealed class CSHARPCFCF_DEVICE_BASEDIRResolver : CSHARPCFResourceResolverBase, IDefaultResolver
	{
		#region IDefaultResolver Members
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The placeholder is stored as written, because nothing in this resolver substitutes
			// it.
			value = @"\Program Files\%AppName%";
			return true;
		}
		#endregion

		#region IDependentResolver Members
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
