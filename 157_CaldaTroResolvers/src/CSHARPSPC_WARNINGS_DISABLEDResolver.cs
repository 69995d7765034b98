/*
 * Supplies a fixed default for one property: one string of three space-separated codes, unchanged
 * by the bag. No dependencies are declared.
 */
using Jalnora.Common.Properties;


namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPSPC_WARNINGS_DISABLEDResolver : CSHARPResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "spc0096 spc0107 spc0142";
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
