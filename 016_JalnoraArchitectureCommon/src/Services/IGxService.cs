using System;

namespace Jalnora.Architecture.Common.Services
{
    /// <summary>
    /// Interface exported by GeneXus services
    /// </summary>
    public interface IGxService
    {
        // services have a Guid, which acts as an identifier
        Guid Id { get; }

        // unload services when GeneXus closes
        void UnloadService();

		// services are initialized for fast startup (no dll discovery)
		void Initialize();

		// Notifies clients when the service is unloaded.
		event EventHandler Unload;
	}


	/// <summary>
	/// Allows services to be replaced by other implementations.
	/// </summary>
	public interface IGxServiceOverride
	{
		/// <summary>
		/// Sets the base service that has been overriden.
		/// </summary>
		IGxService BaseService { set; }
	}
}
