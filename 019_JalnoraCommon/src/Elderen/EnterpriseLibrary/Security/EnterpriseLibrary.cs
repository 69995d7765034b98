/*
 * Gives one shared entry point for authorization checks built on Enterprise Library security and
 * for ASP.NET membership checks. The configuration source and the authorization provider are each
 * built lazily on first use with double-checked locking, then cached in the single instance.
 * Setting ConfigurationFile to a new value clears both caches, so the next access builds them
 * again. Authorize gets the cached provider and hands the permission check to it, and ValidateUser
 * hands the credential check to the membership provider.
 */
using System.Configuration;
using System.Security.Principal;
using System.Web.Security;

using Microsoft.Practices.EnterpriseLibrary.Common.Configuration;
using Microsoft.Practices.EnterpriseLibrary.Security;
using Microsoft.Practices.EnterpriseLibrary.Security.Instrumentation;

namespace Elderen.EnterpriseLibrary.Security
{
    public class EnterpriseLibrary
    {
        /// <summary>
        /// The only instance; the constructor is private, so every caller shares these cached
        /// objects.
        /// </summary>
        public static EnterpriseLibrary Instance = new EnterpriseLibrary();
        string m_ConfigurationFile;
        IConfigurationSource m_ConfigurationContext;
        IAuthorizationProvider m_AuthorizationProvider;

        object m_ConfigurationContextLock = new object();
        object m_AuthorizationProviderLock = new object();

        EnterpriseLibrary()
        {
        }

        public string ConfigurationFile 
        { 
            get 
            { 
                return m_ConfigurationFile;
            } 
            set 
            {
                // Only a real change clears the caches; assigning the same path keeps the source
                // and provider already built.
                if (m_ConfigurationFile != value)
                {
                    m_ConfigurationFile = value;
                    m_ConfigurationContext = null;
                    m_AuthorizationProvider = null;
                }
            } 
        }

        public IConfigurationSource ConfigurationContext
        {
            get
            {
                if (m_ConfigurationContext == null)
                {
                    lock (m_ConfigurationContextLock)
                    {
                        // This is checked again inside the lock because another thread may have
                        // built the source while this one waited; without the check, a second
                        // source could be built and overwrite the first.
                        if (m_ConfigurationContext == null)
                        {
                            // With no file set, the source is the library's default configuration
                            // source; otherwise it is read from the given path.
                            if (m_ConfigurationFile == null)
                            {
                                m_ConfigurationContext = ConfigurationSourceFactory.Create();
                            }
                            else
                            {
                                m_ConfigurationContext = new FileConfigurationSource(m_ConfigurationFile);
                            }
                        }
                    }
                }
                return m_ConfigurationContext;
            }
            set
            {
                // Assigning replaces the cached source directly and skips the lazy build;
                // assigning null makes the next read build it again.
                m_ConfigurationContext = value;
            }
        }

        /// <summary>
        /// Logs a configuration failure on a best-effort basis. Any exception while building or
        /// using the logger is swallowed, so the caller still gets the original configuration
        /// error.
        /// </summary>
        private static void TryLogConfigurationError(ConfigurationErrorsException configurationException, string instanceName)
        {
            try
            {
                DefaultSecurityEventLogger eventLogger = Microsoft.Practices.EnterpriseLibrary.Common.Configuration.ObjectBuilder
                    .EnterpriseLibraryFactory.BuildUp<DefaultSecurityEventLogger>();
                if (eventLogger != null)
                {
                    eventLogger.LogConfigurationError(instanceName, "ErrorAuthorizationConfigurationFailedMessage",
                        configurationException);
                }
            }
            catch
            {
            }
        }

        public IAuthorizationProvider GetAuthorizationProvider()
        {
            if (m_AuthorizationProvider == null)
            {
                lock (m_AuthorizationProviderLock)
                {
                    if (m_AuthorizationProvider == null)
                    {
                        try
                        {
                            // Uses the library's default authorization provider. If this throws,
                            // the field stays null, so the next call tries again.
                            m_AuthorizationProvider = AuthorizationFactory.GetAuthorizationProvider();

                        }
                        catch (ConfigurationErrorsException ex)
                        {
                            // The failure is logged under the instance name "default" and then
                            // rethrown unchanged, keeping its stack.
                            TryLogConfigurationError(ex, "default");
                            throw;
                        }
                    }
                }
            }
            return m_AuthorizationProvider;

        }

        public bool Authorize(IPrincipal principal, string permission)
        {
            IAuthorizationProvider authorizationProvider = GetAuthorizationProvider();
            return authorizationProvider.Authorize(principal, permission);
        }

        public bool Authorize(IIdentity servicePrimaryIdentity, string permission)
        {
            // Wraps the identity in a principal that has no roles, so the same provider check as
            // the principal overload applies.
            IPrincipal principal = new GenericPrincipal(servicePrimaryIdentity, null); ;
            IAuthorizationProvider authorizationProvider = GetAuthorizationProvider();
            return authorizationProvider.Authorize(principal, permission); 
        }

        /// <summary>
        /// Reads the configured membership provider on every call; nothing is cached here.
        /// </summary>
        public MembershipProvider GetMembershipProvider()
        {
            return Membership.Provider;
        }

        public bool ValidateUser(string userName, string password)
        {
            MembershipProvider membershipProvider = GetMembershipProvider();
            return membershipProvider.ValidateUser(userName, password);
        }

    }
}
