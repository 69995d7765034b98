/*
 * Turns a pattern instance into KB objects and generated files. Each pattern object or file picks
 * its target elements by its query expression, or uses the root element when there is none. It
 * then creates or updates one object, or renders one template, per element. Existing objects are
 * looked up first, and they are renamed, redescribed and linked to the element and to default
 * providers. Each part's template is then stored as provider data, and in static mode the defaults
 * are calculated at once.
 */
using Jalnora.Architecture.BL.Management;
using Jalnora.Architecture.Common.Defaults;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Collections;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Templates;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Definition;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Resources;
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Jalnora.Packages.Patterns.Engine
{
	internal static class PatternInstanceGenerator
	{
		/// <summary>
		/// Nothing is generated without a type descriptor. A non-multiple object uses only the
		/// first matching element, and elements whose generation returns null are left out.
		/// </summary>
		public static IList<InstanceObject> GenerateObjects(IPatternBuildProcess buildProcess, PatternModel patternModel, PatternInstance instance, PatternObject patternObject, ApplySettings settings)
		{
			if (instance == null)
				throw new ArgumentNullException("instance");

			BaseCollection<InstanceObject> instanceObjects = new BaseCollection<InstanceObject>();

			if (patternObject.TypeDescriptor != null)
			{
				if (!string.IsNullOrEmpty(patternObject.QueryExpression))
				{
					IBaseCollection<PatternInstanceElement> elements = instance.PatternPart.SelectElements(patternObject.QueryExpression);
					if (elements.Count > 0)
					{
						if (patternObject.Multiple)
						{
							foreach (PatternInstanceElement element in elements)
							{
								InstanceObject instanceObject = GenerateObject(buildProcess, patternModel, patternObject, instance, element, settings);
								if (instanceObject != null)
									instanceObjects.Add(instanceObject);
							}
						}
						else if (elements.Count > 0)
						{
							InstanceObject instanceObject = GenerateObject(buildProcess, patternModel, patternObject, instance, elements[0], settings);
							if (instanceObject != null)
								instanceObjects.Add(instanceObject);
						}
					}
				}
				else //Global element
				{
					InstanceObject instanceObject = GenerateObject(buildProcess, patternModel, patternObject, instance, instance.PatternPart.RootElement, settings);
					if (instanceObject != null)
						instanceObjects.Add(instanceObject);
				}
			}

			return instanceObjects;
		}

		public static InstanceObject GenerateObject(IPatternBuildProcess buildProcess, PatternModel patternModel, PatternObject patternObject, PatternInstance instance, PatternInstanceElement element, ApplySettings settings)
		{
			InstanceObject instanceObject = new InstanceObject(patternObject, patternModel.BaseModel, instance, element);
			// The build process may veto generation here by clearing Generate, before the KB is
			// touched.
			buildProcess.BeforeGenerateObject(instance, instanceObject);
			if (!instanceObject.Generate)
				return null;

			if (string.IsNullOrEmpty(instanceObject.Name))
				throw new PatternApplicationException(Messages.PatternObjectNameEmpty);

			KBObject genObject;
			bool currentlyDefault = true;
			// The default state is captured from the existing object so that it is kept when the
			// template is stored.
			KBObject existingObject = GetObject(patternModel.Model, instanceObject, settings);
			if (existingObject != null)
			{
				genObject = existingObject;
				currentlyDefault = genObject.IsDefault;
				string newName = instanceObject.Name;
				if (genObject.Name != newName)
				{
					// The pattern model is told of the rename before Name changes, and the flag
					// records the qualified name from before the rename.
					patternModel.RenameObject(patternObject, genObject, newName);
					genObject.Flags["ConvertedNameFrom"] = genObject.QualifiedName.ToString();
					genObject.Name = newName;
				}
				// A null description in the instance leaves the object's description as it is.
				if (instanceObject.Description != null &&
					genObject.Description != instanceObject.Description)
				{
					genObject.Description = instanceObject.Description;
				}
			}
			else
			{
				// A global object is only updated, never created, so a missing one yields null.
				if (patternObject.Global)
				{
					return null;
				}

				string name = instanceObject.Name;
				genObject = patternObject.TypeDescriptor.CreateInstance(patternModel.Model);
				genObject.Name = name;
				if (instanceObject.Description != null)
				{
					genObject.Description = instanceObject.Description;
				}
				genObject.IsDefault = true;
				patternModel.AddObject(patternObject, genObject);
			}

			// Non-global objects are linked both to their element, under the pattern object, and
			// to the default provider for the instance.
			if (!patternObject.Global)
			{
				element.Objects[patternObject] = genObject;
			}

			if (!patternObject.Global)
			{
				DefaultProvider.SetObjectInstance(genObject, instance, element, patternObject);
			}

			// The template is stored as provider data under the definition name. IsDefault is set
			// again only if the object was default before, and a new object always was.
			if (!string.IsNullOrEmpty(patternObject.Template))
			{
				genObject.Default.SetProviderData(patternObject.Definition.Name, patternObject.Template);
				if (currentlyDefault)
				{
					genObject.IsDefault = true;
				}
			}

			genObject.SetPropertyValue("IsGeneratedObject", true);
			if (patternObject.IsComponent)
			{
				genObject.SetPropertyValue("IsObjectComponent", true);
			}

			List<KBObjectPart> templateParts = new List<KBObjectPart>();
			foreach (PatternObjectPart part in patternObject.Parts)
			{
				KBObjectPart objectPart;
				// Parts with an empty type, or that the object lacks, are skipped.
				if (part.Type != Guid.Empty && genObject.Parts.TryGetValue(part.Type, out objectPart))
				{
					// The part's default state (IsDefault, its providers' data) is kept in properties it must define.
					EntityDefault.AddPropertyDefinition(objectPart);
					genObject.Parts.SetDefaultProviderData(part.Type, patternObject.Definition.Name, part.Template);
					// A new object's parts start in their default state, so their templates fill them.
					if (settings.ForceDefault || existingObject == null)
					{
						genObject.Parts.SetIsDefault(part.Type, true);
					}
					templateParts.Add(objectPart);
				}
			}

			// In dynamic mode the defaults are left to be calculated when they are read.
			if (!PatternMode.IsDynamic(patternModel.Model, patternObject.Definition))
			{
				genObject.Parts.RecalculateDefaults();
				// The parts still in their default state are calculated now, from their templates (in dynamic mode they
				// are when read).
				foreach (IApplyDefaultTarget target in templateParts)
				{
					if (target.CanCalculateDefault())
						target.CalculateDefault();
				}
			}

			instanceObject.GeneratedObject = genObject;
			return instanceObject;
		}

		/// <summary>
		/// When importing, the object is found by type and qualified name in its module through
		/// InstanceImport. Otherwise the element's stored object is tried first and then the
		/// model's lookup by type and qualified name.
		/// </summary>
		private static KBObject GetObject(KBModel model, InstanceObject instanceObject, ApplySettings settings)
		{
			if (settings.ImportingInstance)
			{
				KBObjectNameKey key = new KBObjectNameKey(model, instanceObject.Type, instanceObject.QualifiedName);
				return InstanceImport.GetObject(key, instanceObject.QualifiedName.GetModule(model));
			}
			else
			{
				KBObject existing;
				if (instanceObject.Element != null && instanceObject.Element.Objects.TryGetValue(model, instanceObject.Object, out existing))
					return existing;
				else
				{
					return model.Objects.Get(instanceObject.Type, instanceObject.QualifiedName);
				}
			}
		}

		/// <summary>
		/// Mirrors GenerateObjects, but the check is for a template rather than a type descriptor.
		/// </summary>
		public static IList<InstanceFile> GenerateFiles(IPatternBuildProcess buildProcess, PatternModel patternModel, PatternInstance instance, PatternFile patternFile, ApplySettings settings)
		{
			if (instance == null)
				throw new ArgumentNullException("instance");

			BaseCollection<InstanceFile> instanceFiles = new BaseCollection<InstanceFile>();

			if (patternFile.Template != null)
			{
				if (!string.IsNullOrEmpty(patternFile.QueryExpression))
				{
					IBaseCollection<PatternInstanceElement> elements = instance.PatternPart.SelectElements(patternFile.QueryExpression);
					if (elements.Count > 0)
					{
						if (patternFile.Multiple)
						{
							foreach (PatternInstanceElement element in elements)
							{
								InstanceFile instanceFile = GenerateFile(buildProcess, patternModel, patternFile, instance, element, settings);
								if (instanceFile != null)
									instanceFiles.Add(instanceFile);
							}
						}
						else if (elements.Count > 0)
						{
							InstanceFile instanceFile = GenerateFile(buildProcess, patternModel, patternFile, instance, elements[0], settings);
							if (instanceFile != null)
								instanceFiles.Add(instanceFile);
						}
					}
				}
				else //Global element
				{
					InstanceFile instanceFile = GenerateFile(buildProcess, patternModel, patternFile, instance, instance.PatternPart.RootElement, settings);
					if (instanceFile != null)
						instanceFiles.Add(instanceFile);
				}
			}

			return instanceFiles;
		}

		/// <summary>
		/// Unlike GenerateObject, the build process has no hook here; only the file's own Generate
		/// flag can skip it.
		/// </summary>
		public static InstanceFile GenerateFile(IPatternBuildProcess buildProcess, PatternModel patternModel, PatternFile patternFile, PatternInstance instance, PatternInstanceElement element, ApplySettings settings)
		{
			InstanceFile instanceFile = new InstanceFile(patternFile, patternModel.BaseModel, instance, element);
			if (!instanceFile.Generate)
				return null;

			if (string.IsNullOrEmpty(instanceFile.Name))
				throw new PatternApplicationException(Messages.PatternObjectNameEmpty);

			KBModel environmentModel = instance.Model.Environment.TargetModel;
			// The output goes under KB location plus target path: location "KB", target "Web" and
			// output "a/b.txt" give "KB/Web/a/b.txt". A rooted Output replaces that base, since
			// Path.Combine works that way.
			string modelPath = Path.Combine(instance.KB.Location, environmentModel.TargetPath);
			string patternPath = instance.Definition.DefinitionBasePath;

			//Generate the file
			List<string> messages;
			Generator.GeneratorParameters generationParams = new Generator.GeneratorParameters();
			DefaultProvider.PrepareTemplateParameters(generationParams);
			// An encoding is set only when the file names one; otherwise the generator's default
			// applies.
			if (instanceFile.Encoding != null && instanceFile.Encoding.Length > 0)
			{
				generationParams.Encoding = Encoding.GetEncoding(instanceFile.Encoding);
			}
			IPatternTemplateHelper templateSupport = instance.Definition.PatternImplementation.GetTemplateHelper();
			templateSupport.SetParameters(generationParams, instance, element);
			string outputFile = Path.Combine(modelPath, instanceFile.Output);
			if (!Directory.Exists(Path.GetDirectoryName(outputFile)))
			{
				Directory.CreateDirectory(Path.GetDirectoryName(outputFile));
			}

			string templateFile = Path.Combine(patternPath, patternFile.Template);
			Generator.GenerateFile(templateFile, outputFile, generationParams, out messages);
			// Any generator messages are joined with no separator and thrown as a single
			// GxException, so the file counts as failed.
			if (messages != null && messages.Count > 0)
			{
				string message = string.Join(string.Empty, messages.ToArray());
				throw new GxException(message);
			}

			return instanceFile;
		}
	}
}
