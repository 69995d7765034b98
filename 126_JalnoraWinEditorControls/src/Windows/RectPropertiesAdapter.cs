using System;

namespace Jalnora.WinEditor.Controls.Windows
{
	using System.Drawing;
	using System.Windows.Forms;
	using System.Collections.Generic;
	using Jalnora.Common.Properties;
	
	/// <summary>
	/// Adds back color, border style, border width and fore color to the base property list, and
	/// keeps transparent rectangles behind other controls.
	/// </summary>
	internal class RectPropertiesAdapter : PropertiesAdapter
	{
		public RectPropertiesAdapter(Control control, PropertiesObject props)
			: base(control, props)
		{ 
		}

		public override IEnumerable<VisualProperty> GetControlProperties()
		{
			foreach (VisualProperty prop in base.GetControlProperties())
				yield return prop;

			yield return new VisualProperty("BackColor");
			yield return new BorderStyleVisualProperty();
			yield return new VisualProperty("BorderWidth");
			yield return new VisualProperty("ForeColor");
		}


		/// <summary>
		/// Walks siblings from the back of the z-order (highest index) toward this control and puts
		/// it just in front of the last transparent rectangles, so images and other controls stay
		/// visible over it. If the control is already the backmost, or it is not transparent, or
		/// has no parent, nothing changes.
		/// </summary>
		public static void MoveToBackIfTransparent(Control control)
		{
			Color c = control.BackColor;
			// No Background. Trying to move the control behind. We consider a way to make the control always at background behind controls with image.
			if (c.Equals(Color.Transparent) && control.Parent != null)
			{
				Control.ControlCollection controlContainer = control.Parent.Controls;
				for (int i = controlContainer.Count - 1; i >= 0; i--)
				{
					if (controlContainer[i].Equals(control))
						break;
					if (controlContainer[i] is RectControl)//It means it is another rectangle control, continue getting the last one.
					{
						if (controlContainer[i].BackColor.Equals(Color.Transparent))
							continue;
					}
					controlContainer.SetChildIndex(control, i);
					break;
				}
			}
		}

		protected override void CustomUpdateControl(PropertiesObject properties, Control control)
		{
			MoveToBackIfTransparent(control);
		}


	}
}
