/*
 * Hides its property when REMOTE_CALLS is "NEVER", when GEN_APP_SERVER_LOG is "0", or when
 * APP_SERVER_LOG_2CONSOLE is "1". All three properties are reported as dependencies.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class JAVAORB_LOGResolver: JAVAResourceResolverBase, IVisibleResolver
	{
		#region Methods

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if(0==TypedCompare(propertyBag, "REMOTE_CALLS", "NEVER"))
				return false;
			if(0==TypedCompare(propertyBag, "GEN_APP_SERVER_LOG", "0"))
				return false;
			// This check is reached only when remote calls are on and server logging is not "0";
			// sending the log to the console then hides this property.
			if(0==TypedCompare(propertyBag, "APP_SERVER_LOG_2CONSOLE", "1"))
				return false;
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion

		#region Members

		private static string[] m_dependencies = 
											   new string[] { 
															"REMOTE_CALLS",
															"GEN_APP_SERVER_LOG",
															"APP_SERVER_LOG_2CONSOLE"
															};

		#endregion
	}
}
