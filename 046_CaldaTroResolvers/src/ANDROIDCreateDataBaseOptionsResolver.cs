/*
 * Supplies a fixed default command-line option string for its property and declares no
 * dependencies on other properties.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ANDROIDCreateDataBaseOptionsResolver : ANDROIDResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "-nogui -noverifydatabaseschema -donotexecute";
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
