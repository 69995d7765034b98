/*
 * Collects callbacks and runs them together on the UI thread after a quiet period. Each
 * AddCallBack restarts a one-shot timer, so a burst of requests ends in one batch. The timer fires
 * on a pool thread, and DelayedAction moves itself to the environment's thread before swapping the
 * list out under a lock. Callbacks added while a batch runs therefore wait for the next batch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Exceptions;

namespace Jalnora.Architecture.UI.Framework.Helper
{
	public class DelayedActionHelper
	{
		Timer m_delay;

		/// <summary>
		/// This is the default delay in milliseconds, and it is also used to reschedule callbacks
		/// that arrived during a batch.
		/// </summary>
		int THRESHOLD = 800;  // msecs

		object m_thisLock = new object();

		IList<Action> m_CallBackList = new List<Action>();

		bool m_Executing = false;

		void DelayedAction()
		{
			if (UIServices.Environment.InvokeRequired)
			{
				UIServices.Environment.BeginInvoke((Action)DelayedAction);
				return;
			}

			IList<Action> callbacklist;

			lock (m_thisLock)
			{
				callbacklist = m_CallBackList;
				m_CallBackList = new List<Action>();
				m_Executing = true;
			}

			foreach (Action action in callbacklist)
			{
				// A failing callback is logged and does not stop the rest of the batch.
				try
				{
					action();
				}
				catch (Exception ex)
				{
					ExceptionManager.LogException(ex);
				}
			}

			lock (m_thisLock)
			{
				m_Executing = false;
				if (m_CallBackList.Count > 0)
					TriggerTime(THRESHOLD);
			}
		}

		public void AddCallBack(Action callback)
		{
			AddCallBack(callback, THRESHOLD);
		}
		public void AddCallBack(Action callback, int dueTime)
		{
			lock (m_thisLock)
			{
				// Equal delegates are kept once, since Contains compares delegates by method and
				// target.
				if (!m_CallBackList.Contains(callback))
					m_CallBackList.Add(callback);
				// While a batch runs, no timer is started here; DelayedAction reschedules at its
				// end instead.
				if (!m_Executing)
				{
					TriggerTime(dueTime);
				}
			}
		}

		private void TriggerTime(int dueTime)
		{
			if (m_delay != null)
			{
				m_delay.Dispose();
			}
			m_delay = new Timer(
				(obj) => { DelayedAction(); }
				, null
				, dueTime
				, Timeout.Infinite);
		}

		public void Dispose()
		{
			if (m_delay != null)
				m_delay.Dispose();
		}

	}
}
