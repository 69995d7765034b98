/*
 * Static access point that forwards every service lookup to one process-wide provider, which must
 * be set through Provider before any lookup. GetService returns the provider's result directly,
 * while TryGetService turns a failed lookup into null.
 */
using System;
using Jalnora.Common.Diagnostics;

namespace Jalnora.Architecture.Common.Services
{
	public class Services
	{
		private static IGxServiceProvider m_ConcreteProvider = null;
		public static IGxServiceProvider Provider
		{
			get { return m_ConcreteProvider; }
			set { m_ConcreteProvider = value; }
		}

		public static IGxService GetService(Guid serviceId)
		{
			return Provider.GetService(serviceId);			
		}

		public static TService GetService<TService>() where TService : class, IGxService
		{
			return Provider.GetService<TService>();
		}

		public static IGxService TryGetService(Guid serviceId)
		{
			IGxService service;
			if (Provider.TryGetService(serviceId, out service))
				return service;
			return null;
		}

		public static TSrv TryGetService<TSrv>() where TSrv : class, IGxService
		{
			TSrv srv = null;
			if (Provider.TryGetService<TSrv>(out srv))
				return srv;
			return null;
		}
	}
}
