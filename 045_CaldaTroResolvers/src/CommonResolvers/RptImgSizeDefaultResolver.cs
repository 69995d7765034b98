/*
 * Follows imagereference to an Image object in the model, then to its default image item, and
 * returns a size from Measure on the loaded picture. Any missing link (reference, key, model,
 * object, item, item image, or an empty wrapper) leaves value null and returns false.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// A report image takes its size from the image it references (its default image); the subclasses
	/// measure the width or the height.
	/// </summary>
	public abstract class RptImgSizeDefaultResolver : IDefaultResolver
	{
		private static readonly string[] m_dependencies = new string[] { "imagereference" };

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = null;
			LocalizableImageReference reference = properties.GetPropertyValue("imagereference") as LocalizableImageReference;
			KBModel model = ResolverHelper.GetModel(properties);
			if (reference == null || reference.EntityKey == null || model == null)
				return false;
			Image image = model.Objects.Get(reference.EntityKey) as Image;
			ImageItem item = image != null ? image.DefaultImageReference : null;
			if (item == null || item.Image == null)
				return false;
			// The wrapper is disposed when this block ends, so Measure must take its number from
			// the image and keep no reference to it.
			using (Jalnora.Common.ImageWrapper wrapper = item.Image.GetImage())
			{
				if (wrapper != null && !wrapper.IsEmpty)
					value = Measure(wrapper.Image);
			}
			return value != null;
		}

		protected abstract int Measure(System.Drawing.Image image);

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
