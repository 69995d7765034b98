/*
 * Cancelable arguments carrying a current version and a database version, and plain arguments
 * carrying knowledge-base and library versions with a ReloadSettings flag for handlers. Each
 * constructor ends in Initialize or the two-value constructor, so any version not supplied stays
 * null.
 */
using System;

namespace Jalnora.Architecture.Common.Services
{
    /// <summary>
    /// EventArgs used to raise the CheckNeedUpdateDB events
    /// </summary>
    public class VersionEventArgs : System.ComponentModel.CancelEventArgs
    {
        /// <summary>
        /// Only the database version is known, so Version stays null.
        /// </summary>
        public VersionEventArgs(string dbVersion): this(null, dbVersion)
        {}

        public VersionEventArgs(string currentVersion, string dbVersion)
        {
            Initialize(currentVersion, dbVersion);
        }

        /// <summary>
        /// Passes cancel to CancelEventArgs so Cancel starts at that value; the other constructors
        /// start it false.
        /// </summary>
        public VersionEventArgs(string currentVersion, string dbVersion, bool cancel):base(cancel)
        {
            Initialize(currentVersion, dbVersion);
        }

        private void Initialize(string currentVersion, string dbVersion)
        {
            Version = currentVersion;
            DBVersion = dbVersion;
        }

        public string Version
        {
            get;
            private set;
        }

        public string DBVersion
        {
            get;
            private set;
        }
    }

    public class InstallApiEventArgs:EventArgs
    {
        public InstallApiEventArgs():this(null, null)
        {
            
        }

        public InstallApiEventArgs(string kbVersion, string libVersion)
        {
            KBVersion = kbVersion;
            LibraryVersion = libVersion;
        }

        public string KBVersion
        {
            get;
            private set;
        }

        public string LibraryVersion
        {
            get;
            private set;
        }

        /// <summary>
        /// The only member a handler can set, to ask for settings to be reloaded; false unless set.
        /// </summary>
        public bool ReloadSettings
        {
            get;
            set;
        }
    }
}
