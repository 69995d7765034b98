// Stand-in for msclr::lock of the C++/CLI support library: holds the monitor of an object from its
// construction until it is disposed.
using System;
using System.Threading;

namespace msclr
{
	public class @lock : IDisposable
	{
		private object m_Object;

		public @lock(object obj)
		{
			Monitor.Enter(obj);
			m_Object = obj;
		}

		public void Dispose()
		{
			if (m_Object != null)
			{
				Monitor.Exit(m_Object);
				m_Object = null;
			}
		}
	}
}
