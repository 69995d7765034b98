/*
 * Returns the knowledge base's TranslateToLanguageId property as the default language, or null
 * when the model or knowledge base is null.
 */
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.Helpers
{
	public class KBHelper
	{
		public static LanguageReference GetDefaultKBLanguage(KBModel model)
		{
			if (model == null)
				return null;

			return GetDefaultKBLanguage(model.KB);
		}

		public static LanguageReference GetDefaultKBLanguage(KnowledgeBase kb)
		{
			if (kb == null)
				return null;

			return kb.Properties.GetPropertyValue<LanguageReference>("TranslateToLanguageId");
		}
	}
}
