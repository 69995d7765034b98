/*
 * Reports web index server status for a KB through a static IWebIndexServerInfo provider that all
 * callers share and that can be replaced. Until SetServerInfo is called, a built-in null provider
 * answers with a zero-length queue and false for running, paused and idle. Each query unwraps the
 * KB to its InnerKB before asking the provider.
 */
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.WebIdeProxy.Services.Search
{
    public class IndexService
    {
        private static IWebIndexServerInfo m_info = new NullServerInfo();
        public static void SetServerInfo(IWebIndexServerInfo provider)
        {
            m_info = provider;
        }

        public static int QueueLength(KB kb)
        {
            return m_info.QueueLength(kb.InnerKB);
        }

        public static bool Running(KB kb)
        {
            return m_info.Running(kb.InnerKB);
        }

        public static bool Paused(KB kb)
        {
            return m_info.Paused(kb.InnerKB);
        }

        public static bool Idle(KB kb)
        {
            return m_info.Idle(kb.InnerKB);
        }

        /// <summary>
        /// Default provider, so status queries return answers before any provider is set. With this
        /// provider, running, paused and idle all report false at once.
        /// </summary>
        private class NullServerInfo : IWebIndexServerInfo
        {
            int IWebIndexServerInfo.QueueLength(KnowledgeBase kb)
            {
                return 0;
            }

            bool IWebIndexServerInfo.Running(KnowledgeBase kb)
            {
                return false;
            }

            bool IWebIndexServerInfo.Paused(KnowledgeBase kb)
            {
                return false;
            }

            bool IWebIndexServerInfo.Idle(KnowledgeBase kb)
            {
                return false;
            }
        }
    }
}
