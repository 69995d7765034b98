/*
 * Provides one shared entry point for knowledge base access in this process. Location lookups,
 * location changes and inner-KB retrieval go to a replaceable loader, which starts as a
 * GxServerKBLoader and can be swapped through the KBLoader setter. Commit dates and knowledge base
 * removals go straight to the NormeTra.Common manager singleton.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.WebIdeProxy.Architecture;
using NormeTra.Common;

namespace CaldaTro.WebIdeProxy
{
	internal class KBManager
	{
        IKBLoader m_kbloader;
		private static readonly KBManager m_instance = new KBManager();

        private KBManager()
        {
            // Default handler
            m_kbloader = new GxServerKBLoader();
        }

        internal static KBManager Instance
        {
            get
            {
                return m_instance;
            }
		}

        internal KnowledgeBase Get(string location)
        {
            return KBLoader.Get(location);
        }

        internal string SetLocation(KB kb, string location)
        {
            return KBLoader.SetLocation(kb, location);
        }

        internal KnowledgeBase GetInnerKB(KB kb)
        {
            return KBLoader.GetInnerKB(kb);
        }

        /// <summary>
        /// Outside code can set this but not read it. Replacing the loader changes the target of
        /// every later Get, SetLocation and GetInnerKB call on the shared instance.
        /// </summary>
        internal IKBLoader KBLoader
        {
            private get { return m_kbloader; }
            set { m_kbloader = value; }
        }

        internal DateTime GetLatestCommitDate(string kbname)
        {
            return global::NormeTra.Common.KBManager.Instance.GetLatestCommit(kbname);
        }

        internal void RemoveKnowledgeBase(string name)
        {
            global::NormeTra.Common.KBManager.Instance.RemoveKnowledgeBase(name);
        }
    }
}
