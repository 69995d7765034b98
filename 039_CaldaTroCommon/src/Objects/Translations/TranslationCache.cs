/*
 * Caches each language's message translations from the knowledge base's design model in static
 * dictionaries keyed by language id. The cache holds two shapes: a message-to-translation map and
 * a numbered list of message and translation pairs. The first lookup for a language loads it
 * through LoadLang, which also merges in the entries of its chain of parent languages, with the
 * child's own entries winning. Later lookups read only the cached dictionaries, and Reset or
 * ResetLanguage drop entries so that the next lookup reloads them. A separate helper picks an
 * image variant for an object's theme and language.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Objects.Translations
{
    public static class TranslationCache
    {
        /// <summary>
        /// Language id to a map from message to translated text, including entries merged in from
        /// parent languages.
        /// </summary>
        private static Dictionary<int, Dictionary<string, string>> m_Cache = new Dictionary<int, Dictionary<string, string>>();
        /// <summary>
        /// The same entries numbered from 1 in load order: the language's own entries first, then
        /// each parent's in turn.
        /// </summary>
        private static Dictionary<int, Dictionary<int, KeyValuePair<string, string>>> m_IdCache = new Dictionary<int, Dictionary<int, KeyValuePair<string,string>>>();
        /// <summary>
        /// Maps a child language id to its parent language id; LoadParent fills it and
        /// GetTranslationFor uses it as a fallback.
        /// </summary>
        private static Dictionary<int, int> m_ParentLang = new Dictionary<int, int>();
        private static int m_UISelectedLanguage;

        public static string GetTranslationFor(KnowledgeBase kb, string message)
        {
            // Uses the knowledge base's IDE language, or id 1 when none is set, and model id -1.
            return GetTranslationFor(kb, -1, GetKBLanguageId(kb), message);
        }

        public static string GetTranslationFor(KnowledgeBase kb, int langId, string message)
        {
            return GetTranslationFor(kb, -1, langId, message);
        }

        public static string GetTranslationFor(KnowledgeBase kb, int langId, string message, bool keepTrim)
        {
			// Translates the trimmed text and puts the original leading and trailing whitespace
			// back around the result; message must not be null here. Example: "  Save " trims to
			// "Save", firstLen = 7 - 5 = 2 and secondLen = 5 - 4 = 1, giving "  " + translation +
			// " ".
			if (keepTrim)
			{
				string firstTrim = message.TrimStart();
				string secondTrim = firstTrim.TrimEnd();
				string translated = GetTranslationFor(kb, -1, langId, secondTrim);
				// With no translation, the caller gets the original text back with its whitespace,
				// never null.
				if (translated == null)
					return message;
				if (message.Equals(secondTrim))
					return translated;
				int firstLen = message.Length - firstTrim.Length;
				int secondLen = firstTrim.Length - secondTrim.Length;
				StringBuilder translation = new StringBuilder();
				if (firstLen > 0)
					translation.Append(message, 0, firstLen);
				translation.Append(translated);
				if (secondLen > 0)
					translation.Append(message, message.Length - secondLen, secondLen);
				return translation.ToString();
			} else
				return GetTranslationFor(kb, -1, langId, message);
        }

        /// <summary>
        /// Null or empty text gives an empty string. A language that cannot be loaded gives null. A
        /// message missing from the language is looked up again in the recorded parent language,
        /// and then null once the chain ends.
        /// </summary>
        public static string GetTranslationFor(KnowledgeBase kb, int modelId, int langId, string message)
        {
            if (string.IsNullOrEmpty(message))
                return string.Empty;
            // A failed load is not cached, so every call for an unknown language tries again.
            if (!m_Cache.ContainsKey(langId))
            {
                if (!LoadLang(kb, modelId, langId))
                    return null;
            }
            Dictionary<string, string> lang = m_Cache[langId];
            if (!lang.ContainsKey(message))
            {
                if (m_ParentLang.ContainsKey(langId))
                    return GetTranslationFor(kb, modelId, m_ParentLang[langId], message);
                return null;
            }
            return lang[message];
        }

        /// <summary>
        /// Returns the cached dictionary object itself. The cache is keyed by language id only, so
        /// the modelId given at a language's first load decides its filtering for all later
        /// callers.
        /// </summary>
        public static Dictionary<int, KeyValuePair<string, string>> GetTranslationsById(KnowledgeBase kb, int modelId, int langId)
        {
            if (!m_IdCache.ContainsKey(langId))
            {
                if (!LoadLang(kb, modelId, langId))
                    return null;
            }
            return (m_IdCache[langId]);
        }

        private static int GetKBLanguageId(KnowledgeBase kb)
        {
            CustomTypes.LanguageReference lang = kb.Properties.GetPropertyValue("IDELanguage") as CustomTypes.LanguageReference;

            // A missing property, or a value that is not a LanguageReference, falls back to
            // language id 1.
            if (lang == null)
                return 1;
            return lang.ObjKey.Id;
        }

        public static int UISelectedLanguage
        {
            set { m_UISelectedLanguage = value; }
            get { return m_UISelectedLanguage; }
        }

        /// <summary>
        /// Swaps in new dictionaries instead of clearing the old ones, so dictionaries already
        /// returned by GetTranslationsById keep their contents.
        /// </summary>
        public static void Reset(KnowledgeBase kb)
        {
            m_UISelectedLanguage = 0;
            m_Cache = new Dictionary<int, Dictionary<string, string>>();
            m_IdCache = new Dictionary<int, Dictionary<int,KeyValuePair<string,string>>>();
            m_ParentLang = new Dictionary<int, int>();
        }

        /// <summary>
        /// Drops only this language. Languages that merged it as a parent keep their copied entries
        /// until they are reset themselves.
        /// </summary>
        public static void ResetLanguage(int id)
        {
            if (m_Cache.ContainsKey(id))
                m_Cache.Remove(id);
            if (m_IdCache.ContainsKey(id))
                m_IdCache.Remove(id);
            if (m_ParentLang.ContainsKey(id))
                m_ParentLang.Remove(id);
        }

        /// <summary>
        /// Returns false when the design model has no language with this id.
        /// </summary>
        private static bool LoadLang(KnowledgeBase kb, int modelId, int langId)
        {
            Language lang = Language.Get(kb.DesignModel, langId);
            if (lang == null)
                return false;
            Dictionary<string, string> translations = new Dictionary<string, string>();
            Dictionary<int, KeyValuePair<string,string>> idTranslations = new Dictionary<int, KeyValuePair<string, string>>();
			bool translateOnlyInternal;
			// The filter that keeps only Internal messages turns on when the chosen model's
			// TranslationType is "None". A modelId of zero or less that differs from the design
			// model's id leaves the filter off.
			if (kb.DesignModel.Id == modelId)
				translateOnlyInternal = ("None".Equals(kb.DesignModel.Environment.TargetModel.GetPropertyValue<string>("TranslationType")));
			else
				translateOnlyInternal = modelId > 0 && ("None".Equals(kb.GetModel(EntityKey.CreateKey<KBModel>(modelId)).GetPropertyValue<string>("TranslationType")));
			// Passed by ref to LoadParent so that parent entries continue the numbering.
			int counter = 1;
            foreach (Parts.Translation trn in lang.LNGStructure.Translations)
            {
				if (!translateOnlyInternal || trn.MsgType == Parts.Translation.MessageType.Internal)
				{
					// A repeated message in one language overwrites the map entry but still takes
					// a new number in idTranslations.
					translations[trn.Message] = trn.TranslatedMsg;
					idTranslations[counter] = new KeyValuePair<string, string>(trn.Message, trn.TranslatedMsg);
					counter++;
				}
            }
            // Parents are merged after the language's own entries, so the child's translations
            // take precedence.
            LoadParent(kb, lang, translateOnlyInternal, ref translations, ref idTranslations, ref counter);
            m_Cache[langId] = translations;
            m_IdCache[langId] = idTranslations;
            return true;
        }

		/// <summary>
		/// Walks the ParentLanguage chain recursively. It adds only messages not already present
		/// and records each child-to-parent link, and it stops at a language with no parent or a
		/// parent that is not found.
		/// </summary>
		private static void LoadParent(KnowledgeBase kb, Language lang, bool translateOnlyInternal, ref Dictionary<string, string> trans, ref Dictionary<int, KeyValuePair<string, string>> idTrans, ref int counter)
        {
			int langId = lang.Id;
			CustomTypes.LanguageReference parentLang = lang.GetPropertyValue<CustomTypes.LanguageReference>("ParentLanguage");
			if (parentLang != null)
			{
				lang = Language.Get(kb.DesignModel, parentLang.ObjKey.Id);
				if (lang != null)
				{
					m_ParentLang[langId] = lang.Id;
					foreach (Parts.Translation msg in lang.LNGStructure.Translations)
					{
						if (!translateOnlyInternal || msg.MsgType == Parts.Translation.MessageType.Internal)
						{
							if (!trans.ContainsKey(msg.Message))
							{
								trans[msg.Message] = msg.TranslatedMsg;
								idTrans[counter] = new KeyValuePair<string, string>(msg.Message, msg.TranslatedMsg);
								counter++;
							}
						}
					}
					LoadParent(kb, lang, translateOnlyInternal, ref trans, ref idTrans, ref counter);
				}
			}
        }

        /// <summary>
        /// Takes the theme key from the object itself if it is a Theme, otherwise from its Theme
        /// property. Takes the language key from the object if it is a Language, otherwise from the
        /// KB's IDE language. A null object passes null for both.
        /// </summary>
        public static ImageItem GetImageFor(Image image, KBObject obj)
        {
            EntityKey themeKey = null;
            EntityKey langKey = null;
            if (obj != null)
            {
                if (obj is Theme)
                    themeKey = obj.Key;
                else
                {
                    KBObjectReference themeRef = obj.GetPropertyValue("Theme") as KBObjectReference;
                    if (themeRef != null)
                        themeKey = themeRef.EntityKey;
                }
                if (obj is Language)
                    langKey = obj.Key;
                else
                {
                    CustomTypes.LanguageReference langRef = obj.KB.Properties.GetPropertyValue("IDELanguage") as CustomTypes.LanguageReference;
                    if (langRef != null)
                        langKey = langRef.ObjKey;
                }
            }
            return image.GetImageFor(themeKey, langKey);
        }
    }
}
