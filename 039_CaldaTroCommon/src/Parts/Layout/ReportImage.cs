using System;
using System.Runtime.Serialization;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Types;

namespace CaldaTro.Common.Parts.Layout
{
	/// <summary>
	/// An image of a report layout: a reference to an Image object of the knowledge base.
	/// </summary>
	[Serializable]
	[ObjectPropertyDefinition("RPT_IMG", DefinitionLoader = "CaldaTro.Resolvers.RPT_IMGDefinitionLoader, CaldaTro.Resolvers")]
	public class ReportImage : ReportElement
	{
		public ReportImage()
		{
		}

		public ReportImage(IReportComponent other)
			: base(other)
		{
		}

		public ReportImage(SerializationInfo information, StreamingContext context)
			: base(information, context)
		{
		}

		public override RuntimeControlType Type
		{
			get { return RuntimeControlType.CTRL_IMAGE; }
		}

		public KBObjectReference ImageReference
		{
			get { return GetPropertyValue<LocalizableImageReference>("imagereference"); }
			set { SetPropertyValue("imagereference", value == null ? null : new LocalizableImageReference(value)); }
		}

		/// <summary>
		/// The picture of the referenced image for the object's theme and language; an empty
		/// picture when no image is referenced or it no longer exists.
		/// </summary>
		public ImageWrapper GetImage()
		{
			KBObjectReference reference = ImageReference;
			if (reference != null && !KBObjectReference.IsNone(reference) && KBObject != null)
			{
				CaldaTro.Common.Objects.Image image = KBObject.Model.Objects.Get(reference.EntityKey) as CaldaTro.Common.Objects.Image;
				if (image != null)
				{
					ImageItem item = image.GetImageFor(KBObject);
					if (item != null && item.Image != null)
						return item.Image.GetImage();
				}
			}
			return new ImageWrapper();
		}
	}
}
