/*
 * Ensures a knowledge base has smart-device generators and imports any missing themes that pattern
 * settings reference. It also marks procedures and data providers called from event code as REST
 * web services. AddGenerator reads the target model's environments. It creates or updates
 * generator categories in the design model through AddGeneratorCategory and adds matching
 * environments to each prototype model through AddGeneratorIfNeeded. SetCalledProceduresAsRest
 * parses event code for references and updates the objects it finds through SetPropertyValue. The
 * caller owns the lists of processed ids, so repeated calls with the same lists skip objects
 * already changed.
 */
using Jalnora.Packages.Patterns.Objects;
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Collections;
using CaldaTro.Common;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Objects;
using Jalnora.Udm.Framework;
using CaldaTro.Common.ModelParts;
using CaldaTro.Common.Services;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Common.Properties;

namespace Jalnora.Patterns.SmartDevices.Common
{
	public static class BuildHelper
	{
		/// <summary>
		/// Property read from each platform element of a pattern's settings to get its theme
		/// reference.
		/// </summary>
		private const string SETTING_THEME = "ThemeReference";
		/// <summary>
		/// Key set in the current import's context so the theme pass below runs at most once per
		/// import.
		/// </summary>
		private const string IMPORT_PROP_BASIC_THEMES = "BasicThemesImported";
		
		public static void AddGenerator(KBModel model)
		{
			// Generators are registered on the target model (a design model's environments are only
			// its categories, each with the model's generator, when it is read again); prototypes are
			// updated from the design model further down.
			if (model.Environment.TargetModel != null)
				model = model.Environment.TargetModel;

			EnvironmentsPart environments = model.Parts.Get<EnvironmentsPart>();
			if (environments != null)
			{
				KBModel designModel = model.GetDesignModel();

				// Becomes true if any environment already uses the SmartDevice generator;
				// genexusTimestamp then holds the category timestamp of the last such environment.
				bool hasSmartDevices = false;
				DateTime genexusTimestamp = DateTime.MinValue;
				List<string> genNames = new List<string>();
				foreach (GxEnvironment env in environments.Environments)
				{
					if (env.GeneratorType == GeneratorType.SmartDevice)
					{
						hasSmartDevices = true;
						genexusTimestamp = env.EnvironmentCategory.Timestamp;
					}
					else
					{ 
						// Names of the other environments, used to keep the new smart-device name
						// from clashing with them.
						genNames.Add(env.EnvironmentCategory.Name); 
					}
				}
				
				string androidName = "SmartDevices";
				// The counter is appended to the already-extended name: if "SmartDevices" and
				// "SmartDevices0" are both taken, the loop yields "SmartDevices0" and then
				// "SmartDevices01".
				for (int i = 0; genNames.Contains(androidName); i++)
					androidName = androidName + i;

				if (!hasSmartDevices)
				{
					AddGeneratorCategory(designModel, androidName, true, GeneratorType.SmartDevice);
				}
				// Android and ObjectiveC categories are ensured on every call as non-user
				// categories; AddGeneratorCategory saves only when it creates or changes one.
				AddGeneratorCategory(designModel, "Android", false, GeneratorType.Android);
				AddGeneratorCategory(designModel, "ObjectiveC", false, GeneratorType.ObjectiveC);

				if (!hasSmartDevices)
				{
					foreach (KBModel prototype in KBEnvironment.GetPrototypeModels(designModel))
					{
						EnvironmentsPart pEnvironments = prototype.Parts.Get<EnvironmentsPart>();
						// Non-short-circuit | makes all three calls run even after one returns
						// true, and the prototype is saved once if any of them changed it.
						if (AddGeneratorIfNeeded(pEnvironments, androidName, GeneratorType.SmartDevice) | 
							AddGeneratorIfNeeded(pEnvironments, "Android", GeneratorType.Android) |
							AddGeneratorIfNeeded(pEnvironments, "ObjectiveC", GeneratorType.ObjectiveC))
						{
							prototype.Save();
						}
					}
				}

				// When smart devices already exist, the theme pass is skipped, with one exception:
				// an import is in progress, the SmartDevice category is newer than the import's
				// start, and the context flag is not yet set.
				if (hasSmartDevices)
				{
					if (BLServices.IsKnowledgeManagerAvailable)
					{
						IKnowledgeManagerImport currentImport = BLServices.KnowledgeManager.GetCurrentImport(model.KB);
						if (currentImport != null && genexusTimestamp > currentImport.TimestampBeforeImport)
						{
							if (!currentImport.Context.ContainsKey(IMPORT_PROP_BASIC_THEMES))
							{
								currentImport.Context[IMPORT_PROP_BASIC_THEMES] = true;
								hasSmartDevices = false;
							}
						}
					}					
					if (hasSmartDevices)
						return;
				}

				// Theme pass: for every platform of every pattern settings object, a referenced
				// theme missing from the design model is imported from its template file when that
				// file exists.
				foreach (PatternSettings pattern in designModel.GetObjects<PatternSettings>())
				{
					PatternInstanceElement platformsElement = pattern.PatternPart.SelectSingleElement("/Config/Platforms");
					if (platformsElement != null)
					{
						foreach (PatternInstanceElement platformElement in platformsElement.Children)
						{
							KBObjectReference reference = platformElement.Attributes.GetPropertyValue<KBObjectReference>(SETTING_THEME);
							Guid thmId;
							string cmpName;
							// Only references whose composite key decodes to the Theme class go on
							// to the lookup.
							if (reference != null && KBObjectReferenceConverter.GetObjectInfoFromCompositeKey(reference.KeyString, out thmId, out cmpName))
							{
								if (thmId == ObjClass.Theme && Theme.Get(designModel, cmpName) == null)
								{
									ObjectTemplate tmpRef = ObjectDefinitionHelper.LoadDefinitionFor("Theme", cmpName);
									if (tmpRef != null && File.Exists(tmpRef.FileTemplate) && BLServices.IsKnowledgeManagerAvailable)
									{
										BLServices.KnowledgeManager.ImportFile(tmpRef.FileTemplate, designModel, ImportOptions.NoBackup);
									}
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns true when it adds the environment or changes its generator type, so the caller
		/// knows to save; an existing environment of the right type is left alone.
		/// </summary>
		public static bool AddGeneratorIfNeeded(EnvironmentsPart generators, string name, GeneratorType genType)
		{
			GxEnvironment env = generators.GetEnvironment(name);
			if (env == null)
			{
				generators.AddEnvironment(name, (int)genType);
				return true;
			}
			else if (env.GeneratorType != genType)
			{
				env.Generator = (int)genType;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Creates the category if missing, or flips IsUser when it differs; an existing category's
		/// DefaultType is never changed, and nothing is saved when no change is made.
		/// </summary>
		private static void AddGeneratorCategory(KBModel model, string catName, bool isUser, GeneratorType type)
		{
			GeneratorCategory category = GeneratorCategory.GetCategory(model, catName);
			if (category == null)
			{
				category = new GeneratorCategory(model, catName) { IsUser = isUser, DefaultType = (int)type };
			}
			else if (category.IsUser != isUser)
			{
				category.IsUser = isUser;
			}
			else
			{
				return;
			}
			category.Save();
		}

		public static void SetCalledProceduresAsRest(PatternInstance instance, string eventsCode, ParserInfo parserInfo, List<int> alreadyProcessedProc, List<int> alreadyProcessedDPrv)
		{
			if (eventsCode != null)
			{
				// Only instances whose connectivity support is online or inherited have their
				// callees changed.
				if (Equals(((PropertiesObject)instance).GetPropertyValue("idConnectivitySupport"), "idOnline") || Equals(((PropertiesObject)instance).GetPropertyValue("idConnectivitySupport"), "idInherit"))
				{
					IParserEngine service = CalroRaServices.Language.CreateEngine();
					foreach (Jalnora.Udm.Framework.References.EntityReference reference in SourceHelper.GetReferences(service, eventsCode, parserInfo, instance.Model, instance.Key))
					{
						if (reference.To.Type == ObjClass.Procedure && !alreadyProcessedProc.Contains(reference.To.Id))
						{
							KBObject proc = instance.Model.Objects.Get(reference.To);
							// Only procedures whose web-service property still has its default
							// value are changed, so explicit settings are kept; the id is recorded
							// only in that case.
							if (proc.IsPropertyDefault("idISPRCWEBSERVICE"))
							{
								SetPropertyValue(proc, "idISPRCWEBSERVICE", true);
								SetPropertyValue(proc, "REST", true);
								alreadyProcessedProc.Add(reference.To.Id);
								proc.Save();
							}
						}
						else if (reference.To.Type == ObjClass.DataProvider && !alreadyProcessedDPrv.Contains(reference.To.Id))
						{
							KBObject dprn = instance.Model.Objects.Get(reference.To);
							if (dprn.IsPropertyDefault("idISWEBSERVICE"))
							{
								SetPropertyValue(dprn, "idISWEBSERVICE", true);
								SetPropertyValue(dprn, "DPRV_WSPROTOCOL", "REST");
								alreadyProcessedDPrv.Add(reference.To.Id);
								dprn.Save();
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Writes only when the value differs by Equals on the old value; a null old value always
		/// leads to a write.
		/// </summary>
		public static void SetPropertyValue(KBObject kbObject, string propertyName, object propertyValue)
		{
			object oldValue = kbObject.GetPropertyValue(propertyName);
			if (oldValue == null || !oldValue.Equals(propertyValue))
			{
				kbObject.SetPropertyValue(propertyName, propertyValue);
			}
		}
	}
}
