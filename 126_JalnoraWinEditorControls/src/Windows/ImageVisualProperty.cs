using System.Windows.Forms;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects.Translations;

namespace Jalnora.WinEditor.Controls.Windows
{
	/// <summary>
	/// Shows a stored image reference as the image itself (an ImageWrapper on the control): the
	/// image object's picture for the theme and language of the edited object. It is never read
	/// back from the control.
	/// </summary>
	public class ImageVisualProperty : VisualProperty
	{
		private readonly KBObject m_Object;

		public ImageVisualProperty(string internalName, string visualName, KBObject obj)
			: base(internalName, visualName)
		{
			m_Object = obj;
		}

		public override bool CanGetFromControl
		{
			get { return false; }
		}

		public override object ToVisibleValue(object value, KBModel model)
		{
			KBObjectReference reference = value as KBObjectReference;
			if (reference == null || KBObjectReference.IsNone(reference) || model == null)
				return null;

			CaldaTro.Common.Objects.Image image = reference.GetKBObject(model) as CaldaTro.Common.Objects.Image;
			if (image == null)
				return null;

			CaldaTro.Common.ImageItem item = TranslationCache.GetImageFor(image, m_Object);
			if (item == null || item.Image == null)
				return null;
			return item.Image.GetImage();
		}
	}

	/// <summary>
	/// The stored border style (an integer) shown as the control's BorderStyle.
	/// </summary>
	public class BorderStyleVisualProperty : VisualProperty
	{
		public BorderStyleVisualProperty()
			: base("BorderStyle")
		{
		}

		public override object ToVisibleValue(object value, KBModel model)
		{
			return (BorderStyle)value;
		}

		public override object FromVisibleValue(object value)
		{
			return (int)value;
		}
	}
}
