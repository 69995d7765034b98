using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// An image object's a preview of the default image item (Image.DefaultImageReference).
	/// </summary>
	public class DefaultImagePreviewDefaultResolver : IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			Image image = ResolverHelper.GetObject(properties) as Image;
			ImageItem item = image != null ? image.DefaultImageReference : null;
			value = item != null && item.Image != null ? (object)new ImageItemPreview(item.Image.GetImage()) : null;
			return value != null;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
