/*
 * Carries either byte progress or a state message to download event handlers. Each constructor
 * fills only its own fields, and the rest keep their defaults of 0 or null.
 */
using System;

namespace Jalnora.Common.Helpers.Net
{
	public class DownloadEventArgs : EventArgs
	{
		private int m_percent;
		private long m_current;
		private long m_target;
		private string m_state;

		/// <summary>
		/// With this constructor, DownloadState stays null.
		/// </summary>
		public DownloadEventArgs(long current, long target, int percentDone)
		{
			m_percent = percentDone;
			m_current = current;
			m_target = target;
		}

		public DownloadEventArgs(string state)
		{
			m_state = state;
		}

		public DownloadEventArgs(int percentDone, string state)
		{
			m_percent = percentDone;
			m_state = state;
		}

		public int PercentDone
		{
			get { return m_percent; }
		}

		public string DownloadState
		{
			get { return m_state; }
		}

		public long Current
		{
			get { return m_current; }
		}

		public long Target
		{
			get { return m_target; }
		}
	}
}
