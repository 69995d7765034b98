/*
 * Defaults the maximum cursor setting to the integer 100, a number rather than a string, and lists
 * no dependencies on other settings.
 */
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPCFMAX_CURSORResolver :CSHARPCFResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 100;
			return true;
		}


		#region IResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
