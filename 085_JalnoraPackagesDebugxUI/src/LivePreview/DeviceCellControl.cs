/*
 * A 40-pixel-high row control for one remote subscription: a 32×32 device picture at the left, a
 * 12×12 state dot beside it and a label after that. SetupWithSubscription fills the picture and
 * label from the subscription and sets Connected. The Connected setter keeps m_connected and the
 * dot's image in step.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Jalnora.Debugx.Common;

namespace Jalnora.Packages.Debugx.UI.LivePreview
{
	/// <summary>
	/// One device of the live preview list: its kind's picture, its name and system, and a dot that
	/// is green while the device is subscribed.
	/// </summary>
	public class DeviceCellControl : UserControl
	{
		private readonly PictureBox m_picture;
		private readonly PictureBox m_state;
		private readonly Label m_name;
		private bool m_connected;

		public DeviceCellControl()
		{
			Height = 40;
			m_picture = new PictureBox { Location = new Point(4, 4), Size = new Size(32, 32), SizeMode = PictureBoxSizeMode.Zoom };
			m_state = new PictureBox { Location = new Point(40, 14), Size = new Size(12, 12), SizeMode = PictureBoxSizeMode.Zoom };
			m_name = new Label { Location = new Point(56, 4), AutoSize = true };
			Controls.Add(m_picture);
			Controls.Add(m_state);
			Controls.Add(m_name);
			// Goes through the setter so the gray dot is shown from the start.
			Connected = false;
		}

		public bool Connected
		{
			get { return m_connected; }
			set
			{
				m_connected = value;
				m_state.Image = value ? Resources.Resources.greenDot : Resources.Resources.GrayDot;
			}
		}

		public void SetupWithSubscription(Session.RemoteSubscription subscription)
		{
			// Any OS name other than the two constants, including an unknown one, gets the iPhone
			// picture; the label then holds two lines, the device name, then OS name and version.
			switch (subscription.OSName)
			{
				case Session.RemoteSubscription.OSName_Android:
					m_picture.Image = Resources.Resources.Android;
					break;
				case Session.RemoteSubscription.OSName_iPad:
					m_picture.Image = Resources.Resources.IPad;
					break;
				default:
					m_picture.Image = Resources.Resources.IPhone;
					break;
			}
			m_name.Text = string.Format("{0}\n{1} {2}", subscription.DeviceName, subscription.OSName, subscription.OSVersion);
			Connected = true;
		}
	}
}
