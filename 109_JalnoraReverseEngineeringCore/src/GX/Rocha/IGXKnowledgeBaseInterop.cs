/*
 * Declares the interop calls on a KB: consolidating from an xpz path with a backup flag, checks on
 * the KB's state and codepage, reading its length limits, and changing its datastore.
 */
namespace Jalnora.ReverseEngineering.Core.GX.Rocha
{
    using System;

    public interface IGXKnowledgeBaseInterop
    {
        void Consolidate(String xpzPath, bool doBackup);

        bool IsKBEmpty();

        bool IsTrialVersion();

        bool KBHasAsianCodepage();

        void LoadKBInformation();

        int GetKBTableNameLength();

        int GetKBObjectNameLength();

        int GetKBAttributeNameLength();

        int GetKBMaxNumericLength();
        
        /// <summary>
        /// Passes the DBMS, server, database, trusted-connection flag and user credentials for the
        /// named datastore.
        /// </summary>
        void ChangeDatastore(String datastore, String connectionDBMS, String server, String database, bool trustedConnection, String user, String password);
    }
}
