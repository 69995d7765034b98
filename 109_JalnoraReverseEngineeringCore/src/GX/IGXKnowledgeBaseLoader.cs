/*
 * Declares what a KB loader offers: opening a KB by path and closing it, consolidating from an xpz
 * path with backup and datastore options, checking whether the KB is empty or a trial version, and
 * reading or setting its name-length and numeric-length limits.
 */
namespace Jalnora.ReverseEngineering.Core.GX
{
    public interface IGXKnowledgeBaseLoader
    {
        void OpenKB(string kbPath);

        void CloseKB();

        void Consolidate(string xpzPath, bool doBackup, bool datastoreOverride, string datastore);

        /// <summary>
        /// Same as the shorter overload, but also passes attribute, table and object name lengths.
        /// </summary>
        void Consolidate(string xpzPath,
                            int attNameLen,
                            int tblNameLen,
                            int objNameLen,
                            bool doBackup,
                            bool datastoreOverride,
                            string datastore);

        bool IsKBEmpty();

        bool IsTrialVersion();

        void SetKBObjectNameLength(int newLength);

        int GetKBObjectNameLength();

        void SetKBTableNameLength(int newLength);

        int GetKBTableNameLength();

        void SetKBAttributeNameLength(int newLength);

        int GetKBAttributeNameLength();

        void SetKBMaxNumericLength(int newMax);

        int GetKBMaxNumericLength();

        bool KBHasAsianCodepage();

        void LoadKBInformation();
    }
}
