using System.CodeDom.Compiler;
using System.Collections;

namespace Jalnora.Template.Helper
{
	/// <summary>
	/// The languages a template's code can be written in.
	/// </summary>
	public enum LanguageId
	{
		Csharp,
		VisualBasic
	}

	/// <summary>
	/// A language of template code: its id and the compiler that builds the generated class.
	/// </summary>
	public class Language
	{
		private static readonly Language[] ms_Languages =
		{
			new Language(LanguageId.Csharp, "C#"),
			new Language(LanguageId.VisualBasic, "VB"),
		};

		private Language(LanguageId id, string providerName)
		{
			Id = id;
			ProviderName = providerName;
		}

		public LanguageId Id { get; private set; }

		/// <summary>
		/// The CodeDom language name of the compiler.
		/// </summary>
		public string ProviderName { get; private set; }

		public CodeDomProvider CreateProvider()
		{
			return CodeDomProvider.CreateProvider(ProviderName);
		}

		/// <summary>
		/// The known languages with that id.
		/// </summary>
		public static ArrayList FilterLanguages(LanguageId id)
		{
			ArrayList languages = new ArrayList();
			foreach (Language language in ms_Languages)
			{
				if (language.Id == id)
					languages.Add(language);
			}
			return languages;
		}
	}
}
