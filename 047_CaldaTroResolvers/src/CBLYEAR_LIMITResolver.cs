using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Supplies only a default, the integer 40 rather than a string. No value list, visibility rule
	/// or dependencies are provided.
	/// </summary>
	internal sealed class CBLYEAR_LIMITResolver : CaldaTro.Resolvers.CBLResourceResolverBase, IDefaultResolver
	{
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 40;
			return true;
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
