using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// An image object's the image item with neither language nor theme (Image.DefaultImageReference).
	/// </summary>
	public class DefaultImageDefaultResolver : IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			Image image = ResolverHelper.GetObject(properties) as Image;
			ImageItem item = image != null ? image.DefaultImageReference : null;
			value = item != null && item.Image != null ? (object)item : null;
			return value != null;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
