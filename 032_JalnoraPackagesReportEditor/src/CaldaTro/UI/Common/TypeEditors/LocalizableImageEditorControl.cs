using System;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.UI.Common.TypeEditors
{
	/// <summary>
	/// Picks one of the model's images (the report editor's image control asks for it when a
	/// control is dropped without one). Value is the chosen image's reference.
	/// </summary>
	public class LocalizableImageEditorControl : Form
	{
		private readonly ListBox m_Images = new ListBox();
		private readonly Button m_Ok = new Button();
		private readonly Button m_Cancel = new Button();

		public LocalizableImageEditorControl()
		{
			Text = "Image";
			ClientSize = new System.Drawing.Size(300, 320);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = MaximizeBox = false;
			m_Images.SetBounds(8, 8, 284, 268);
			m_Images.DoubleClick += delegate { if (m_Images.SelectedItem != null) DialogResult = DialogResult.OK; };
			m_Ok.Text = "OK";
			m_Ok.SetBounds(136, 286, 75, 25);
			m_Ok.DialogResult = DialogResult.OK;
			m_Cancel.Text = "Cancel";
			m_Cancel.SetBounds(217, 286, 75, 25);
			m_Cancel.DialogResult = DialogResult.Cancel;
			AcceptButton = m_Ok;
			CancelButton = m_Cancel;
			Controls.AddRange(new Control[] { m_Images, m_Ok, m_Cancel });
		}

		public KBModel Model { get; set; }

		public KBObject KBObject { get; set; }

		/// <summary>
		/// The chosen image's reference, or null when none is chosen.
		/// </summary>
		public object Value
		{
			get
			{
				ImageItem item = m_Images.SelectedItem as ImageItem;
				return item == null ? null : new KBObjectReference(item.Image);
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			m_Images.Items.Clear();
			if (Model != null)
				foreach (CaldaTro.Common.Objects.Image image in CaldaTro.Common.Objects.Image.GetAll(Model))
					m_Images.Items.Add(new ImageItem(image));
		}

		private class ImageItem
		{
			public ImageItem(CaldaTro.Common.Objects.Image image)
			{
				Image = image;
			}

			public CaldaTro.Common.Objects.Image Image { get; private set; }

			public override string ToString()
			{
				return Image.Name;
			}
		}
	}
}
