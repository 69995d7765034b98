/*
 * Supplies one shared synchronization context for the UI thread, resolved on first need and then
 * cached. If UIThread is set before UIContext is first read, the context is read by reflection
 * from that thread's execution context. Otherwise the reading thread's current context is used.
 */
using System.Reflection;
using System.Threading;

namespace Microsoft.Practices.CompositeUI.EventBroker
{
	public class SubscriptionContext
	{
		private static SynchronizationContext m_uiThreadContext;
		private static Thread m_uiThread;

		public static Thread UIThread { set { m_uiThread = value; } }

		public static SynchronizationContext UIContext
		{
			get
			{
				// Once a non-null context is cached, setting UIThread again has no effect.
				if (m_uiThreadContext == null && m_uiThread != null) {
					m_uiThreadContext = GetSynchronizationContext(m_uiThread.ExecutionContext);
				}

				// With no UI thread set, or none found on it, the first thread to read decides the
				// cached value.
				if (m_uiThreadContext == null) {
					m_uiThreadContext = SynchronizationContext.Current;
				}

				return m_uiThreadContext;
			}
		}

		private static SynchronizationContext GetSynchronizationContext (ExecutionContext executionContext)
		{
			// Reads a non-public instance property through reflection.
			return executionContext.GetType ().GetProperty ("SynchronizationContext", BindingFlags.Instance | BindingFlags.NonPublic).GetValue (executionContext, new object[0]) as SynchronizationContext;
		}
	}
}
