using System;

namespace Jalnora.Architecture.Common.Services
{
    /// <summary>
    /// Interface through which Gx services are accessed
    /// </summary>
    public interface IGxServiceProvider 
    {
		/// <summary>
		/// Gets a service by its Guid.
		/// If the service is not found, an exception is thrown.
		/// </summary>
		IGxService GetService(Guid serviceId);

		/// <summary>
		/// Gets a service by its service type. 
		/// The service type must be flagged with the GuidAttribute and the id must match the id of the service implementation.
		/// If the service is not found, an exception is thrown.
		/// </summary>
        TService GetService<TService>() where TService : class, IGxService;

		/// <summary>
		/// Tries to get a service by its Guid.
		/// Returns false is the service is not found.
		/// </summary>
		bool TryGetService(Guid serviceId, out IGxService service);
        
		/// <summary>
		/// Tries to get a service by its service type. 
		/// The service type must be flagged with the GuidAttribute and the id must match the id of the service implementation.
		/// Returns false is the service is not found.
		/// </summary>
		bool TryGetService<TService>(out TService service) where TService : class, IGxService;

		/// <summary>
		/// Enables the registered services. This will cause all services to be instantiated. 
		/// The actual initialization is implementation dependent.
		/// </summary>
		void EnableServices();

		/// <summary>
		/// Fired after the initialization triggered by the EnableServices method.
		/// </summary>
		event EventHandler ServicesEnabled;

		/// <summary>
		/// Unloads the registered services. Services that are not instantiated are simply removed.
		/// </summary>
		void UnloadServices();


		/// <summary>
		/// Replaces the services registered by this provider with the set of services registered by the specified extension
		/// </summary>
		void ReplaceServices(IServicesExtension extension);
    }
}
