/*
 * Imports pattern resource files into a design model and tracks the version of each resource the
 * model already holds. Every public ImportResources overload funnels into the private one with an
 * import time and an optional type. That method skips hosted knowledge bases and re-entrant
 * imports into the same model, then imports each resource that is due at that time and newer than
 * its recorded version. When anything was imported, it re-saves the pattern settings and records
 * the versions. Versions are kept per pattern in one hidden string model property, registered by
 * DefineModelProperties, as "id=version" pairs joined by semicolons.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Definition;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Resources;

namespace Jalnora.Packages.Patterns.Engine
{
	internal static class ResourceManager
	{
		public static void DefineModelProperties()
		{
			string defKey = Jalnora.Common.Properties.DefinitionsHelper.GetPropertiesDefinitionKey<KBModel>();
			PropertiesDefinition prop = new PropertiesDefinition(defKey);
			foreach (PatternDefinition p in PatternEngine.Patterns)
			{
				// One non-browsable string property per pattern, named by its ResourcesKey, is
				// added to the KBModel definition.
				PropDefinition dataCacheProp = new PropDefinition(p.ResourcesKey, typeof(string));
				dataCacheProp.Attributes = new Attribute[] { new System.ComponentModel.BrowsableAttribute(false), };		
				prop.Add(dataCacheProp);
			}
			Package.My.AddPropertiesDefinition(defKey, prop);
		}

		public static bool ImportResources(KBModel model)
		{
			bool imported = true;
			foreach (PatternDefinition pattern in PatternEngine.Patterns)
			{
				// The call sits left of && so every pattern is processed even after a false; the
				// result is true only if every pattern imported something.
				imported = ImportResources(model, pattern, false, PatternResourceImportTime.OpenKB) && imported;
			}

			return imported;
		}

		public static bool ImportResources(KBModel model, Guid type)
		{
			bool imported = true;
			foreach (PatternDefinition pattern in PatternEngine.Patterns)
			{
				imported = ImportResources(model, pattern, false, PatternResourceImportTime.CreateObject, type) && imported;
			}

			return imported;
		}


		public static bool ImportResources(KBModel model, PatternDefinition definition)
		{
			return ImportResources(model, definition, false, PatternResourceImportTime.ApplyPattern);
		}

		public static bool ImportResources(KBModel model, PatternDefinition definition, bool beforeImport)
		{
			// The import time is always BeforeImport here, whatever beforeImport holds.
			return ImportResources(model, definition, beforeImport, PatternResourceImportTime.BeforeImport);
		}

		public static bool ImportResources(KBModel model, PatternDefinition definition, bool beforeImport, PatternResourceImportTime importTime)
		{
			return ImportResources(model, definition, beforeImport, importTime, null);
		}

		private static bool ImportResources(KBModel model, PatternDefinition definition, bool beforeImport, PatternResourceImportTime importTime, Guid? type)
		{
			// Hosted KBs return false before any other check runs.
			if (model.KB.Properties.GetPropertyValue<bool>("HostedKB"))
				return false;

			if (!beforeImport)
			{
				var currentImport = BLServices.KnowledgeManager.GetCurrentImport(model.KB);
				// Returns false when the knowledge manager is already importing into this same
				// model.
				if (currentImport != null && currentImport.Model == model) //avoid recursion
					return false;
			}
			bool updatedResources = false;
			// This check runs after the hosted and re-entrancy checks, so those cases return false
			// instead of throwing.
			if (model.Type != Jalnora.Udm.Framework.ModelType.Design)
				throw new ArgumentException("Model must be a design model");
			ImportOptions importOptions = ImportOptions.NoBackup;
			importOptions.OutputLevel = System.Diagnostics.TraceLevel.Error;
			// Only newer objects are imported, with output limited to errors.
			importOptions.ImportType = ImportType.NewerObjects;
			Version modelResourceVersion = null;
			string filePath;

			foreach (PatternResource resource in definition.Resources)
			{
				if (resource.NeedImportResource(importTime, type))
				{
					modelResourceVersion = GetModelResourceVersion(model, resource);
					// A zero version means nothing is recorded yet; with "1.2" stored, resource
					// version 1.3 is imported and 1.2 is skipped.
					if (modelResourceVersion == VersionString.Zero || resource.Version > modelResourceVersion)
					{
						filePath = Path.Combine(definition.DefinitionBasePath, resource.File);
						CommonServices.Output.AddLine(Messages.FormatImportingResource(resource.File, resource.Version));
						BLServices.KnowledgeManager.ImportFile(filePath, model, importOptions);
						updatedResources = true;
					}
				}
			}
			// Only after at least one import; every resource due at this time then gets its
			// current version recorded, including those skipped as up to date.
			if (updatedResources)
			{
				UpdatePatternSettings(model, definition);
				UpdateResourceVersions(model, definition, importTime, type);
			}
			return updatedResources;
		}

		public static bool HasImportOnBefore(PatternDefinition definition, Guid type)
		{
			foreach (PatternResource resource in definition.Resources)
			{
				if (resource.HasImportOnBefore(type))
					return true;
			}
			return false;
		}

		private static void UpdatePatternSettings(KBModel model, PatternDefinition definition)
		{
			PatternSettings currSettings = PatternSettings.Get(model, definition);
			if (currSettings != null)
			{
				try
				{
					// Errors from this forced save are swallowed, so a failure here does not stop
					// the version update.
					currSettings.Save(KBObjectSavePreferences.ForcedSave);
				}
				catch (Exception)
				{
				}
			}
		}

		private static void UpdateResourceVersions(KBModel model, PatternDefinition definition, PatternResourceImportTime importTime, Guid? type)
		{
			foreach (PatternResource resource in definition.Resources)
			{
				if (resource.NeedImportResource(importTime, type))
				{
					SetModelResourceVersion(model, resource);
				}
			}
			// The model is saved once, after all versions are set.
			model.Save();
		}

		private static Version GetModelResourceVersion(KBModel model, PatternResource resource)
		{
			// The property holds the versions of all of this pattern's resources; a missing id
			// leaves strVersion null before parsing.
			string modelVersions = model.GetPropertyValue<string>(resource.Definition.ResourcesKey);
			var versions = DecodeVersions(modelVersions);
			string strVersion;
			versions.TryGetValue(resource.Id, out strVersion);
			return VersionString.Parse(strVersion);
		}

		private static void SetModelResourceVersion(KBModel model, PatternResource resource)
		{
			string modelVersions = model.GetPropertyValue<string>(resource.Definition.ResourcesKey);
			var versions = DecodeVersions(modelVersions);
			// Read-modify-write keeps the entries of other resource ids intact.
			versions[resource.Id] = resource.Version.ToString();
			modelVersions = EncodeVersions(versions);
			model.SetPropertyValue(resource.Definition.ResourcesKey, modelVersions);
		}

		private static string EncodeVersions(IDictionary<string, string> dict)
		{
			List<string> list = new List<string>();
			foreach (KeyValuePair<string, string> kvp in dict)
			{
				// For example {a: 1.0, b: 2.1} becomes "a=1.0;b=2.1", in dictionary enumeration
				// order.
				string pair = string.Format("{0}={1}", kvp.Key, kvp.Value);
				list.Add(pair);
			}
			return String.Join(";", list.ToArray());
		}

		private static IDictionary<string, string> DecodeVersions(string versions)
		{
			Dictionary<string, string> dict = new Dictionary<string, string>();
			if (!string.IsNullOrEmpty(versions))
			{
				string[] pairs = versions.Split(';');
				foreach (string pair in pairs)
				{
					if (pair.Contains("="))
					{
						// Splits at the first "=", so "x=1=2" gives key "x" and value "1=2"; pairs
						// without "=" are dropped and later duplicates overwrite earlier ones.
						string key = pair.Substring(0, pair.IndexOf("="));
						string value = pair.Substring(pair.IndexOf("=") + 1);
						dict[key] = value;
					}
				}
			}
			return dict;
		}
	}
}
