/*
 * Defaults MAX_NUMERIC_LEN to the integer 18 and declares no dependencies; visibility and
 * read-only state are not set here.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class KBMAX_NUMERIC_LENResolver : KBResourceResolverBase, IDefaultResolver, IResolver
	{

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 18;
			return true;
		}
		#endregion
		public string[] GetDependencies()
		{
			return null;
		}

	}
}
