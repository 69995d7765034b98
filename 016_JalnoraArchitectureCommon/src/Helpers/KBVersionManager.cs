/*
 * Raises notifications about KBVersion objects through five events, each tagged with a
 * KBEventPublication address. Each event has an On method that callers invoke at the matching
 * point: creating a development version, after create, after save, after setting the active
 * version, and after removal. Subscribers get this manager as sender and a new KBVersionEventArgs
 * wrapping the given version.
 */
using System;
using Jalnora.Architecture.Common.Services;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Architecture.Common;
using Jalnora.Architecture.Common.Events;

namespace Jalnora.Architecture.Common.Helpers
{
    internal class KBVersionManager
    {
        [KBEventPublication("event://KnowledgeBase/CreatingKBDevelopmentVersion")]
        public event EventHandler<KBVersionEventArgs> CreatingKBDevelopmentVersion;
        /// <summary>
        /// A fresh KBVersionEventArgs is made on each call, so every handler attached when the
        /// event fires gets the same args object. Separate raises share nothing.
        /// </summary>
        public void OnCreatingKBDevelopmentVersion(KBVersion kbVersion)
        {
            // An event with no subscribers is null, so this check makes raising with no handlers a
            // silent no-op. The same pattern repeats in every On method below.
            if (CreatingKBDevelopmentVersion != null)
                CreatingKBDevelopmentVersion(this, new KBVersionEventArgs(kbVersion));
        }

        [KBEventPublication("event://KnowledgeBase/AfterCreateKBVersion")]
        public event EventHandler<KBVersionEventArgs> AfterCreateKBVersion;
        public void OnAfterCreateKBVersion(KBVersion kbVersion)
        {
            if (AfterCreateKBVersion != null)
                AfterCreateKBVersion(this, new KBVersionEventArgs(kbVersion));
        }


        [KBEventPublication("event://KnowledgeBase/AfterSaveKBVersion")]
        public event EventHandler<KBVersionEventArgs> AfterSaveKBVersion;
        public void OnAfterSaveKBVersion(KBVersion kbVersion)
        {
            if (AfterSaveKBVersion != null)
                AfterSaveKBVersion(this, new KBVersionEventArgs(kbVersion));
        }



        [KBEventPublication("event://KnowledgeBase/AfterSetActiveVersion")]
        public event EventHandler<KBVersionEventArgs> AfterSetActiveVersion;
        public void OnAfterSetActiveVersion(KBVersion kbVersion)
        {
            if (AfterSetActiveVersion != null)
                AfterSetActiveVersion(this, new KBVersionEventArgs(kbVersion));
        }

        [KBEventPublication("event://KnowledgeBase/AfterRemoveKBVersion")]
        public event EventHandler<KBVersionEventArgs> AfterRemoveKBVersion;
        public void OnAfterRemoveKBVersion(KBVersion kbVersion)
        {
            if (AfterRemoveKBVersion != null)
                AfterRemoveKBVersion(this, new KBVersionEventArgs(kbVersion));
        }
    }
}
