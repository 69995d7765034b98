/*
 * A theme style's name is read-only unless the bag's ThemeStyleCanRename flag is true. No
 * dependencies are declared.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
	public class ThemeStyleNameReadOnlyResolver : IReadOnlyResolver
	{
		public bool IsReadOnly(IPropertyBag properties)
		{
			bool parentWasChanged = properties.GetPropertyValue<bool>("ThemeStyleCanRename");

			return !parentWasChanged;
		}

		public string[] GetDependencies()
		{
			return new string[] { };
		}

	}
}
