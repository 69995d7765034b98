/*
 * Resolves the current user's name. Registered resolvers are asked first, in the order they were
 * added, and the first one that succeeds wins. If none succeeds, the thread principal's name is
 * used, and the Windows identity is the fallback after that.
 */
namespace Jalnora.Common.Helpers.Identity
{
    #region using

    using System.Security.Principal;
    using System.Threading;
    using System.Collections.Generic;

    #endregion

    /// <summary>
    /// Helper class for identity operations.
    /// </summary>
    public static class IdentityHelper
    {
        /// <summary>
        /// Shared by all threads; every access to this list locks on the list itself.
        /// </summary>
        private static List<ICurrentUserResolver> m_userResolvers = new List<ICurrentUserResolver>();

        /// <summary>
        /// Adds an user resolver.
        /// </summary>
        /// <param name="resolver">The resolver.</param>
        public static void AddUserResolver(ICurrentUserResolver resolver)
        {
            lock (m_userResolvers)
            {
                // A resolver that is already registered, judged by Equals, is not added a second
                // time.
                if (!m_userResolvers.Contains(resolver))
                {
                    m_userResolvers.Add(resolver);
                }
            }
        }

        /// <summary>
        /// Gets the current user.
        /// </summary>
        /// <value>
        /// The name of the current user.
        /// </value>
        public static string CurrentUser
        {
            get
            {
                lock (m_userResolvers)
                {
                    string user;
                    foreach (ICurrentUserResolver resolver in m_userResolvers)
                    {
                        if (resolver.TryGetCurrentUser(out user))
                        {
                            return user;
                        }
                    }
                }

                // Reached when no resolver succeeds, which includes the case where none are
                // registered.
                string name = Thread.CurrentPrincipal.Identity.Name;
                // A null or empty principal name falls back to the Windows account name.
                if (string.IsNullOrEmpty(name))
                {
                    name = WindowsIdentity.GetCurrent().Name;
                }

                return name;
            }
        }
    }
}
