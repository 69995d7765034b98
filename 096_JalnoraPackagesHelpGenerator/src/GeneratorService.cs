/*
 * Generates help output for one or all languages in a model and imports help for a single language
 * from a file on disk. Generate works out the language choice from the options, lets a batch
 * reference override it when the language property is left at its default, and then runs a
 * per-language generator inside its own output section. Each language that succeeds gets its help
 * date stamped. The call returns false if any language fails. Object requests raised by each
 * per-language generator are re-raised through this service's KBObjectRequest event.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.HelpGenerator.Options.Types;
using Jalnora.Packages.HelpGenerator.Resources;
using Jalnora.Common.Diagnostics;
using Jalnora.Common;
using CaldaTro.Common;
using Jalnora.Udm.Framework;
using Jalnora.Common.Exceptions;
using CaldaTro.Common.CustomTypes;

namespace Jalnora.Packages.HelpGenerator
{
	[Guid("B2795245-EDC0-4066-8468-0C2BEEE852E8")]
	public class GeneratorService : AbstractService, IHelpGeneratorService
	{
		#region IHelpGeneratorService Members
		public event EventHandler<KBObjectStatusArgs> KBObjectRequest;

		public bool Generate(ApplicationHelpGeneratorOptions options)
		{
			return Generate(options, new ProgressListener());
		}

		public bool Generate(ApplicationHelpGeneratorOptions options, IProgressListener listener)
		{
			bool ok = true;

            CommonServices.Output.AddLine(Messages.GenerationInitialization);

            KBModel model = options.KB.DesignModel;
			HelpGeneratorLanguageType languageType = options.GetPropertyValue<HelpGeneratorLanguageType>("HelpGeneratorLanguage");

			// A missing language type, or one with no Language that is not the all-languages
			// value, stops generation with an exception before anything is written.
			if (languageType == null || (languageType.Language == null && languageType != HelpGeneratorLanguageType.AllLanguages))
			{
				throw new System.Exception(Messages.GenerationInvalidLanguage);
			}
			
			// A batch language reference is used only while the language option is at its default.
			// "*All" is matched case-insensitively, and an unknown key leaves the earlier choice
			// in place.
			if(options.IsPropertyDefault("HelpGeneratorLanguage"))
			{
				string refLanguageKey = options.GetPropertyValue<string>("BatchLanguageReference");
				if (!string.IsNullOrEmpty(refLanguageKey))
				{
					if (string.Compare(refLanguageKey, "*All", true) == 0)
					{
						languageType = HelpGeneratorLanguageType.AllLanguages;
					}
					else
					{
						Language language = Language.Get(model, refLanguageKey);

						if (language != null)
						{
							languageType = new HelpGeneratorLanguageType(new LanguageReference(language.Key, language.Name));
						}
					}
				}
			}

			IEnumerable<Language> languages;
			if (languageType == HelpGeneratorLanguageType.AllLanguages)
			{
				languages = Language.GetAll(model);
			}
			else
			{
				List<Language> list = new List<Language>();
				// If the key no longer resolves to a Language, the list stays empty, the loop
				// below never runs, and Generate returns true.
				Language singleLanguage = KBObject.Get(model, languageType.Language.ObjKey) as Language;
				if (singleLanguage != null)
				{
					list.Add(singleLanguage);
				}

				languages = list;
			}
			// The timestamp is captured once, in UTC, so every language generated in this call is
			// stamped with the same help date.
			DateTime updateDateTimeUTC = DateTime.Now.ToUniversalTime();
			string revision = Jalnora.Common.ProductVersionHelper.Info.VersionNumber;
			foreach (Language kbLanguage in languages)
			{
                listener.NotifyMessageEx(MessageType.Normal, Messages.FormatHelpForLanguage(kbLanguage.Name));
				
                bool langOk = GenerateHelpForLanguage(model, kbLanguage, options, listener, revision);

				// A failed language is not stamped and makes the overall result false, but the
				// loop still goes on to the remaining languages.
				if (langOk)
					kbLanguage.SaveModelEntityDate(ModelEntityDateType.HelpDate, 0, updateDateTimeUTC);
				else
					ok = false;
			}

			return ok;
		}
		public bool Import(string gxlFileName, ApplicationHelpImportOptions options)
		{
			return Import(gxlFileName, options, new ProgressListener());
		}

		public bool Import(string gxlFileName, ApplicationHelpImportOptions options, IProgressListener listener)
		{
			bool ok = true;

			// A missing or empty file name is reported as an error and returns false, whereas an
			// invalid language below throws.
			if(string.IsNullOrEmpty(gxlFileName)||!System.IO.File.Exists(gxlFileName))
			{
				CommonServices.Output.AddErrorLine(Messages.FormatGxlFileDoesNotExist(gxlFileName));
				ok = false;
			}
			else
			{
				KBModel model = options.KB.DesignModel;

				LanguageReference languageReference = options.GetPropertyValue<LanguageReference>("HelpImportLanguage");

				if(languageReference == null || languageReference.ObjKey == null)
				{
					throw new System.Exception(Messages.GenerationInvalidLanguage);
				}

				Language docLanguage = KBObject.Get(model, languageReference.ObjKey) as Language;
				if(docLanguage== null)
				{
					throw new System.Exception(Messages.GenerationInvalidLanguage);
				}

				CommonServices.Output.AddLine(Messages.FormatImportingHelpForLanguage(docLanguage.Name));
				// The importer is disposed when the using block ends, whatever Import returns.
				using (ImportHelp importer = new ImportHelp(docLanguage, gxlFileName))
				{
					ok = importer.Import(listener);
				}
			}
			return ok;
		}
		#endregion
		
		#region private 
		private bool GenerateHelpForLanguage(KBModel model, Language kbLanguage, ApplicationHelpGeneratorOptions options, IProgressListener listener, string revision)
		{
			bool ok = true;
			
			string title = String.Format("Help Generation for language '{0}'", kbLanguage.Name);
			string description = Messages.FormatOutputSectionHelpGenerationForLanguage(kbLanguage.Name);

			CommonServices.Output.StartSection(title, description);
			using (HelpGenerator generator = new HelpGenerator(model, kbLanguage, options, listener))
			{
				// The handler is attached only for the length of Generate, so requests raised
				// during generation reach this service's subscribers. The removal works because
				// delegates that wrap the same method on the same target compare equal.
				generator.KBObjectRequest += new EventHandler<KBObjectStatusArgs>(Generator_KBObjectRequest);
				ok = generator.Generate(revision);
				generator.KBObjectRequest -= new EventHandler<KBObjectStatusArgs>(Generator_KBObjectRequest);
			}

			// The section is closed with the per-language result, so the output shows whether that
			// language succeeded.
			CommonServices.Output.EndSection(title, description, ok);
			return ok;
		}
		#endregion

		#region Events
		private void Generator_KBObjectRequest(object sender, KBObjectStatusArgs e)
		{
			OnKBObjectRequest(e);
		}
		#endregion

		#region Event Launchers
		private void OnKBObjectRequest(KBObjectStatusArgs args)
		{
			// The event is raised only when it has subscribers, and the sender is this service
			// rather than the per-language generator.
			if (this.KBObjectRequest != null)
				this.KBObjectRequest(this, args);
		}
		#endregion
	}
}
