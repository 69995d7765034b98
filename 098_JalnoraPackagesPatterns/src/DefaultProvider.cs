/*
 * Supplies pattern-based default templates for objects and sets pattern reference types on them. A
 * KB object is tied to a pattern instance through properties on the object: the instance key, the
 * element path, the pattern object id, and a cached instance object. SetObjectInstance writes
 * these properties and UnsetObjectInstance clears them. GetObjectInstance and GetObjectInstanceKey
 * read them back, so GetTemplate and UpdateReference can find the object's instance and pick a
 * template or reference type. PrepareTemplateParameters adds the assemblies and imports that every
 * template needs, then raises an event so others can add more.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Defaults;
using Jalnora.Architecture.Common.Modules;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.Templates;
using static Jalnora.Common.Helpers.Templates.Generator;
using System.IO;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Engine;
using Jalnora.Common.Helpers;
using Jalnora.Udm.Framework;
using System.Threading;
using Jalnora.Udm.Framework.References;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Properties;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Events;
using Jalnora.Packages.Patterns.Definition;
using Jalnora.Common;

namespace Jalnora.Packages.Patterns
{
	public class DefaultProvider : IDefaultProvider
	{
		#region Pattern specific assemblies and imports

		/// <summary>
		/// Added to every template's generator parameters by PrepareTemplateParameters, after the
		/// ones DefaultManager adds.
		/// </summary>
		private static string[] ms_StandardAssemblies =
		{
				"CaldaTro.Common",
				"Jalnora.Packages.Patterns", // Methods and functions
		};

		private static string[] ms_StandardImports =
		{
				"CaldaTro.Common",
				"CaldaTro.Common.Helpers",
				"CaldaTro.Common.Objects",
				"CaldaTro.Common.Parts",
				"Jalnora.Packages.Patterns", // Methods and functions
                "Jalnora.Packages.Patterns.Objects",
		};
		#endregion


		#region Private members

		/// <summary>
		/// Names of the properties stored on a KB object that tie it to its pattern instance;
		/// InstanceObject only caches the loaded instance, and the key under InstanceKey decides
		/// whether that cache is still valid.
		/// </summary>
		private const string InstanceObject = "InstanceObject";
		internal const string InstanceKey = "InstanceKey";
		internal const string ElementKey = "ElementKey";
		internal const string PatternObjectId = "PatternObjectId";
		private readonly PatternDefinition m_Pattern;

		#endregion

		#region Construction

		internal DefaultProvider(PatternDefinition pattern)
		{
			m_Pattern = pattern;
		}

		#endregion

		#region IDefaultProvider members

		public string Id { get { return m_Pattern.Name; } }

		/// <summary>
		/// Never produces provider data: it always returns false with a null value.
		/// </summary>
		public bool InitializeProviderData(IApplyDefaultTarget target, out string providerData)
		{
			providerData = null;
			return false;
		}

		/// <summary>
		/// A target qualifies when its object resolves to an instance, or when providerData starts
		/// with the global prefix. For example, "(global)List.dkt" becomes "List.dkt" with isGlobal
		/// set. The Instance and Element parameters are set only in the instance case.
		/// </summary>
		public bool GetTemplate(IApplyDefaultTarget target, string providerData, out string templatePath, GeneratorParameters parameters)
		{
			EntityKey objectInstanceKey;

			PatternInstance instance = null;
			PatternInstanceElement element = null;
			bool hasInstance = false;
			// Both the stored key and the resolved instance, plus the element if the object has an
			// element path, must be found before the object counts as having an instance.
			if (GetObjectInstanceKey(target.Object, out objectInstanceKey) && GetObjectInstance(target.Object, out instance, out element))
			{
				hasInstance = true;
			}

			bool isGlobal = false;
			if (providerData.StartsWith("(global)"))
			{
				providerData = providerData.Substring("(global)".Length);
				isGlobal = true;
			}

			if (hasInstance || isGlobal)
			{
				PrepareTemplateParameters(parameters);

				if (hasInstance)
				{
					parameters.Properties["Instance"] = instance;
					parameters.Properties["Element"] = element;
				}

				return FindTemplate(providerData, out templatePath);
			}
			else
			{
				templatePath = null;
				return false;
			}
		}

		/// <summary>
		/// Looks for the template under the pattern definition folder, and if it is missing tries
		/// the other packaged extension. For example, when "Grid.dkt" is missing but "Grid.dll"
		/// exists, templatePath ends up pointing to "Grid.dll". If neither file exists,
		/// templatePath keeps the first path and the method returns false.
		/// </summary>
		private bool FindTemplate(string templateName, out string templatePath)
		{
			templatePath = Path.Combine(m_Pattern.DefinitionBasePath, templateName);
			if (!File.Exists(templatePath))
			{
				// An extension change is requested because this is the packaging resource problem.
				//	- When a resource is associated with an element of type Template the extension .dll as the "GeneratedFileAssembly" because of that the Snd project creates a DLL, it does not copy the original file resource (with name .dkt extension). The original file will be used only if it exists.
				//	- If the resource is not associated with an element, the file will be copied in its original extension.
				if (templateName.EndsWith(".dkt", StringComparison.InvariantCultureIgnoreCase))
				{
					templateName = templateName.Remove(templateName.Length - ".dkt".Length) + ".dll";
				}
				else if (templateName.EndsWith(".dll", StringComparison.InvariantCultureIgnoreCase))
				{
					templateName = templateName.Remove(templateName.Length - ".dll".Length) + ".dkt";
				}

				string tryPath = Path.Combine(m_Pattern.DefinitionBasePath, templateName);
				if (File.Exists(tryPath))
				{
					templatePath = tryPath;
				}
			}

			return File.Exists(templatePath);
		}

		/// <summary>
		/// Templates are applied only on base models, and only for patterns that are dynamic there.
		/// </summary>
		public bool ShouldApplyTemplate(IApplyDefaultTarget target, string providerData)
		{
			KBModel model = target.Object.Model;

			return PatternMode.IsDynamic(model, this.m_Pattern) &&
				model.Type == Udm.Framework.ModelType.Base;
		}

		/// <summary>
		/// Only references with parameters and link type 1 whose target object can be loaded are
		/// rewritten, and the method returns true for them. A target outside any instance gets the
		/// pattern's external type. A target in the same instance gets the same-instance type, and
		/// a target in another instance gets the different-instance type.
		/// </summary>
		public bool UpdateReference(IApplyDefaultTarget target, EntityReference reference)
		{
			if (reference.ReferenceType == ReferenceType.WithParameters && reference.LinkType == 1)
			{
				EntityKey currentInstanceKey;
				GetObjectInstanceKey(target.Object, out currentInstanceKey);

				KBObject referencedObject = target.Object.Model.Objects.Get(reference.To);
				if (referencedObject != null)
				{
					EntityKey referencedInstanceKey;
					GetObjectInstanceKey(referencedObject, out referencedInstanceKey);

					if (referencedInstanceKey == null)
					{
						reference.ReferenceType = this.m_Pattern.ReferenceExternal;
						// When the external type is still WithParameters, the referencing object's
						// own instance decides the final type.
						if (reference.ReferenceType == ReferenceType.WithParameters)
						{
							SetReferenceTypeFromInstance(target.Object, referencedObject, reference);
						}
					}
					else
					{
						if (currentInstanceKey == referencedInstanceKey)
						{
							reference.ReferenceType = this.m_Pattern.ReferenceSameInstance;
						}
						else
						{
							reference.ReferenceType = this.m_Pattern.ReferenceDifferentInstance;
						}
					}
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Does nothing when the referencing object does not belong to a pattern instance.
		/// </summary>
		private void SetReferenceTypeFromInstance(KBObject from, KBObject to, EntityReference reference)
		{
			PatternInstance instance = GetObjectInstance(from);
			if (instance != null)
			{
				instance.UpdateReferenceForGeneratedObject(reference);
			}
		}

		#endregion

		static internal event EventHandler<EventArgs<GeneratorParameters>> PrepareParameters;
		/// <summary>
		/// Order matters here: the defaults from DefaultManager come first, then the pattern's
		/// assemblies and imports, and then subscribers run last, so they see and can extend the
		/// full set.
		/// </summary>
		public static void PrepareTemplateParameters(GeneratorParameters parameters)
		{
			DefaultManager.PrepareTemplateParameters(parameters);

			parameters.Assemblies.AddRange(ms_StandardAssemblies);
			parameters.Imports.AddRange(ms_StandardImports);

			// The handler list is copied to a local before the null check, so an unsubscribe
			// between the check and the call cannot leave it null; the handlers receive a null
			// sender.
			EventHandler<EventArgs<GeneratorParameters>> events = PrepareParameters;
			if (events != null) events(null, new EventArgs<GeneratorParameters>(parameters));

		}

		#region Internal methods

		/// <summary>
		/// Returns null both when the object has no instance and when its element path no longer
		/// resolves.
		/// </summary>
		internal static PatternInstance GetObjectInstance(KBObject kbObject)
		{
			PatternInstance instance;
			PatternInstanceElement element;
			if (GetObjectInstance(kbObject, out instance, out element))
			{
				return instance;
			}
			return null;
		}

		/// <summary>
		/// True only when the object carries an instance key equal to the given instance's key.
		/// </summary>
		internal static bool IsObjectInstance(KBObject kbObject, PatternInstance instance)
		{
			EntityKey instanceKey;
			return GetObjectInstanceKey(kbObject, out instanceKey) && instance.Key == instanceKey;
		}

		/// <summary>
		/// Uses the cached instance unless it is missing or its key differs from the stored key, in
		/// which case it reloads the instance and caches it again. The method returns false when
		/// the element path is set but the element cannot be found, even though the instance output
		/// is already set.
		/// </summary>
		private static bool GetObjectInstance(KBObject kbObject, out PatternInstance instance, out PatternInstanceElement element)
		{
			instance = null;
			element = null;

			EntityKey instanceKey;
			if (GetObjectInstanceKey(kbObject, out instanceKey))
			{
				// Read cached instance
				instance = kbObject.GetPropertyValue<PatternInstance>(InstanceObject);

				if (instance == null || (instance.Key != instanceKey))
				{
					instance = PatternInstance.Get(kbObject.Model, instanceKey.Type, instanceKey.Id);
					if (instance != null)
					{
						kbObject.SetPropertyValue(InstanceObject, instance);
						
						// These checks run only when the cache has just been refilled, so
						// SaveUpdates runs at most once per reload of the cache.
						if (kbObject.Model.Type == Udm.Framework.ModelType.Base &&
							!kbObject.Model.IsVirtual &&								// The virtual KB has no patterns whose instance needs updating
							PatternMode.IsDynamic(instance) &&							// SaveUpdates only when is a dynamic pattern
							!instance.IsReadOnly &&										// Dont update when instance is readonly
							!kbObject.KB.ObjectManager.IsSaving &&						// Dont update when the object manager is saving
							!Thread.CurrentThread.IsBackground &&						// Dont update from background threads
							!BLServices.KnowledgeManager.GetIsImporting(kbObject.Model.KB)) // Dont update when the knowledge is importing
						{
							// Update instance in case object was removed/filename was changed
							instance.SaveUpdates(false);
						}
					}
				}

				if (instance != null)
				{
					// An empty element path means the object belongs to the instance as a whole,
					// so the call succeeds without an element.
					string elementKey = kbObject.GetPropertyValue<string>(ElementKey);
					if (!string.IsNullOrEmpty(elementKey))
					{
						element = instance.PatternPart.SelectSingleElement(elementKey);
						return element != null;
					}
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// False when the property is absent or the reference carries no key; the remaining helpers
		/// all depend on this test.
		/// </summary>
		internal static bool GetObjectInstanceKey(IKBObject kbObject, out EntityKey instanceKey)
		{
			KBObjectReference instanceReference = kbObject.GetPropertyValue<KBObjectReference>(InstanceKey);
			instanceKey = instanceReference != null ? instanceReference.EntityKey : null;
			return instanceKey != null;
		}

		/// <summary>
		/// Element and pattern object are both dereferenced, so they must not be null. Setting
		/// InstanceObject here fills the cache, so the next GetObjectInstance skips the lookup and
		/// the SaveUpdates checks.
		/// </summary>
		internal static void SetObjectInstance(KBObject kbObject, PatternInstance instance, PatternInstanceElement element, PatternObject patternObject)
		{
			if (ObjectModuleHelper.IsValidParent(kbObject.Type, instance.Type))
			{
				kbObject.Parent = instance;
			}
			kbObject.SetPropertyValue(InstanceKey, new KBObjectReference(instance.Key));
			kbObject.SetPropertyValue(ElementKey, element.Path);
			kbObject.SetPropertyValue(PatternObjectId, patternObject.Id);
			kbObject.SetPropertyValue(InstanceObject, instance);
		}

		/// <summary>
		/// After this, GetObjectInstanceKey returns false for the object, and it is moved back
		/// under its module when that parent is allowed.
		/// </summary>
		internal static void UnsetObjectInstance(KBObject kbObject)
		{
			if (ObjectModuleHelper.IsValidParent(kbObject.Type, KBObjectClasses.Module))
			{
				kbObject.Parent = kbObject.Module;
			}
			kbObject.ResetProperty(InstanceKey);
			kbObject.ResetProperty(ElementKey);
			kbObject.ResetProperty(InstanceObject);
			kbObject.ResetProperty(PatternObjectId);
		}
		#endregion
	}
}
