using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using Jalnora.Packages.Patterns.Engine;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;
using Jalnora.Udm.Framework;

namespace Jalnora.Packages.Patterns.Custom
{
	/// <summary>
	/// Describes a default serialization with a translation hook.
	/// </summary>
	public class PatternCustomSerializationWithTranslation : PatternCustomSerialization
	{
		/// <summary>
		/// Zero means no translation language, and VisitAttribute then leaves every value
		/// untouched.
		/// </summary>
		private readonly int m_LanguageId;

		/// <summary>
		/// Constructs an object from a KB model.
		/// </summary>
		/// <param name="model">The KB model.</param>
		public PatternCustomSerializationWithTranslation(KBModel model)
		{
			// Translation applies only when the model's TranslationType is "Static"; for any other
			// setting the language id stays 0 and nothing is translated.
			if (model.GetPropertyValue<string>("TranslationType") == "Static")
			{
				LanguageReference langRef = model.GetPropertyValue<LanguageReference>("idTRANSLATE_TO_LANGUAGE");
				// A missing language reference or a reference without a key also leaves the id at
				// 0.
				if (langRef != null && langRef.ObjKey != null)
				{
					m_LanguageId = langRef.ObjKey.Id;
				}
			}
		}

		/// <summary>
		/// Constructs an object from a language id.
		/// </summary>
		/// <param name="languageId">The language id.</param>
		public PatternCustomSerializationWithTranslation(int languageId)
		{
			m_LanguageId = languageId;
		}

		/// <summary>
		/// Replaces the serialized value with its translation, but only for translatable attributes
		/// when a language id is set.
		/// </summary>
		public override void VisitAttribute(PatternInstanceElement element, SpecificationAttribute attribute, ref string serializedValue)
		{
			if (m_LanguageId != 0 && SpecTypeMapper.IsTranslatable(attribute))
			{
				string translation = PatternLocalization.GetTranslation(element, attribute, m_LanguageId, serializedValue);
				// A null or empty translation keeps the original value, so an untranslated text is
				// never blanked out.
				if (!string.IsNullOrEmpty(translation))
				{
					serializedValue = translation;
				}
			}
		}
	}
}
