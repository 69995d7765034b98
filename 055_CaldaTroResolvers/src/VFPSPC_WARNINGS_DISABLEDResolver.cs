/*
 * Supplies a default for a property that has no value list: one string holding three
 * space-separated codes.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

using CaldaTro.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class VFPSPC_WARNINGS_DISABLEDResolver : VFPResourceResolverBase, IDefaultResolver
	{
		#region IDefaultResolver
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// This is a single string, not an array, and no value list checks it.
			value = "spc0096 spc0107 spc0142";

			return true;
		}

		#endregion

		#region IResolver
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}
}
