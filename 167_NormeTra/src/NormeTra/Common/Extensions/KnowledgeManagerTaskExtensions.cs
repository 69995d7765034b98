/*
 * Reads the boolean "Update" and "Commit" settings from an import task's options, so callers can
 * check the import mode without repeating the property names.
 */
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Properties;

namespace NormeTra.Common.Extensions
{
    public static class KnowledgeManagerTaskExtensions
    {
        #region Knowledge Manager Import Task Helpers

        public static bool GetIsUpdate (this IKnowledgeManagerImport task)
        {
            return task.Options.Settings.GetPropertyValue<bool>("Update");
        }

        public static bool GetIsCommit(this IKnowledgeManagerImport task)
        {
            return task.Options.Settings.GetPropertyValue<bool>("Commit");
        }
        #endregion
    }
}
