/*
 * Serves localized text by key from one cached, language-specific dictionary. GetInstance builds
 * an English or Spanish subclass whose LoadMessages fills messages during construction, and it
 * rebuilds only when the language changes. The static Get overloads read through that cache and
 * format placeholders when arguments are given.
 */
using System;
using System.Collections.Specialized;

namespace Jalnora.ReverseEngineering.Config.Util.Resources
{
	public abstract class Messages
	{
		public enum Languages
		{
			ENGLISH = 1,
			SPANISH = 2
		}

		//Internal memory for the current language
		private static Languages language = Languages.ENGLISH;

		//Internal memory for the instance of the class
		private static Messages instance = null;

		//Internal memory for the messages of this level
		protected StringDictionary messages;

		protected abstract void LoadMessages();

		protected Messages()
		{
			messages = new StringDictionary();
			// messages is created first because the override fills it.
			LoadMessages();
		}

		public string GetMessage(string msgKey)
		{
			return messages[msgKey];
		}

		public static void SetLanguage(Languages lang)
		{
			GetInstance(lang);
		}

		public static Messages GetInstance(Languages lang)
		{
			// The same language reuses the cached object; a different one replaces it.
			if (instance == null || lang != language)
			{
				language = lang;

				switch (lang)
				{
					case Languages.ENGLISH:
						instance = new Messages_EN();
						break;
					case Languages.SPANISH:
						instance = new Messages_ES();
						break;
					default:
						instance = new Messages_EN();
						break;
				}
			}
			return instance;
		}

		public static string Get(string msgKey, object[] parms)
		{
			Messages localInst = GetInstance(language);

			string message = localInst.messages[msgKey];

			if(parms != null && message != null)
			{
				int nParms = parms.Length;

				if(nParms > 0)
				{
					return String.Format(message, parms);
				}
			}

			// Null or empty parms, or a missing key, land here, yielding the raw text or the
			// fallback.
			return Get(msgKey);
		}

		public static string Get(string msgKey)
		{
			Messages localInst = GetInstance(language);

			string message = localInst.messages[msgKey];
			if(message == null)
			{
				message = "Invalid Message Key";
			}

			return message;
		}
	}
}
