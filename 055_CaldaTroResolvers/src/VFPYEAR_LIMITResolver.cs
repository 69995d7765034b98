/*
 * Supplies a default of 40 for a property that has no value list, no visibility rule and no
 * dependencies.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using static CaldaTro.Common.Properties;

using CaldaTro.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class VFPYEAR_LIMITResolver : VFPResourceResolverBase, IDefaultResolver
	{
		#region IDefaultResolver
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is boxed as an int, unlike the string defaults of the other resolvers
			// here.
			value = 40;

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
