/*
 * Shows a table-cell action either as a push button with its translated caption or, when the
 * element has an image, as that image in place of the button. After LoadItem, only one of the two
 * child controls is visible. LoadItem picks the form from the element's "image" and "caption"
 * attributes. Initialize writes a click event into a new element when Tag holds an event name as a
 * string.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using CaldaTro.Common.Objects;
using CaldaTro.Common.CustomTypes;
using Jalnora.Architecture.Common.Objects.Properties;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using CaldaTro.Common.Objects.Translations;
using Jalnora.Common;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers.Strings;
using CaldaTro.Common.Services;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Framework.Selection;
using Jalnora.Architecture.Common.Helpers;
using Image = CaldaTro.Common.Objects.Image;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	[Designer(typeof(TableChildControlDesigner))]
	public class ButtonControl : UserControl, ILayoutControl, ILayoutCustomProperties
	{
		private Button m_Button;
		private PictureBox m_ImageBox;

		public ButtonControl()
		{
			m_Button = new Button();
			m_Button.AutoSize = true;
			m_Button.UseVisualStyleBackColor = true;
			Controls.Add(m_Button);

			m_ImageBox = new PictureBox();
			m_ImageBox.Visible = false;
			m_ImageBox.SizeMode = PictureBoxSizeMode.AutoSize;
			Controls.Add(m_ImageBox);

			AutoSize = true;
		}

		public string CellChildName { get { return "action"; } }

		public string CustomAttributeFromValue { get { return null; } }

		public void Initialize(PatternInstanceElement elem)
		{
			// Tag holds a string only before LoadItem runs, because LoadItem replaces it with the
			// element. In that case the string becomes the element's "onClickEvent", with quotes
			// added by EventReferenceHelper where needed.
			if (Tag is string)
			{
				string eventValue = EventReferenceHelper.AddQuotesIfNeeded(elem, (string)Tag);
				elem.Attributes.SetPropertyValue("onClickEvent", new GxEventReference(eventValue));
			}
		}

		public void LoadItem(PatternInstanceElement item)
		{
			Tag = item;
			Image img = item.Attributes.GetPropertyValue("image") as Image;
			if (img != null && img.DefaultImageReference.Image != null)
			{
				using (ImageWrapper w = img.DefaultImageReference.Image.GetImage())
				{
					// The bitmap is cloned because the wrapper is disposed at the end of the using
					// block while the PictureBox keeps showing the image; an empty wrapper clears
					// the picture.
					m_ImageBox.Image = w.IsEmpty ? null : (System.Drawing.Image)w.Image.Clone();
				}
				// Visibility is switched only when moving from caption mode to image mode, so
				// repeated image loads leave it unchanged.
				if (!m_ImageBox.Visible)
				{
					m_Button.Visible = false;
					m_ImageBox.Visible = true;
				}
			}
			else
			{
				string caption = item.Attributes.GetPropertyValue<string>("caption");
				// When no translation is found, the raw caption text is used.
				caption = TranslationCache.GetTranslationFor(item.Instance.KB, caption) ?? caption;
				// Text is assigned only when it differs, so reloading the same caption leaves the
				// auto-sized button untouched.
				if (!caption.Equals(m_Button.Text))
					m_Button.Text = caption;
				if (!m_Button.Visible)
				{
					m_Button.Visible = true;
					m_ImageBox.Visible = false;
				}
			}
		}

		public bool OnControlAdding(KBObject obj)
		{
			return true;
		}

		public void OnParentBackColorChanged(Color color)
		{
			//NOTHING
		}

		public object Properties
		{
			get 
			{
				return new ControlProperties(Resources.Strings.ButtonType, this);
			}
		}
	}
}
