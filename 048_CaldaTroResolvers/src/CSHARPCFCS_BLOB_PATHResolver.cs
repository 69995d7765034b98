/*
 * Gives the blob path setting the fixed default "PublicTempStorage". It has no value list, no
 * validation and no dependencies.
 */
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPCFCS_BLOB_PATHResolver : CSHARPCFResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "PublicTempStorage";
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
