/*
 * Caches translation messages for each knowledge base. The cache object is stored as a property of
 * the knowledge base under a fixed key and is created on first use. Lookups by id or by text both
 * take one shared static lock and then ask the cache. On a miss, the cache loads the message with
 * TranslationMessage.Get and stores a small copy holding only Id and FullName in both
 * dictionaries, one keyed by id and one by full name. Reset sets the property to null, so the next
 * lookup builds a new, empty cache.
 */
using System.Collections.Generic;
using CaldaTro.Common.Entities;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Objects.Translations
{
    public static class MessageCache
    {
        /// <summary>
        /// A single lock for all knowledge bases, so lookups on different knowledge bases also wait
        /// for each other.
        /// </summary>
        private static object m_Lock = new object();

        private const string CacheProperty = "TranslationMessageCache";

        private class TranslationMessageCache
        {
            private readonly KnowledgeBase m_KB;
            /// <summary>
            /// Both dictionaries hold the same item for each message, keyed by Id and by FullName.
            /// </summary>
            private readonly Dictionary<int, ITranslationMessage> m_MessagesById;
            private readonly Dictionary<string, ITranslationMessage> m_MessagesByName;
            
            public TranslationMessageCache(KnowledgeBase kb)
            {
                m_KB = kb;
                m_MessagesById = new Dictionary<int, ITranslationMessage>();
                m_MessagesByName = new Dictionary<string, ITranslationMessage>();
            }

            public ITranslationMessage Get(int id)
            {
                ITranslationMessage table;
                // Not-found results are not stored, so asking again for an id that does not exist
                // queries the store each time.
                if (!m_MessagesById.TryGetValue(id, out table))
                {
                    table = TranslationMessage.Get(m_KB, id);
                    if (table != null)
                        AddToCache(table);
                }
                return table;
            }

            public ITranslationMessage Get(string text)
            {
                ITranslationMessage table;
                // The item is stored under the message's FullName, not under the text that was
                // looked up. If the two differ, each lookup by that text misses and loads the
                // message again.
                if (!m_MessagesByName.TryGetValue(text, out table))
                {
                    table = TranslationMessage.Get(m_KB, text);
                    if (table != null)
                        AddToCache(table);
                }

                return table;
            }

            private void AddToCache(ITranslationMessage message)
            {
                TranslationMessageCacheItem item = new TranslationMessageCacheItem(message);
                // The indexers overwrite any existing entry, so reloading a message replaces its
                // item instead of throwing.
                m_MessagesById[message.Id] = item;
                m_MessagesByName[message.FullName] = item;
            }

            /// <summary>
            /// A snapshot of the id and full name taken when the item is created; later changes to
            /// the message do not reach it.
            /// </summary>
            public class TranslationMessageCacheItem : ITranslationMessage
            {
                private int m_id;
                private string m_fullName;

                internal TranslationMessageCacheItem(ITranslationMessage msg)
                {
                    m_id = msg.Id;
                    m_fullName = msg.FullName;
                }

                public string FullName
                {
                    get { return m_fullName; }
                }

                public int Id
                {
                    get { return m_id; }
                }
            }
        }

        public static ITranslationMessage GetMessage(KnowledgeBase kb, int id)
        {
            ITranslationMessage item;
            lock (m_Lock)
            {
                // The cache is created or fetched and then searched while the lock is held.
                item = GetCache(kb).Get(id);
            }

            return item;
        }

        public static ITranslationMessage GetMessage(KnowledgeBase kb, string text)
        {
            ITranslationMessage item;
            lock (m_Lock)
            {
                item = GetCache(kb).Get(text);
            }
            return item;
        }

        public static void Reset(KnowledgeBase kb)
        {
            // Sets the property to null; the next GetCache call then creates and stores a new
            // cache.
            kb.Properties.SilentSetPropertyValue(CacheProperty, null);
        }

        private static TranslationMessageCache GetCache(KnowledgeBase kb)
        {
            // Callers hold the lock here, so two threads cannot both create a cache for the same
            // knowledge base.
            TranslationMessageCache cache = kb.Properties.GetPropertyValue<TranslationMessageCache>(CacheProperty);
            if (cache == null)
            {
                cache = new TranslationMessageCache(kb);
                kb.Properties.SilentSetPropertyValue(CacheProperty, cache);
            }
            return cache;
        }
    }
}
