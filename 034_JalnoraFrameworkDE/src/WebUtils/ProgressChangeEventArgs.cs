/*
 * Copies a WebBrowser progress event into 64-bit values. A current progress of -1 is reported as
 * complete: with a maximum of 100, Progress becomes 100 instead of -1.
 */
using System;
using System.Windows.Forms;
namespace Jalnora.FrameworkDE.WebUtils
{
	#region ProgressChangeEventArgs class
	public class ProgressChangeEventArgs : EventArgs
	{
		#region private members

		private System.Int64 m_Progress;
		private System.Int64 m_ProgressMax;

		#endregion

		public  ProgressChangeEventArgs(WebBrowserProgressChangedEventArgs e)
		{
			m_ProgressMax = e.MaximumProgress;
			if ( e.CurrentProgress == -1)
				m_Progress = m_ProgressMax;
			else
				m_Progress = e.CurrentProgress;
		}

		public System.Int64 Progress
		{
			get
			{
				return m_Progress;
			}
		}
		public System.Int64 ProgressMaximum
		{
			get
			{
				return m_ProgressMax;
			}
		}
	}
	#endregion  ProgressChangeEventArgs class

}
