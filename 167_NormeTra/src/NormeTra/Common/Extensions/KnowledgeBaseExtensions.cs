/*
 * Extension methods that give typed get and set access to KB properties stored under fixed keys:
 * LinkedKB, ServerURI, RemoteKB, RemoteKBGuid, FromBCP, VersionRelated and HostedKB. They also
 * cover two per-user warning settings that ignore the kb argument, a host name lookup through the
 * team-dev client, and a query that lists output type ids. Each getter and setter pair must use
 * the same key string, or values written by one are not seen by the other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Collections;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Common.Helpers;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Packages;

namespace NormeTra.Common.Extensions
{
    internal static class KnowledgeBaseExtensions
    {
        #region Knowledge Base Properties
        /// <summary>
        /// Boolean flags are read with the typed GetPropertyValue&lt;bool&gt;; the string
        /// properties below use GetPropertyValueString.
        /// </summary>
        public static bool GetIsLinkedKB(this KnowledgeBase kb)
        {
            return kb.Properties.GetPropertyValue<bool>("LinkedKB");
        }

        public static void SetIsLinkedKB(this KnowledgeBase kb, bool val)
        {
            kb.Properties.SetPropertyValue("LinkedKB", val);
        }

        public static string GetGXserverUrl(this KnowledgeBase kb)
        {
            return kb.Properties.GetPropertyValueString("ServerURI");
        }

        public static void SetGXserverUrl(this KnowledgeBase kb, string url)
        {
            kb.Properties.SetPropertyValue("ServerURI", url);
        }

        public static string GetRemoteKBName(this KnowledgeBase kb)
        {
            return kb.Properties.GetPropertyValueString("RemoteKB");
        }

        public static void SetRemoteKBName(this KnowledgeBase kb, string name)
        {
            kb.Properties.SetPropertyValue("RemoteKB", name);
        }

        /// <summary>
        /// Stored and read as a Guid under its own key, separate from the RemoteKB name.
        /// </summary>
        public static Guid GetRemoteKBGuid(this KnowledgeBase kb)
        {
            return kb.Properties.GetPropertyValue<Guid>("RemoteKBGuid");
        }

        public static void SetRemoteKBGuid(this KnowledgeBase kb, Guid guid)
        {
            kb.Properties.SetPropertyValue("RemoteKBGuid", guid);
        }

        public static bool GetFromBCP(this KnowledgeBase kb)
        {
            return kb.Properties.GetPropertyValue<bool>("FromBCP");
        }

        public static void SetFromBCP(this KnowledgeBase kb, bool val)
        {
            kb.Properties.SetPropertyValue("FromBCP", val);
        }

        public static bool GetVersionRelated(this KnowledgeBase kb)
        {
            return kb.Properties.GetPropertyValue<bool>("VersionRelated");
        }

        public static void SetVersionRelated(this KnowledgeBase kb, bool val)
        {
            kb.Properties.SetPropertyValue("VersionRelated", val);
        }

        public static bool GetIsHostedKB(this KnowledgeBase kb)
        {
            return kb.Properties.GetPropertyValue<bool>("HostedKB");
        }

        public static void SetIsHostedKB(this KnowledgeBase kb, bool val)
        {
            kb.Properties.SetPropertyValue("HostedKB", val);
        }
        #endregion Knowledge Base Properties
        public static string GetHostName(this KnowledgeBase kb)
        {
            // Resolved by the team-dev client from the KB, not from any property in this class.
            return BLServices.TeamDevClient.GetGXserverHost(kb);
        }
        /// <summary>
        /// The kb argument is unused: the value is a per-user setting, shared by every KB, and
        /// defaults to true when never stored.
        /// </summary>
        public static bool GetShowWargingMessageOnCommit(this KnowledgeBase kb)
        {
            return ConfigurationHelper.GetUserSetting<bool>("ShowWargingMessageOnCommit", true);
        }
        public static void SetShowWargingMessageOnCommit(this KnowledgeBase kb, bool showWarning)
        {
            ConfigurationHelper.SetUserSetting("ShowWargingMessageOnCommit", showWarning);
        }

        /// <summary>
        /// Its storage key, not the method name, decides what is read, so renaming the key would
        /// lose values saved earlier.
        /// </summary>
        public static bool GetShowWargingMessageRemovingReferencesOnCommit(this KnowledgeBase kb)
        {
            return ConfigurationHelper.GetUserSetting<bool>("ShowWarningMessageRemovingReferencesOnCommit", true);
        }
        public static void SetShowWargingMessageRemovingReferencesOnCommit(this KnowledgeBase kb, bool showWarning)
        {
            ConfigurationHelper.SetUserSetting("ShowWarningMessageRemovingReferencesOnCommit", showWarning);
        }

        /// <summary>
        /// The single output id that GetBCPEntityOuptuts leaves out unless includeLastUpdateOutput
        /// is true.
        /// </summary>
        const int OBJECT_SAVED = 301;
        /// <summary>
        /// Flattens the reserved id ranges of the state-dependent output types; for example a range
        /// 300 to 302 yields 300, 301, 302 when includeLastUpdateOutput is true and 300, 302 when
        /// it is false. The filtering runs lazily as the result is enumerated.
        /// </summary>
        public static IEnumerable<int> GetBCPEntityOuptuts(this KnowledgeBase kb, bool includeLastUpdateOutput)
        {
            return from outputType in PackageManager.Manager.ReservedOutputTypes()
                                 where outputType.StateDependent
                                 from outputTypeId in outputType.ReservedRange()
                                 where outputTypeId != OBJECT_SAVED || includeLastUpdateOutput
                                 select outputTypeId;
        }
    }
}
