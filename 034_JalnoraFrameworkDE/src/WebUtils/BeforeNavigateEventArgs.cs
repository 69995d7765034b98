/*
 * Carries the URL and target frame of a pending browser navigation to listeners, and collects
 * their decision on whether to cancel it.
 */
using System;
using System.Windows.Forms;

namespace Jalnora.FrameworkDE.WebUtils
{
	public class BeforeNavigateEventArgs : EventArgs
	{
		private string m_Url;
		private string m_TargetFrameName;
		private bool m_Cancel;

		/// <summary>
		/// A null URL or frame name leaves the matching property null. Cancel always starts false,
		/// whatever the incoming event says.
		/// </summary>
		public BeforeNavigateEventArgs(WebBrowserNavigatingEventArgs e)
		{
			if (e.Url != null)
				m_Url = e.Url.ToString();

			if (e.TargetFrameName != null)
				m_TargetFrameName = e.TargetFrameName.ToString();
		}

		#region Properties
		public string Url
		{
			get { return this.m_Url; }
		}

		public string TargetFrameName
		{
			get { return this.m_TargetFrameName; }
		}

		public bool Cancel
		{
			get { return this.m_Cancel; }
			set { this.m_Cancel = value; }
		}
		#endregion
	}
}
