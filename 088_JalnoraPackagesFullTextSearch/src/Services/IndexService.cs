/*
 * Exposes the shared Indexer singleton as an index service: content and model registration calls
 * pass straight to it, and its queue-length and content-indexed events are re-raised through this
 * service's own events. Pausing and resuming go through a StackedFlag, so the indexer is only
 * suspended or resumed at the edges of the flag's locked state rather than on every call.
 */
using System;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using Jalnora.Common;

namespace Jalnora.Packages.FullTextSearch.Services
{
    [System.Runtime.InteropServices.Guid("7D4A85ED-B1C4-410a-9AB0-68CDF5F2FEA9")]
    public class IndexService : AbstractService, IIndexService
    {

        /// <summary>
        /// Subscribing in the constructor means every IndexService instance forwards events from
        /// the one shared Indexer.
        /// </summary>
        public IndexService()
        {
            Indexer.Instance.QueueLengthChanged += new QueueLengthChangedHandler(Instance_QueueLengthChanged);
            Indexer.Instance.ContentIndexed += new ContentIndexedHandler(Instance_ContentIndexed);
        }

        void Instance_ContentIndexed(IIndexableItem rec)
        {
            // The null check covers the case where no one has subscribed yet; raising a null event
            // would throw.
            if (ContentIndexed != null)
                ContentIndexed(rec);
        }

        void Instance_QueueLengthChanged(int length)
        {
            if (QueueLengthChanged != null)
                QueueLengthChanged(length);
        }
        Guid m_guid = new Guid("7D4A85ED-B1C4-410a-9AB0-68CDF5F2FEA9");

        public override Guid Id
        {
            get
            {
                return m_guid;
            }
        }
        #region IIndexService Members

        public void AddContent(KBObject kbObject)
        {
            Indexer.Instance.AddContent(kbObject);
        }

        public void RegisterIndex(KBModel model)
        {
            Indexer.Instance.RegisterIndex(model, model.KB.Location);
        }

        StackedFlag m_Pause = new StackedFlag();
        /// <summary>
        /// firstTime is read before Lock, so SuspendIndexing runs only when the flag was unlocked
        /// on entry; later overlapping pauses just lock again.
        /// </summary>
        public void PauseIndexing(KBModel model)
        {
            bool firstTime;
            firstTime = !m_Pause.Locked;
            m_Pause.Lock();
            if (firstTime)
                Indexer.Instance.SuspendIndexing();
        }

        /// <summary>
        /// Unlock happens before the check, so the indexer resumes, with this call's model, only
        /// once Locked reports false.
        /// </summary>
        public void ResumeIndexing(KBModel model)
        {
            m_Pause.Unlock();
            bool lastTime;
            lastTime = !m_Pause.Locked;
            if (lastTime)
                Indexer.Instance.ResumeIndexing(model);
        }

        #endregion

        #region IIndexService Members


        public event QueueLengthChangedHandler QueueLengthChanged;

        public event ContentIndexedHandler ContentIndexed;

        #endregion
    }

}
