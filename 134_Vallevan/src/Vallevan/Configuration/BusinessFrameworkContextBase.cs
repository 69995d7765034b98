using System.Threading;
using System.Data;
using System.Security.Principal;

namespace Vallevan.Configuration
{
	/// <summary>
	/// BusinessFrameworkContextBase class exposes a common interface for the framework context.
	/// Declared abstract because it must be extended by derived classes.
	/// </summary>
	public abstract class BusinessFrameworkContextBase
	{
		/// <summary>
		/// Vallevan configuration.
		/// Declared as an abstract member in order to get exposed by the derived class.
		/// </summary>
		public abstract IVallevanConfiguration VallevanConfiguration
		{
			get;
		}

		/// <summary>
		/// EnterpriseLibrary configuration source.
		/// Declared as an abstract member in order to get exposed by the derived class.
		/// </summary>
		public abstract object EnterpriseLibraryConfigurationSource { get; }

		public IPrincipalProvider PrincipalProvider
		{
			get { return m_Principal; }
			set { m_Principal = value; }
		}
		/// <summary>
		/// Defaults to the thread's current principal, so the identity follows whatever thread the
		/// context is used on unless another provider is assigned.
		/// </summary>
		private IPrincipalProvider m_Principal = new ThreadCurrentPrincipalProvider();

        /// <summary>
        /// Data Adapter Factory object.
        /// Declared as an abstract member in order to get exposed by the derived class.
        /// </summary>
        public abstract object DataAdapterFactory { get; }

		/// <summary>
		/// With no isolation level given, the level is chosen by the derived context.
		/// </summary>
		public abstract Vallevan.Data.IVallevanTransaction GetVallevanTransaction();
		public abstract Vallevan.Data.IVallevanTransaction GetVallevanTransaction(IsolationLevel isolationLevel);

		/// <summary>
		/// Returns null by default, meaning no cache; derived contexts override this to supply one,
		/// and callers must handle null.
		/// </summary>
		public virtual object GetCache()
		{
			return null;
		}
	}

    public class DatabaseEngineTypeMetadata
    {
        /// <summary>
        /// The order of these names is fixed, and any code that indexes into this array by engine
        /// number relies on it.
        /// </summary>
        public static readonly string[] Description = new string[] { "SQL Server", "SQL Server Mobile", "Access", "Oracle", "DB/2", "MySQL", "DB2/ for iSeries" };
    }

    public class ThreadCurrentPrincipalProvider : IPrincipalProvider
    {

        #region IPrincipalProvider Members

        public IPrincipal GetPrincipal()
        {
            return Thread.CurrentPrincipal;
        }

        #endregion // IPrincipalProvider Members
    }
}
