/*
 * Holds a target name, a user name and a SecureString password, plus a Persisted flag that only
 * code in the same assembly can change after construction.
 */
using System.Security;

namespace Jalnora.Common.Security
{
    public class Credential
    {
        /// <summary>
        /// Defaults Persisted to false.
        /// </summary>
        public Credential(string target, string userName, SecureString userPassword) : this(target, userName, userPassword, false) { }

        public Credential(string target, string userName, SecureString userPassword, bool persisted)
        {
            Target = target;
            UserName = userName;
            UserPassword = userPassword;
            Persisted = persisted;
        }

        public string Target { get; private set; }
        public string UserName { get; private set; }
        public SecureString UserPassword { get; private set; }
        public bool Persisted { get; internal set; }

    }
}
