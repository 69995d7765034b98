/*
 * Lets listeners of a new-window request supply the object that should host the window and decide
 * whether to cancel it. Both values start from the incoming COM event.
 */
using System;
using AxSHDocVw;

namespace Jalnora.FrameworkDE.WebUtils
{
	public class NewWindowEventArgs : EventArgs
	{
		private object m_Dispose;
		private bool m_Cancel;

		#region Constructors
		public NewWindowEventArgs(DWebBrowserEvents2_NewWindow2Event e)
		 : base()
		{
			this.m_Dispose = e.ppDisp;
			this.m_Cancel = e.cancel;
		}

		#endregion

		#region Properties
		/// <summary>
		/// Whatever the subscribers leave here is copied back to the event's ppDisp by
		/// GxWebControl.
		/// </summary>
		public object Dispose
		{
			get { return this.m_Dispose; }
			set { this.m_Dispose = value; }
		}

		public bool Cancel
		{
			get { return this.m_Cancel; }
			set { this.m_Cancel = value; }
		}
		#endregion
	}
}
