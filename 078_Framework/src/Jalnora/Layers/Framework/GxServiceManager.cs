/*
 * A registry of services keyed by Guid, shared through one static instance. Packages fill it while
 * it is Loading, and EnableServices switches it to Enabled, which blocks further additions and
 * replacements. It records each service together with the package that added it. That lets a UI or
 * WEB package override a BL one, while a BL addition made after a UI one is dropped. Lookups go by
 * id, with one forwarding step, or by type, and fall back to BLServiceProvider.Provider when
 * nothing local matches.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.BL.Framework.Packages;
using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Layers.Framework.Resources;

namespace Jalnora.Layers.Framework
{
	public class GxServiceManager : IGxServiceProvider
	{
		public enum ManagerStatus
		{
			Loading,
			Enabled,
		}

		/// <summary>
		/// Created at type load. GxServiceProvider reads it through Services on every call, so
		/// assigning a new instance redirects those callers too.
		/// </summary>
		static GxServiceManager ms_Services = new GxServiceManager();

		public static GxServiceManager Services
		{
			get { return GxServiceManager.ms_Services; }
			set { GxServiceManager.ms_Services = value; }
		}


		private readonly Dictionary<Guid, IGxService> m_Services = new Dictionary<Guid, IGxService>();
		private Dictionary<Guid, Guid> m_ForwardServices = new Dictionary<Guid, Guid>();
		private List<IServicesExtension> m_Extensions = new List<IServicesExtension>();
		/// <summary>
		/// Starts as Loading, the enum's first member, so a new manager accepts registrations.
		/// </summary>
		private ManagerStatus m_Status;
		private readonly IDictionary<Guid, IGxPackage> m_ServicesPackage = new Dictionary<Guid, IGxPackage>();

		protected GxServiceManager()
		{
		}

		/// <summary>
		/// Replaces each already registered service listed by the extension
		/// with the one the extension creates from it.
		/// </summary>
		/// <param name="extensions"></param>
		public void ReplaceServices(IServicesExtension extensions)
		{
			if (m_Status == ManagerStatus.Enabled)
				throw new GxException(Messages.ServiceManagerEnabledCannotEnable);

			// Ids that do not resolve are skipped. An id that resolves only through
			// BLServiceProvider.Provider still gets a local entry, with the extension's package
			// recorded.
			foreach (Guid serviceId in extensions.Services)
			{
				IGxService service;
				if (this.TryGetService(serviceId, out service))
				{
					m_Services[serviceId] = extensions.CreateService(service);
					m_ServicesPackage[serviceId] = extensions.Package;
				}
			}
		}
		
		public void AddService(IGxPackage package, IGxService newService)
		{
			if (m_Status == ManagerStatus.Enabled)	
				throw new GxException(Messages.FormatServiceManagerEnabledCannotAdd(newService));
			
			// Duplicate ids are settled by the kinds of the packages that own the old and the new
			// service.
			if (m_Services.ContainsKey(newService.Id))
			{
				// A BL service is replaced by a UI or WEB one. If the new service supports
				// overriding, it keeps the old one as its base so it can delegate to it.
				if (m_ServicesPackage[newService.Id] is IGxPackageBL && (package is IGxPackageUI || package is IGxPackageWEB))
				{
					IGxServiceOverride newServiceOver = newService as IGxServiceOverride;
					if (newServiceOver != null)
						newServiceOver.BaseService = m_Services[newService.Id];

					m_Services.Remove(newService.Id);
					m_ServicesPackage.Remove(newService.Id);
					
					m_Services.Add(newService.Id, newService);
					m_ServicesPackage.Add(newService.Id, package);
				}			
				else if (m_ServicesPackage[newService.Id] is IGxPackageUI && package is IGxPackageBL)
				{
					//At least one service from a UI package is already loaded. Makes no sens to load BL packages.
					return;
				}
				else
				{
					// Any other clash, such as two BL packages or two UI packages declaring the
					// same id, throws and names the package that registered the id first.
					throw new GxException(Messages.FormatServiceAlreadyAddedByPackage(m_ServicesPackage[newService.Id].Name));
				}
			}
			else
			{
				m_Services.Add(newService.Id, newService);
				m_ServicesPackage.Add(newService.Id, package);
			}
		}

		/// <summary>
		/// Returns the corresponding service. 
		/// Throws an exception if the service was not found.
		/// </summary>
		/// <param name="serviceId"></param>
		/// <returns></returns>
		public virtual IGxService GetService(Guid serviceId)
		{
			IGxService service = null;

			if (!TryGetService(serviceId, out service))
				throw new ServiceNotFoundException(serviceId);

			return service;
		}

		public bool TryGetService(Guid serviceId, out IGxService service)
		{
			service = null;
			Guid forwardServiceId;
			// Forwarding is applied once and is not followed further, so a chain of forwards stops
			// after one step.
			if (m_ForwardServices.TryGetValue(serviceId, out forwardServiceId))
				serviceId = forwardServiceId;

			m_Services.TryGetValue(serviceId, out service);

			if ((service == null) && (BLServiceProvider.Provider != null))
				service = BLServiceProvider.Provider.GetService(serviceId);

			return (service != null);
		}

		public TService GetService<TService>() where TService : class, IGxService
		{
			TService service = null;
			if (TryGetService(out service))
				return service;


			throw new ServiceNotFoundException(typeof(TService));
		}

		public bool TryGetService<TService>(out TService service) where TService : class, IGxService
		{
			service = null;

			// Returns the first service met in the dictionary's enumeration that is assignable to
			// TService. It does not need an exact type match.
			foreach (IGxService srvc in m_Services.Values)
			{
				if (srvc is TService)
				{
					service = (TService)srvc;
					break;
				}
			}

			if ((service == null) && (BLServiceProvider.Provider != null))
			{
				TService sProviderService = BLServiceProvider.Provider.GetService<TService>();
				if (sProviderService != null)
					service = sProviderService;
			}

			return (service != null);
		}

		public void EnableServices()
		{
			if (m_Status == ManagerStatus.Enabled)
				throw new GxException(Messages.ServiceManagerEnabledCannotEnable);

			// The status is set before the services initialize. Any AddService or ReplaceServices
			// call made during Initialize therefore throws.
			m_Status = ManagerStatus.Enabled;

			foreach (IGxService service in m_Services.Values)
				service.Initialize();

			// Raised only after every registered service has been initialized.
			if (ServicesEnabled != null)
				ServicesEnabled(this, new EventArgs());
		}

		public event EventHandler ServicesEnabled;

		public void UnloadServices()
		{
			// Has no status check and leaves the status unchanged, so unloading does not reopen
			// registration.
			foreach (IGxService service in m_Services.Values)
				service.UnloadService();
		}
	}
}
