/*
 * Caps how many import items keep their loaded objects in memory. Items call Track to move to the
 * end of a least-recently-tracked list, and when the list exceeds the limit the oldest unpinned
 * items have InternalObject cleared. KeepAlive pins one item and KeepAliveForSave pins all; both
 * return disposables that end the pin. Any item reaches the manager through a BAG_ID entry in its
 * import options, which the constructor sets and Clear removes.
 */
using Jalnora.Common.Exceptions;
using System;
using System.Collections.Generic;
using System.IO;
using Jalnora.Packages.KnowledgeManager.Tasks;
using Jalnora.Common.Properties;

namespace Jalnora.Packages.KnowledgeManager.Services.ExportItems
{
    /// <summary>
    /// This class tracks evaluated items, helping the prevention of 
    /// <see cref="OutOfMemoryException"/>. The number of objects
    /// that are kept in memory at a time can be limited by setting
    /// MaxExportItems.config to a positive integer. If the value
    /// is negative or zero, the number of objects that are kept in
    /// memory is unlimited. Saving requires the objects to be alive.
    /// </summary>
    class ExportItemManager
    {
        /// <summary>
        /// Used when MaxExportItems.config is absent or can't be read or parsed.
        /// </summary>
        private const int DEFAULT_MAX_OBJECTS = 400;

        private class KeepAliveForSaveHelper : IDisposable
        {
            private readonly ExportItemManager m_Manager;

            public KeepAliveForSaveHelper(ExportItemManager manager)
            {
                m_Manager = manager;
                // While KeepAliveAll is set, DoTrack and Prune skip cropping, so every tracked
                // object stays loaded during the save.
                SetKeepAliveAll(true);
            }

            void IDisposable.Dispose()
            {
                SetKeepAliveAll(false);
                // Cropping deferred during the save happens here at once, bringing the list back
                // to the limit.
                m_Manager.Prune();
            }

            private void SetKeepAliveAll(bool keepAliveAll)
            {
                lock (m_Manager.m_KeepAliveItems)
                {
                    m_Manager.KeepAliveAll = keepAliveAll;
                }
            }
        }

        private class KeepAliveHelper : IDisposable
        {
            private readonly ExportItemManager m_Manager;
            private readonly ExportItem m_Item;

            public KeepAliveHelper(ExportItem item, ExportItemManager manager)
            {
                m_Manager = manager;
                m_Item = item;
                // Added without locking; KeepAlive builds this helper while already holding the
                // m_KeepAliveItems lock.
                m_Manager.m_KeepAliveItems.Add(item);
            }

            void IDisposable.Dispose()
            {
                lock (m_Manager.m_KeepAliveItems)
                {
                    m_Manager.m_KeepAliveItems.Remove(m_Item);
                }
            }
        }

        private const string BAG_ID = "ExportItemManager";

        private readonly KnowledgeManagerImport m_Import;
        
        private readonly List<ExportItem> m_Items;
        private readonly List<ExportItem> m_KeepAliveItems;
        private int m_MaxObjects;

        public ExportItemManager(KnowledgeManagerImport import)
        {
            m_Import = import;
            m_Items = new List<ExportItem>();
            m_KeepAliveItems = new List<ExportItem>();
            SetMaxObjects(import.Model.KB.Location);
            // Registered so the static methods can find this instance from any item through
            // Import.Options.
            m_Import.Options[BAG_ID] = this;
        }

        private void SetMaxObjects(string kbLocation)
        {
            string cfgFile = Path.Combine(kbLocation, "MaxExportItems.config");
            try
            {
                if (File.Exists(cfgFile))
                {
                    using (StreamReader reader = new StreamReader(cfgFile))
                    {
                        // The whole file is parsed as one integer; a file holding 0 turns tracking
                        // off, and text that is not a number is logged and the default of 400
                        // used.
                        m_MaxObjects = int.Parse(reader.ReadToEnd());
                    }
                    return;
                }
                m_MaxObjects = DEFAULT_MAX_OBJECTS;
            }
            catch (Exception e)
            {
                ExceptionManager.LogException(e);
                m_MaxObjects = DEFAULT_MAX_OBJECTS;
            }
        }

        public void Clear()
        {
            // Pins are dropped first so CropTo(0) can clear InternalObject on tracked items;
            // m_Items is then emptied regardless.
            m_KeepAliveItems.Clear();
            CropTo(0);
            m_Items.Clear();
            m_Import.Options.ResetProperty(BAG_ID);
        }

        private bool KeepAliveAll
        {
            get;
            set;
        }

        private bool IsEnabled
        {
            // With a limit of zero or less, Track and Forget do nothing, KeepAlive returns null
            // and IsTracking reports true for any non-cloned item.
            get { return m_MaxObjects > 0; }
        }

        protected static ExportItemManager Get(ExportItem item)
        {
            var import = item.Import;
            return (ExportItemManager)import.Options[BAG_ID];
        }

        /// <summary>
        /// Data chunks will be freeeze while export items are saved from a
        /// KM file. Use a IDisposable object.
        /// </summary>
        public static IDisposable KeepAliveForSave(ExportItem item)
        {
            // Cloned items are never pinned; the null result works inside a using statement, which
            // skips disposing null.
            if (item.IsCloned)
                return null;
            ExportItemManager manager = Get(item);
            // A null result while a save-wide pin is active means only the outermost caller ends
            // it.
            if (manager == null || !manager.IsEnabled || manager.KeepAliveAll)
                return null;
            return new KeepAliveForSaveHelper(manager);
        }

        public static IDisposable KeepAlive(ExportItem item)
        {
            if (item.IsCloned)
                return null;
            ExportItemManager manager = Get(item);
            if (manager == null || !manager.IsEnabled)
                return null;
            lock (manager.m_KeepAliveItems)
            {
                // An item that is already pinned gets null, so only the first pin's disposal
                // unpins it.
                if (manager.m_KeepAliveItems.Contains(item))
                    return null;
                return new KeepAliveHelper(item, manager);
            }
        }

        public static void Track(ExportItem item, bool isSetting)
        {
            if (item.IsCloned)
                return;
            ExportItemManager manager = Get(item);
            if(manager != null)
                manager.DoTrack(item, isSetting);
        }

        public static void Forget(ExportItem item)
        {
            if (item.IsCloned)
                return;
            ExportItemManager manager = Get(item);
            if (manager != null)
                manager.DoForget(item);
        }

        public static bool IsTracking(ExportItem item)
        {
            if (item.IsCloned)
                return false;
            ExportItemManager manager = Get(item);
            if (manager == null)
                return false;
            if (!manager.IsEnabled)
                return true;
            lock (manager.m_Items)
            {
                return manager.m_Items.Contains(item);
            }
        }

        private void DoTrack(ExportItem item, bool isSetting)
        {
            if (!IsEnabled)
                return;
            lock (m_Items)
            {
                // move item to bottom (remove and re-add)
                m_Items.Remove(item);
                m_Items.Add(item);

                if (!KeepAliveAll)
                    Prune();
            }
        }

        private void Prune()
        {
            if (KeepAliveAll)
                return;
            CropTo(m_MaxObjects);
        }

        private void CropTo(int maxObjects)
        {
            lock (m_Items)
            {
                lock (m_KeepAliveItems)
                {
                    // Pinned items never count as removable: with a limit of 400 and 450 pinned
                    // items, the target becomes 450.
                    maxObjects = Math.Max(maxObjects, m_KeepAliveItems.Count);
                    // i advances only past pinned items; for unpinned ones the loop relies on
                    // m_Items shrinking, since it ends only when Count reaches the target.
                    for (int i = 0; m_Items.Count > maxObjects; i++)
                    {
                        ExportItem item = m_Items[i];
                        if (!m_KeepAliveItems.Contains(item))
                        {
                            item.InternalObject = null;
                            i--;
                        }
                    }
                }
            }
        }

        private void DoForget(ExportItem item)
        {
            if (!IsEnabled)
                return;
            lock (m_Items)
            {
                m_Items.Remove(item);
            }
        }
    }
}
