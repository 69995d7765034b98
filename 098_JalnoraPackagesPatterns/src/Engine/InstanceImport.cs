/*
 * Imports pattern instances from XML instance files into a knowledge base model, and checks
 * whether a file is such an instance file. ImportFiles validates the parameters once and imports
 * the pattern's resources. For each file it then loads the XML, wraps it in an OldInstanceFile and
 * sends it to the parented route when the pattern declares parent types, otherwise to the
 * standalone route. Both routes run the same steps in order: the helper converts the document,
 * ReadInstance fills the pattern part and repairs broken references, the helper post-converts the
 * instance, and SaveInstance validates, saves, applies the pattern and deletes the objects the
 * helper reports as obsolete. The pattern's import helper, obtained through CreateHelper, drives
 * these decisions, and OldInstanceFileInfo carries what IsInstanceFile finds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Jalnora.Packages.Patterns.Engine
{
	using Jalnora.Common.Diagnostics;
	using Jalnora.Common.Exceptions;
	using Jalnora.Common.Helpers.Strings;
	using Jalnora.Common.Properties;
	using Jalnora.Common.Tracing;
    using Jalnora.Common.XmlSerialization;

	using Jalnora.Architecture.Common.Objects;
    using Jalnora.Architecture.Common.Services;
    using Jalnora.Architecture.Common.Properties;
	using CaldaTro.Common;

	using Jalnora.Packages.Patterns.Custom;
	using Jalnora.Packages.Patterns.Definition;
	using Jalnora.Packages.Patterns.Objects;
	using Jalnora.Packages.Patterns.Resources;


	internal static class InstanceImport
	{
		/// <summary>
		/// Returns true only if no exception occurs. A failure in one file is written to output and
		/// the loop goes on to the next file, but a failure in parameter validation or resource
		/// import stops every file. The finally block closes the output section in all cases and
		/// passes it the final result.
		/// </summary>
		public static bool ImportFiles(KBModel model, PatternDefinition pattern, ICollection<string> filenames, PropertiesObject parameters)
		{
			bool ret = true;

			CommonServices.Output.StartSection(string.Format("Pattern instance import ({0})", pattern.Description), Messages.FormatSectionPatternImport(pattern.Description));

			try
			{
				// Validation runs once for the whole batch, before any file is read, so missing or
				// invalid parameters abort the import before this method changes anything.
				ValidateParameters(pattern, parameters);

				// Ensure that all the resources are imported.
				ResourceManager.ImportResources(model.GetDesignModel(), pattern);

				foreach (string filename in filenames)
				{
                    CommonServices.Output.AddLine(Messages.FormatImportingInstanceFile(filename));

					try
					{
                        // Any exception while resolving the ImportModule parameter, including a
                        // failed cast to Module, is caught by the per-file handler and marks only
                        // that file as failed.
                        Module baseModule = (Module)parameters.GetPropertyValue<KBObjectReference>("ImportModule").GetKBObject(model);
						ImportFile(model, baseModule, pattern, filename, parameters);
					}
					catch (Exception ex)
					{
						CommonServices.Output.AddErrorLine(ex);
						ret = false;
					}
				}
			}
			catch (Exception ex)
			{
				CommonServices.Output.AddErrorLine(ex);
				ret = false;
			}
			finally
			{
				CommonServices.Output.EndSection(string.Format("Pattern instance import ({0})", pattern.Description), Messages.FormatSectionPatternImport(pattern.Description), ret);
			}

			return ret;
		}
		
		/// <summary>
		/// An empty filename throws ArgumentNullException before the try block, so it is not
		/// wrapped. Any later failure is logged with its original exception and rethrown as a
		/// PatternException that names the pattern and the file.
		/// </summary>
		private static void ImportFile(KBModel model, Module baseModule, PatternDefinition pattern, string filename, PropertiesObject parameters)
		{
			if (string.IsNullOrEmpty(filename))
				throw new ArgumentNullException("filename");

			try
			{
				if (!File.Exists(filename))
					throw new FileNotFoundException(Messages.FormatImportErrorFileNotFound(filename));

				// Create helper.
				IPatternImportHelper helper = CreateHelper(pattern);

				// Load instance file.
				System.Version instanceVersion;
				// The returned document holds only the first child of the Pattern root, and
				// instanceVersion comes from the root's Version attribute.
				XmlDocument document = LoadXmlDocument(filename, out instanceVersion);
				OldInstanceFile instanceFile = new OldInstanceFile(filename, document, instanceVersion, parameters);

                // Determine instance type.
			    if (pattern.ParentTypes.Count > 0)
				    ImportParentedInstance(model, baseModule, pattern, helper, instanceFile);
			    else
				    ImportStandaloneInstance(model, baseModule, pattern, helper, instanceFile);
			}
			catch (Exception ex)
			{
				var ex2 = new PatternException(Messages.FormatImportErrorBase(pattern.Description, filename), ex);
				ExceptionManager.LogException(ex);
				throw ex2;
			}
		}

		/// <summary>
		/// Checks run only when the helper says it requires parameters and also supplies their
		/// definitions. Each definition must have a descriptor in parameters, and the descriptor
		/// must accept its current value. The first failure throws, and a rejected null value is
		/// reported with the Unknown message text.
		/// </summary>
		private static void ValidateParameters(PatternDefinition pattern, PropertiesObject parameters)
		{
			IPatternImportHelper helper = CreateHelper(pattern);

			PropDefinitionCollection properties;
			if (helper.RequiresParameters(out properties) && properties != null)
			{
				if (parameters == null)
					throw new PatternException(Messages.FormatImportErrorNoParameters(pattern.Description));

				foreach (PropDefinition definition in properties)
				{
					PropertyManager.PropertySpecDescriptor descriptor = parameters.GetPropertyDescriptor(
						definition.Name);

					if (descriptor == null)
						throw new PatternException(Messages.FormatImportErrorParameterMissing(pattern.Description, definition.Name));

					object value = descriptor.Value;

					if (!descriptor.IsValidValue(value))
						throw new PatternException(Messages.FormatImportErrorParameterInvalid(
							pattern.Description, definition.Name, value ?? Messages.Unknown));
				}
			}
		}

		/// <summary>
		/// Every import path depends on the pattern's helper, so a null pattern or a missing helper
		/// throws here, before any import work starts.
		/// </summary>
		private static IPatternImportHelper CreateHelper(PatternDefinition pattern)
		{
			if (pattern == null)
				throw new ArgumentNullException("pattern");

			IPatternImportHelper helper = pattern.PatternImplementation.GetImportHelper();
			
			if (helper == null)
				throw new PatternDefinitionException(Messages.ImportErrorNoHelper);

			return helper;
		}

		/// <summary>
		/// Never throws: any failure is traced and returned as false, and instanceInfo may already
		/// be assigned when that happens. Returns true once the file loads as a Pattern document,
		/// even if there is no helper or no existing instance is found. CurrentInstance is set only
		/// when a parent object resolves or when a non-parented pattern's helper reports a
		/// standalone name.
		/// </summary>
		public static bool IsInstanceFile(KBModel model, PatternDefinition pattern, string filename, Module baseModule, out OldInstanceFileInfo instanceInfo)
		{
			instanceInfo = null;

			try
			{
				if (!File.Exists(filename))
					return false;

				// Load instance file.
				System.Version instanceVersion;
				XmlDocument document = LoadXmlDocument(filename, out instanceVersion);
				instanceInfo = new OldInstanceFileInfo(pattern, filename);

				IPatternImportHelper helper = pattern.PatternImplementation.GetImportHelper();

				if (helper != null)
				{
					// Parameters are null here because the file is only being inspected.
					OldInstanceFile instanceFile = new OldInstanceFile(filename, document, instanceVersion, null);

					KBObjectNameKey parentKey = helper.GetParentObject(model, baseModule, instanceFile);
					if (parentKey != null)
					{
						instanceInfo.ParentObject = GetObject(parentKey, baseModule);
						if (instanceInfo.ParentObject != null)
						{
                            instanceInfo.CurrentInstance = PatternInstance.Get(instanceInfo.ParentObject, pattern.Id);
						}
					}
					else if (!pattern.IsParented && helper.IsStandaloneInstance(model, baseModule, instanceFile, out QualifiedName fullName))
					{
						instanceInfo.CurrentInstance = PatternInstance.Get(model, pattern.Id, fullName);
					}
				}

				return true;
			}
			catch (Exception ex)
			{
				TraceManager.Error("Could not resolve IsInstanceFile", ex);
				return false;
			}
		}

		/// <summary>
		/// A load error becomes a PatternException that wraps the XML error. The root element must
		/// be named Pattern, and a missing Version attribute gives VersionString.Zero. The first
		/// child of the root is cast to XmlElement, so a first child that is not an element makes
		/// the cast throw InvalidCastException.
		/// </summary>
		private static XmlDocument LoadXmlDocument(string filename, out System.Version version)
		{
			XmlDocument document = new XmlDocument();
			
			try
			{
				document.Load(filename);
			}
			catch (Exception ex)
			{
				throw new PatternException(Messages.ImportErrorLoadXml, ex);
			}

			// Make sure it is a Pattern file.
			if (document.DocumentElement.Name != "Pattern")
				throw new PatternException(Messages.ImportErrorNotAnInstanceFile);
			
			var versionAttribute = document.DocumentElement.Attributes["Version"];
			
			if (versionAttribute != null)
				version = VersionString.Parse(versionAttribute.Value);
			else
				version = VersionString.Zero;

			XmlElement element = (XmlElement) document.DocumentElement.FirstChild;
			
			if (element == null)
				throw new PatternException(Messages.ImportErrorNotAnInstanceFile);
			
			// ImportNode with deep copy is needed because a node owned by one XmlDocument cannot
			// be appended to another. The result is a document whose root is the instance element
			// alone.
			XmlDocument importDocument = new XmlDocument();
			XmlNode newNode = importDocument.ImportNode(element, true);
			importDocument.AppendChild(newNode);
			return importDocument;
		}

		/// <summary>
		/// A pattern that declares parent types but is not parented is sent to the standalone route
		/// when the helper finds a standalone instance in the file. Otherwise the parent key, the
		/// parent object, its PatternVirtualPart and this pattern's item must each exist, or a
		/// PatternException is thrown. ApplyPattern is switched on for the item before the data is
		/// read, and the parent object is what gets saved.
		/// </summary>
		private static void ImportParentedInstance(KBModel model, Module baseModule, PatternDefinition pattern, IPatternImportHelper helper, OldInstanceFile instanceFile)
		{
			QualifiedName instanceName;
			if (!pattern.IsParented && helper.IsStandaloneInstance(model, baseModule, instanceFile, out instanceName))
			{
				ImportStandaloneInstance(model, baseModule, pattern, helper, instanceFile);
				return;
			}

			KBObjectNameKey parentKey = helper.GetParentObject(model, baseModule, instanceFile);
			if (parentKey == null)
				throw new PatternException(Messages.ImportErrorNoParentObject);

			// Get parent object.
			KBObject parentObject = GetObject(parentKey, baseModule);
			if (parentObject == null)
				throw new PatternException(Messages.FormatImportErrorParentObjectNotFound(parentKey.GetFullName()));

			// Get virtual part.
			PatternVirtualPart vpart = parentObject.Parts.Get<PatternVirtualPart>();
			if (vpart == null)
				throw new PatternException(Messages.FormatImportErrorParentNotSupported(parentObject.GetFullName()));

			// Get pattern instance.
			PatternVirtualPartItem instance = vpart.GetPatternItem(pattern);
			if (instance == null)
				throw new PatternException(Messages.FormatImportErrorParentNotSupported(parentObject.GetFullName()));

			// Enable pattern.
			instance.ApplyPattern = true;

			// Convert document.
			helper.ConvertDocument(instanceFile);

			// Read instance data.
			ReadInstance(helper, baseModule, instance.PatternInstance, instanceFile.Document);
			
			// Post convert instance.
			helper.PostConvertInstance(instance.PatternInstance, instanceFile);
			
			// Save instance.
			SaveInstance(helper, parentObject, baseModule, instance.PatternInstance, instanceFile);
		}

		/// <summary>
		/// Fails unless the helper reports a standalone instance with a non-null name. An existing
		/// instance with that name is updated in place. Otherwise a new one is created in the
		/// module taken from the qualified name, falling back to baseModule and then to the model's
		/// root module. Passing a null parent to SaveInstance makes the instance save itself.
		/// </summary>
		private static void ImportStandaloneInstance(KBModel model, Module baseModule, PatternDefinition pattern, IPatternImportHelper helper, OldInstanceFile instanceFile)
		{
			QualifiedName instanceName;
			if (!helper.IsStandaloneInstance(model, baseModule, instanceFile, out instanceName) || instanceName == null)
				throw new PatternException(Messages.ImportErrorNotAStandaloneInstance);

			// Locate instance.
            PatternInstance instance = PatternInstance.Get(model, pattern.Id, instanceName);

			if (instance == null)
			{
				// Create new instance.
                instance = new PatternInstance(model, pattern.Id);
                
                // Get base module.
                Module module = instanceName.GetModule(model);
				if (module == null)
					module = baseModule ?? model.RootModule;
                instance.Module = module;

				instance.Name = instanceName.ObjectName;
			}

			// Convert document.
			helper.ConvertDocument(instanceFile);
			
			// Read instance data.
			ReadInstance(helper, baseModule, instance, instanceFile.Document);
			
			// Post convert instance.
			helper.PostConvertInstance(instance, instanceFile);
			
			// Save instance.
			SaveInstance(helper, null, baseModule, instance, instanceFile);
		}

		/// <summary>
		/// The part is read with the helper's InstanceVersion in the import/export format. Every
		/// element is then scanned for reference attributes that came out null but still hold a raw
		/// value from a failed deserialization, or have a base value. Those are retried with
		/// TryFixReference, and any that stay unresolved remain null.
		/// </summary>
		private static void ReadInstance(IPatternImportHelper helper, Module baseModule, PatternInstance instance, XmlDocument document)
		{
			// Read pattern part.
			PatternBasePart.ReadFrom(instance.PatternPart, document, helper.InstanceVersion, SerializationFormat.ImportExport);

			foreach (PatternInstanceElement element in instance.PatternPart.SelectElements("//*"))
			{
				foreach (var attribute in element.Specification.Attributes)
				{
					// Fix references.
					if (attribute.IsReferenceType() && attribute.GetValue(element) == null)
					{
						if (element.Attributes.GetDeserializationErrorValue(attribute) != null || attribute.GetBaseValue(element) != null)
						{
							PatternElementAttributePosition attributePosition = new PatternElementAttributePosition(element, attribute);
							TryFixReference(element, attributePosition, baseModule);
						}
					}
				}
			}
		}

		/// <summary>
		/// The raw deserialization text is used first, then the key string of the base reference.
		/// That value is parsed as an object name key. If the key has no type (an empty Guid), each
		/// type the attribute may reference is tried with the name placed in baseModule, stopping
		/// at the first match. Otherwise the key is looked up directly. A found object is written
		/// into the attribute and the method returns true, while false leaves the element
		/// unchanged.
		/// </summary>
		private static bool TryFixReference(PatternInstanceElement element, PatternElementAttributePosition position, Module baseModule)
		{
			KBObject kbObject = null;

			KBObjectNameKey keyOld = null;
			string value = element.Attributes.GetDeserializationErrorValue(position.Attribute);
			if (value == null && position.Attribute.GetBaseValue<KBObjectReference>(element) != null)
				value = position.Attribute.GetBaseValue<KBObjectReference>(element).KeyString;
			
			if (value != null && KBObjectNameKey.TryParse(value, element.Instance.Model, out keyOld))
			{
				if (keyOld.Type == Guid.Empty)
				{
					// Try all types.
					foreach (var kbObjectType in position.Attribute.GetReferenceInfo().Types)
					{
						KBObjectNameKey key = new KBObjectNameKey(element.Instance.Model, kbObjectType.Id, new QualifiedName(baseModule, keyOld.ObjectName));
						kbObject = GetObject(key, keyOld.QualifiedName.GetModule(element.Instance.Model));
						if (kbObject != null)
							break;
					}
				}
				else
				{
					kbObject = GetObject(keyOld, baseModule);
				}
			}

			if (kbObject != null)
			{
				var key = new KBObjectNameKey(kbObject);
				element.Attributes.SetPropertyValue(position.Attribute.Name, kbObject);
				return true;
			}

			return false;
		}
		
		/// <summary>
		/// The exact key is tried first. If nothing is found and the type has a compatibility
		/// prefix, each prefix is tried in baseModule: first with the prefix added, then with it
		/// removed when the name starts with it and is longer than it. For example, prefix X with
		/// name XAbc tries XXAbc and then Abc. Procedures also try R after the type's own prefix.
		/// </summary>
		internal static KBObject GetObject(KBObjectNameKey key, Module baseModule)
		{
			KBObject obj = KBObject.Get(key.Model, key.Type, key.QualifiedName);
			if (obj == null && key.TypeDescriptor != null && !string.IsNullOrEmpty(key.TypeDescriptor.CompatibilityPrefix))
			{
				List<string> prefixes = new List<string>() { key.TypeDescriptor.CompatibilityPrefix };
				if (key.Type == ObjClass.Procedure)
				{
					// Exception for the old xpz.
					// Some exported procedures have incorrect names that begin with R.
					prefixes.Add("R");
				}

				foreach (var prefix in prefixes)
				{						
					string newname = prefix + key.ObjectName;
					QualifiedName newFullName = new QualifiedName(baseModule, newname);
					obj = KBObject.Get(key.Model, key.Type, newFullName);
					if (obj == null)
					{
						if (key.ObjectName.Length > prefix.Length && key.ObjectName.StartsWith(prefix))
						{
							newname = key.ObjectName.Substring(prefix.Length);
							newFullName = new QualifiedName(baseModule, newname);
							obj = KBObject.Get(key.Model, key.Type, newFullName);
						}
					}
						
					if (obj != null)
						break;
				}
			}

			return obj;
		}

		/// <summary>
		/// A validation error aborts before anything is saved. A parented instance is saved through
		/// its parent with the SkipApplyPattern flag set, and a standalone instance saves itself.
		/// Save failures become PatternException, and a parent's ValidationException adds its
		/// output text to the message. The pattern is then applied with OutputSection off,
		/// ImportingInstance and ForceDefault on. Obsolete objects are deleted only after the save
		/// and the apply both succeed.
		/// </summary>
		private static void SaveInstance(IPatternImportHelper helper, KBObject parentObject, Module baseModule, PatternInstance instance, OldInstanceFile instanceFile)
		{
			// Validate.
			OutputMessages output = new OutputMessages();
			if (!instance.Validate(output))
				throw new PatternException(Messages.FormatImportErrorValidateInstance(output.ErrorText));

			if (parentObject != null)
			{
				// Save object.
				try
				{
					parentObject.Flags["SkipApplyPattern"] = true;

					parentObject.Save();
				}
				catch (ValidationException exEx)
				{
					throw new PatternException(Messages.FormatImportErrorSaveParentObjectEx(
						 instance.Name, parentObject.GetFullName(), exEx.Output.ErrorText), exEx);
				}
				catch (Exception ex)
				{
					throw new PatternException(Messages.FormatImportErrorSaveParentObject(
						instance.Name, parentObject.GetFullName()), ex);
				}
			}
			else
			{
				// Save instance.
				try
				{
					instance.Save();
				}
				catch (Exception ex)
				{
					throw new PatternException(Messages.FormatImportErrorSaveInstance(instance.Name), ex);
				}
			}

			ApplySettings applySettings = new ApplySettings();
			applySettings.OutputSection = false;
			applySettings.ImportingInstance = true;
			applySettings.ForceDefault = true;
			Package.My.ApplyPattern(instance, applySettings);

			// Remove obsolete objects.
			RemoveObsoleteObjects(helper, instance, baseModule, instanceFile);
		}

		/// <summary>
		/// Obsolete keys that do not resolve to an object are skipped. The objects that are found
		/// are listed in output and deleted in one call, and nothing is written when there are
		/// none.
		/// </summary>
		private static void RemoveObsoleteObjects(IPatternImportHelper helper, PatternInstance instance, Module baseModule, OldInstanceFile instanceFile)
		{
			List<KBObject> objects = new List<KBObject>();

			foreach (KBObjectNameKey key in helper.GetObsoleteObjects(instance, instanceFile))
			{
				KBObject obj = GetObject(key, baseModule);
				if (obj != null)
				{
					objects.Add(obj);
				}
			}

			if (objects.Count > 0)
			{
				List<string> names = objects.ConvertAll(kbObject => kbObject.GetFullName());
				CommonServices.Output.AddLine(Messages.FormatImportDeletingObjects(string.Join(", ", names.ToArray())));
                KBObject.Delete(objects);
			}
		}
	}

	/// <summary>
	/// Filled by IsInstanceFile. ParentObject is set when the file's parent key resolves,
	/// CurrentInstance when an existing instance is found for the file, and both stay null
	/// otherwise.
	/// </summary>
	internal class OldInstanceFileInfo
	{
		private readonly PatternDefinition m_Pattern;
		private readonly string m_Filename;

		private KBObject m_ParentObject;
		private PatternInstance m_CurrentInstance;

		internal OldInstanceFileInfo(PatternDefinition pattern, string filename)
		{
			m_Pattern = pattern;
			m_Filename = filename;
		}

		public string Filename
		{
			get { return m_Filename; }
		}

		/// <summary>
		/// Gets the parent object if the <see cref="OldInstanceFile.File"/> is a parented instance.
		/// </summary>
		public KBObject ParentObject
		{
			get { return m_ParentObject; }
			internal set { m_ParentObject = value; }
		}

		public PatternInstance CurrentInstance
		{
			get { return m_CurrentInstance; }
			internal set { m_CurrentInstance = value; }
		}
	}
}
