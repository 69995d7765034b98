/*
 * Gives this property a fixed default of "PublicTempStorage", with no dependencies, no values list
 * and no visibility rule of its own.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class JAVACS_BLOB_PATHResolver : JAVAResourceResolverBase, IDefaultResolver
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
