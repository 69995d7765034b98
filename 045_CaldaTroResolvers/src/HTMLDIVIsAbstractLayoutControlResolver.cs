/*
 * Pins IsAbstractLayoutControl to a default of false and makes it read-only and hidden in every
 * bag. align and vAlign read this property, and both hide themselves while it is false.
 */
namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Properties;

	/// <summary>
	/// Summary description for HTMLDIVIsAbstractLayoutControlResolver.
	/// </summary>
	internal sealed class HTMLDIVIsAbstractLayoutControlResolver : HTMLDIVResourceResolverBase,
		IDefaultResolver,
		IReadOnlyResolver,
		IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}

	}
}
