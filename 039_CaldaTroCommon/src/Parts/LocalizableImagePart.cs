/*
 * Keeps an image's variants in one ImagesCollection: any change to the collection marks the part
 * dirty, saving writes the collection's bytes, and loading clears the collection, refills it and
 * then marks the part clean.
 */
using System.Runtime.InteropServices;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Parts
{
	/// <summary>
	/// The variants of an image, one for each pair of language and theme, stored by
	/// ImagesCollection as Images/ImageItem XML.
	/// </summary>
	[KBObjectPartDescriptor("Images", "CaldaTro.Common.Resources.Images, LocalizableImagePart")]
	[Guid("d5c2e1a4-7b8f-4e6a-9c3d-1f2b4a6e8d90")]
	public class LocalizableImagePart : KBObjectPart
	{
		readonly ImagesCollection m_Images = new ImagesCollection();

		public LocalizableImagePart(KBObject kbObject)
			: base(typeof(LocalizableImagePart).GUID, kbObject)
		{
			m_Images.DataChanged += delegate { Dirty = true; };
		}

		public CaldaTro.Common.Objects.Image Image
		{
			get { return KBObject as CaldaTro.Common.Objects.Image; }
		}

		public ImagesCollection Images
		{
			get { return m_Images; }
		}

		protected override byte[] SerializeData()
		{
			return m_Images.ToByteArray();
		}

		protected override void DeserializeData(byte[] data)
		{
			m_Images.Clear();
			// Image is null when the owning object is not an Image, because of the as cast.
			m_Images.FromByteArray(Image, data);
			// Reset last, so freshly loaded data counts as unchanged.
			Dirty = false;
		}
	}
}
