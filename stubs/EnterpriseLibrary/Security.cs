// Stand-in for Microsoft.Practices.EnterpriseLibrary.Security: authorization providers, as the
// project calls them.
using System;
using System.Security.Principal;

namespace Microsoft.Practices.EnterpriseLibrary.Security
{
    public interface IAuthorizationProvider
    {
        bool Authorize(IPrincipal principal, string context);
    }

    /// <summary>
    /// Grants a permission to a principal that is in the role of that name.
    /// </summary>
    public class RoleAuthorizationProvider : IAuthorizationProvider
    {
        public bool Authorize(IPrincipal principal, string context)
        {
            return principal != null && principal.Identity != null && principal.Identity.IsAuthenticated && principal.IsInRole(context);
        }
    }

    public static class AuthorizationFactory
    {
        public static IAuthorizationProvider GetAuthorizationProvider()
        {
            return new RoleAuthorizationProvider();
        }
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Security.Instrumentation
{
    public class DefaultSecurityEventLogger
    {
        public void LogConfigurationError(string instanceName, string messageTemplate, Exception exception)
        {
            System.Diagnostics.Trace.TraceError("{0} ({1}): {2}", messageTemplate, instanceName, exception);
        }
    }
}
