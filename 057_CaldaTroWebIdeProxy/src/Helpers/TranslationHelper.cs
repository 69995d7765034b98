/*
 * Reads and writes message translations for a named language of a knowledge base model. Reads go
 * through TranslationCache. Writes change the language's translation list, save the language, and
 * then reset that language in the cache so later reads see the change.
 */
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects.Translations;
using CaldaTro.WebIdeProxy.Objects;
using CaldaTro.Common.Objects;

namespace CaldaTro.WebIdeProxy.Helpers
{
    public class TranslationHelper
    {
        /// <summary>
        /// Returns false with a null translation when the language name is unknown or the cache has
        /// no translation for the message.
        /// </summary>
        public bool GetTranslation(GxKBModel model, string langName, string msg, out string translation)
        {
            KnowledgeBase knowledgeBase = model.InnerModel.KB;
            int modelGuid = model.ID;
            CaldaTro.Common.Objects.Language sourceLang = CaldaTro.Common.Objects.Language.Get(model.InnerModel, langName);
            if (sourceLang != null)
            {
                translation = TranslationCache.GetTranslationFor(knowledgeBase, modelGuid, sourceLang.Id, msg);
                return (translation != null);
            }
            translation = null;
            return false;
        }

        public bool SetTranslation(GxKBModel model, string langName, string msg, string translation)
        {
            CaldaTro.Common.Objects.Language sourceLang = CaldaTro.Common.Objects.Language.Get(model.InnerModel, langName);
            if (sourceLang != null)
            {
                bool messageUpdated = false;
                // Matching is on the exact message text, and only the first match is changed.
                foreach (CaldaTro.Common.Parts.Translation t in sourceLang.LNGStructure.Translations)
                {
                    if (t.Message == msg)
                    {
                        t.TranslatedMsg = translation;
                        messageUpdated = true;
                        break;
                    }
                }
                if (!messageUpdated)
                {
                    // The new entry is numbered one past the current count; with 12 entries it
                    // gets 13.
                    CaldaTro.Common.Parts.Translation t = new CaldaTro.Common.Parts.Translation(sourceLang.LNGStructure, sourceLang.LNGStructure.Translations.Count + 1, msg, translation, CaldaTro.Common.Parts.Translation.MessageType.User);
                    sourceLang.LNGStructure.Translations.Add(t);
                }
                // The structure is marked dirty before Save so the change is written.
                sourceLang.LNGStructure.Dirty = true;
                sourceLang.Save();
                // Without this reset, GetTranslation could keep returning the old cached text.
                TranslationCache.ResetLanguage(sourceLang.Id);
                return true;
            }
            return false;
        }
    }
}
