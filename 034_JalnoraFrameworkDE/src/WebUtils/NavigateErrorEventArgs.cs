/*
 * Carries the details of a failed navigation (URL, frame, status code and the browser's dispatch
 * object) to listeners, and lets them set Cancel.
 */
using System;
using AxSHDocVw;

namespace Jalnora.FrameworkDE.WebUtils
{
	public class NavigateErrorEventArgs : EventArgs
	{
		private object m_Dispose;
		private string m_Url;
		private string m_TargetFrameName;
		private int m_StatusCode;
		private bool m_Cancel;

		#region Constructors
		/// <summary>
		/// Converts the raw COM event: null URL or frame values stay null, and the status code is
		/// unboxed to an int.
		/// </summary>
		public NavigateErrorEventArgs(DWebBrowserEvents2_NavigateErrorEvent e)
			: this(
				e.uRL == null?null:e.uRL.ToString(),
				e.frame == null?null:e.frame.ToString(),
				(int)e.statusCode,
				e.pDisp,
				e.cancel)
		{
		}

		public NavigateErrorEventArgs(
			string url,
			string frame,
			int statusCode,
			object disp,
			bool cancel)
		{
			this.m_Url = url;
			this.m_TargetFrameName = frame;
			this.m_StatusCode = statusCode;
			this.m_Dispose = disp;
			this.m_Cancel = cancel;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Holds the dispatch object passed in as disp. Despite its name, it does not dispose
		/// anything.
		/// </summary>
		public object Dispose
		{
			get { return this.m_Dispose; }
		}

		public string Url
		{
			get { return this.m_Url; }
		}

		public string TargetFrameName
		{
			get { return this.m_TargetFrameName; }
		}

		public int StatusCode
		{
			get { return this.m_StatusCode; }
		}

		public bool Cancel
		{
			get { return this.m_Cancel; }
			set { this.m_Cancel = value; }
		}
		#endregion
	}
}
