/*
 * Updates an XRPictureBox's image when the "imagereference" property of its ReportImage model
 * changes, on top of whatever the base PropertySynchronizer handles.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts.Layout;
using Jalnora.Common;
using DevExpress.XtraReports.UI;

namespace Jalnora.Packages.ReportEditor.Controls
{
	internal class ImagePropertySynchronizer : PropertySynchronizer
	{
		private readonly XRPictureBox m_ImageControl;
		private readonly ReportImage m_ImageComponent;

		public ImagePropertySynchronizer(XRPictureBox imageControl, ReportImage imageComponent)
			: base(imageControl, imageComponent)
		{
			this.m_ImageControl = imageControl;
			this.m_ImageComponent = imageComponent;
		}

		protected override void OnComponentPropertyChanged(object sender, PropertyValueChangedArgs e)
		{
			base.OnComponentPropertyChanged(sender, e);

			// Names paused by the pause markers are skipped, so a change this synchronizer made
			// itself is not applied back.
			if (IsComponentEventPaused(e.Name))
				return;

			switch (e.Name)
			{
				case "imagereference":
					// The bitmap is copied before the wrapper is disposed, so the control's image
					// stays usable after the wrapper is gone.
					using (ImageWrapper imgWrapper = m_ImageComponent.GetImage())
						m_ImageControl.Image = new System.Drawing.Bitmap(imgWrapper.Image);
					FireControlChanged();
					break;
			}
		}
	}
}
