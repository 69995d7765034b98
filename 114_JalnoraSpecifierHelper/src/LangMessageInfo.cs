/*
 * Looks up, translates and creates translation messages in the knowledge base held in Interop.KB,
 * and maps language names to short codes. TranslateString and GetLiteralId both find a message by
 * its trimmed text through GetMessage, and create and save one through AddLiteral when addLiteral
 * is 1. GetNextLiteral steps through messages by id through GetNextMessage. Every method except
 * GetLanguageCode reads Interop.KB, so it has to be set before those methods are called.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Objects.Translations;
using Jalnora.Udm.Framework;
using CaldaTro.Common.CustomTypes;
using Jalnora.Architecture.Common.Types;
using Jalnora.Common.Properties;
using Jalnora.Specifier.Helper.Requests;

namespace Jalnora.Specifier.Helper
{
	public class LangMessageInfo
	{
		/// <summary>
		/// Looks up only the given id, after raising values below 1 to 1 (so 0 or -5 become 1). If
		/// that id is in the cached translations for the model and language, it returns the id and
		/// fills literal and translated from the pair's Key and Value. If it is not, or there is no
		/// cache for the model and language, it returns 0 with both outputs empty.
		/// </summary>
		public static int GetNextTranslated(int modelId, int langId, int strMsgId, out string literal, out string translated)
		{
			literal = "";
			translated = "";
			var messages = TranslationCache.GetTranslationsById(Interop.KB, modelId, langId);
			if (messages == null) 
				return 0;

			if (strMsgId < 1) 
				strMsgId = 1;
			if (messages.ContainsKey(strMsgId))
			{

				literal = messages[strMsgId].Key;
				translated = messages[strMsgId].Value;
				return strMsgId;
			}
			return 0;
		}

		/// <summary>
		/// Returns 1 only when the cache holds a translation for an existing message. It returns 0
		/// when the translation falls back to the literal. messageId is the found or newly added
		/// message id, or 0.
		/// </summary>
		public static int TranslateString(int modelId, int langId, string literal, out string translated, out int messageId, int addLiteral)
		{
			int ret = 0;
			string originalLiteral = literal;
			literal = literal.Trim();
            messageId = 0;
			// An empty or whitespace-only literal is neither looked up nor added, and comes back
			// unchanged.
			if (literal.Length > 0)
			{
				translated = literal;
				var message = GetMessage(literal);
				if(message != null)
				{
					messageId = message.Id;
					translated = TranslationCache.GetTranslationFor(Interop.KB, modelId, langId, literal);
					
					// A null from the cache means the message has no translation for this
					// language, so the trimmed literal is used and ret stays 0.
					if (translated == null)
						translated = literal;
					else
						ret = 1;
				}
				else if (addLiteral == 1)
				{
					messageId = AddLiteral(literal);
				}
				// Restores the surrounding whitespace removed by Trim: with "  Name " and a
				// translation "Nombre", Replace gives "  Nombre ".
				if (originalLiteral.Length != literal.Length && literal.Length > 0)
				{
					translated = originalLiteral.Replace(literal, translated);
				}
			}
			else
				translated = originalLiteral;

			return ret;
		}

        public static int GetLiteralId(int modelId, string literal, int addLiteral)
        {
            // The lookup and the possible add run while the object from
            // GetWinteCriticalSectionMutex is held. It is disposed when the using block ends,
            // including on the early returns.
            using (var winteCriticalSection = WinteDaemon.GetWinteCriticalSectionMutex())
            {
                literal = literal.Trim();
                var message = GetMessage(literal);
                if (message != null)
                    return message.Id;

                // A literal that is empty after trimming is never added, so the result is 0.
                if (addLiteral == 1 && literal.Length > 0)
                    return AddLiteral(literal);
            }
            
            return 0;
        }

		/// <summary>
		/// Returns the id of the message whose key Interop.KB.GetKeyStartingAt gives for msgId,
		/// with its FullName in literal. It returns 0 and an empty literal when there is none.
		/// </summary>
		public static int GetNextLiteral(int modelId, int msgId, out string literal)
		{
			literal = "";
			var entity = GetNextMessage(msgId);
			if (entity == null) 
				return 0;
			literal = entity.FullName;
			return entity.Id;
		}

		/// <summary>
		/// A static translation setting on the target model with a language set takes precedence.
		/// Otherwise the KB property TranslateToLanguageId is used, and 1 is returned when that is
		/// not set.
		/// </summary>
		public static int GetKBLangId()
        {
            KBModel rootModel = Interop.KB.DesignModel.Environment.TargetModel;
            if (rootModel.GetPropertyValue<string>("TranslationType") == "Static")
            {
                LanguageReference falseLang = rootModel.GetPropertyValue("idTRANSLATE_TO_LANGUAGE") as LanguageReference;
                if (falseLang != null)
                    return falseLang.ObjKey.Id;
            }
            LanguageReference reference = Interop.KB.Properties.GetPropertyValue<LanguageReference>("TranslateToLanguageId");
            if (reference == null)
                return 1;
            return reference.ObjKey.Id;
		}

        /// <summary>
        /// The id is read after Save, so callers get the id of the stored message.
        /// </summary>
        private static int AddLiteral(string literal)
        {
            TranslationMessage message = TranslationMessage.Create(Interop.KB, literal);
            message.Save();
            return message.Id;
        }

        private static ITranslationMessage GetMessage(string lit)
        {
            return MessageCache.GetMessage(Interop.KB, lit);
        }

        private static ITranslationMessage GetNextMessage(int id)
        {
            EntityKey key = Interop.KB.GetKeyStartingAt(EntityKey.CreateKey<TranslationMessage>(id));
            if (key != null)
            {
                return MessageCache.GetMessage(Interop.KB, key.Id);
            }
            return null;
        }

        /// <summary>
        /// Seven language names map to three-letter codes. Any other name is lowercased, e.g.
        /// "French" gives "french", and null or empty comes back as is.
        /// </summary>
        public static string GetLanguageCode(string languageId)
        {
            switch (languageId)
            {
                case "English":
                    return "eng";
                case "Spanish":
                    return "spa";
                case "Portuguese":
                    return "por";
                case "Italian":
                    return "ita";
                case "SimplifiedChinese":
                    return "chs";
                case "TraditionalChinese":
                    return "cht";
                case "Japanese":
                    return "jap";
                default:
                    return string.IsNullOrEmpty(languageId) ? languageId : languageId.ToLower();
            }
        }
	}
}
