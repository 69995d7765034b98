using System.Collections.Generic;
using System.Windows.Forms;
using Jalnora.Common.Properties;

namespace Jalnora.WinEditor.Controls.Windows
{
	/// <summary>
	/// A label's properties: its translated text, colours, font and border (LabelControl draws
	/// them).
	/// </summary>
	internal class LabelPropertiesAdapter : PropertiesAdapter
	{
		public LabelPropertiesAdapter(Control control, PropertiesObject props)
			: base(control, props)
		{
		}

		public override IEnumerable<VisualProperty> GetControlProperties()
		{
			foreach (VisualProperty prop in base.GetControlProperties())
				yield return prop;

			yield return new TranslatableVisualProperty("Text", "Text");
			yield return new VisualProperty("BackColor");
			yield return new VisualProperty("ForeColor");
			yield return new VisualProperty("Font");
			yield return new BorderStyleVisualProperty();
			yield return new VisualProperty("BorderWidth");
		}

		protected override void CustomUpdateControl(PropertiesObject properties, Control control)
		{
			control.Invalidate();
		}
	}

	/// <summary>
	/// An image's properties: the picture of its image reference.
	/// </summary>
	internal class ImagePropertiesAdapter : PropertiesAdapter
	{
		public ImagePropertiesAdapter(Control control, PropertiesObject props)
			: base(control, props)
		{
		}

		public override IEnumerable<VisualProperty> GetControlProperties()
		{
			foreach (VisualProperty prop in base.GetControlProperties())
				yield return prop;

			yield return new ImageVisualProperty("Image", "ImageWrapper", CaldaTro.Common.Resolvers.ResolverHelper.GetObject(m_Properties));
		}
	}

	/// <summary>
	/// A grid's properties: its colours and font beside its bounds (GridControl draws the columns).
	/// </summary>
	internal class GridPropertiesAdapter : PropertiesAdapter
	{
		public GridPropertiesAdapter(Control control, PropertiesObject props)
			: base(control, props)
		{
		}

		public override IEnumerable<VisualProperty> GetControlProperties()
		{
			foreach (VisualProperty prop in base.GetControlProperties())
				yield return prop;

			yield return new VisualProperty("BackColor");
			yield return new VisualProperty("ForeColor");
		}

		protected override void CustomUpdateControl(PropertiesObject properties, Control control)
		{
			control.Invalidate();
		}
	}

	/// <summary>
	/// A tab page's properties: its translated caption and back colour; the page takes its bounds
	/// from its tab control.
	/// </summary>
	internal class TabPagePropertiesAdapter : PropertiesAdapter
	{
		public TabPagePropertiesAdapter(Control control, PropertiesObject props)
			: base(control, props)
		{
		}

		public override IEnumerable<VisualProperty> GetControlProperties()
		{
			yield return new TranslatableVisualProperty("Caption", "Text");
			yield return new VisualProperty("BackColor");
		}
	}
}
