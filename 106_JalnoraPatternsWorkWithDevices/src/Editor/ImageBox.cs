/*
 * Shows a table-cell image scaled into at most 150 by 100 unless placed on a Canvas, or a text
 * placeholder naming the image or control when no bitmap is available. When the control is
 * dropped, OnControlAdding asks the image selection service for a reference and previews it. The
 * later Initialize stores that reference on the new element and clears it. LoadItem instead
 * previews the element's "image" attribute. The current bitmap's wrapper is held in a field
 * because the PictureBox shows its image directly.
 */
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
	public class ImageBox : UserControl, ILayoutControl
	{
		private const int MAX_WIDTH = 150;
		private const int MAX_HEIGHT = 100;

		private Label m_NoImageLabel;
		private PictureBox m_ImageBox;
		/// <summary>
		/// Owns the bitmap shown in m_ImageBox, so it must stay alive while that image is
		/// displayed; Dispose releases it with the control.
		/// </summary>
		private ImageWrapper m_ImageWrapper;
		/// <summary>
		/// Set by OnControlAdding, then consumed and cleared by Initialize.
		/// </summary>
		private LocalizableImageReference m_SelectedReference;

		public ImageBox()
		{
			m_NoImageLabel = new Label();
			m_NoImageLabel.AutoSize = true;
			m_NoImageLabel.Text = @"<image>";
			Controls.Add(m_NoImageLabel);

			m_ImageBox = new PictureBox();
			m_ImageBox.Visible = false;
			m_ImageBox.Dock = DockStyle.Fill;
			m_ImageBox.SizeMode = PictureBoxSizeMode.Zoom;
			Controls.Add(m_ImageBox);
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);

			if (m_ImageWrapper != null)
			{
				m_ImageWrapper.Dispose();
				m_ImageWrapper = null;
			}
		}

		public string CellChildName { get { return "image"; } }

		public string CustomAttributeFromValue { get { return null; } }
		
		public void Initialize(PatternInstanceElement elem)
		{
			// Writes the reference picked in OnControlAdding; if that call did not set one, null
			// is written.
			elem.Attributes.SetPropertyValue("imageReference", m_SelectedReference);
			m_SelectedReference = null;
		}

		private void SetImage(object imgObj)
		{
			PatternInstanceElement item = Tag as PatternInstanceElement;
			Image img = imgObj as Image;
			if (img != null)
			{
				ImageItem imageItem;
				// Without a loaded element the image's own default is used; otherwise
				// TranslationCache picks the image for the element's instance.
				if (item == null)
					imageItem = img.GetImage();
				else
					imageItem = TranslationCache.GetImageFor(img, item.Instance);

				if (imageItem != null && imageItem.Image != null)
				{
					// The previous wrapper is disposed before being replaced, since its bitmap
					// will no longer be shown.
					if (m_ImageWrapper != null)
						m_ImageWrapper.Dispose();
					m_ImageWrapper = imageItem.Image.GetImage();
					m_ImageBox.Image = m_ImageWrapper.IsEmpty ? null : m_ImageWrapper.Image;
					if (m_ImageBox.Image == null)
					{
						m_ImageWrapper.Dispose();
						m_ImageWrapper = null;
					}
					else
					{
						// The box starts at the bitmap's natural size. Outside a Canvas it is
						// scaled down with integer division, keeping the aspect ratio: 300 by 200
						// becomes 150 by 100, and 120 by 240 fails only the height check and
						// becomes 50 by 100.
						Size = m_ImageBox.Image.Size;
						if (!(Parent is Canvas))
						{
							if (Width > MAX_WIDTH)
							{
								Width = MAX_WIDTH;
								Height = m_ImageBox.Image.Height * MAX_WIDTH / m_ImageBox.Image.Width;
							}
							if (Height > MAX_HEIGHT)
							{
								Height = MAX_HEIGHT;
								Width = m_ImageBox.Image.Width * MAX_HEIGHT / m_ImageBox.Image.Height;
							}
						}
					}
					m_ImageBox.Visible = true;
					m_NoImageLabel.Visible = false;
					return;
				}
				else
				{
					// An image object without a usable bitmap is shown by its name.
					m_NoImageLabel.Text = string.Format("<Image={0}>", img.Name);
				}
			}
			else
			{
				// Without an image object, the loaded element's control name is shown instead.
				string name = item.Attributes.GetPropertyValue<string>("controlName");
				m_NoImageLabel.Text = string.Format("<Image: {0}>", name);
			}

			// No image
			Size = m_NoImageLabel.Size;
			m_ImageBox.Visible = false;
			m_NoImageLabel.Visible = true;
		}

		public void LoadItem(PatternInstanceElement item)
		{
			Tag = item;
			SetImage(item.Attributes.GetPropertyValue("image"));
		}

		public bool OnControlAdding(KBObject obj)
		{
			ISelectImageService imageService = Jalnora.Architecture.Common.Services.Services.GetService<ISelectImageService>();
			// A cancelled selection rejects the drop by returning false. On success, the chosen
			// reference is resolved in the object's model and previewed.
			if (imageService.SelectImage(obj, out m_SelectedReference))
			{
				SetImage(m_SelectedReference.GetKBObject(obj.Model));
				return true;
			}
			
			return false;
		}

		public void OnParentBackColorChanged(Color color)
		{
			//NOTHING
		}
	}
}
