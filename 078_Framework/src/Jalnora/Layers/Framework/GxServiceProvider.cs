/*
 * A MarshalByRefObject facade that forwards each lookup to the GxServiceManager.Services instance
 * it reads at call time. Enabling, unloading, replacing and event subscription do nothing, so
 * callers using it can only query services.
 */
using System;
using Jalnora.Architecture.Common.Services;

namespace Jalnora.Layers.Framework
{
	public class GxServiceProvider : MarshalByRefObject, IGxServiceProvider
	{
		#region IGxServiceProvider Members

		public IGxService GetService(Guid serviceId)
		{
			return GxServiceManager.Services.GetService(serviceId);
		}

		public TService GetService<TService>() where TService : class, IGxService
		{
			return GxServiceManager.Services.GetService<TService>();
		}

		public bool TryGetService(Guid serviceId, out IGxService service)
		{
			return GxServiceManager.Services.TryGetService(serviceId, out service);
		}

		public bool TryGetService<TService>(out TService service) where TService : class, IGxService
		{
			return GxServiceManager.Services.TryGetService<TService>(out service);
		}

		public void EnableServices()
		{
			//Do nothing
		}

		public event EventHandler ServicesEnabled
		{
			add { }
			remove { }
		}

		public void UnloadServices()
		{
			//Do nothing
		}

		public void ReplaceServices(IServicesExtension extension)
		{
			//Do nothing
		}

		#endregion
	}
}
