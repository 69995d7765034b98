/*
 * Defaults IMAGE_PATH to an empty string and declares no dependencies; unlike the DKL resolvers,
 * it does not hide the property.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class KBIMAGE_PATHResolver : KBResourceResolverBase, IDefaultResolver, IResolver
	{

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}
		#endregion
		public string[] GetDependencies()
		{
			return null;
		}

	}
}
