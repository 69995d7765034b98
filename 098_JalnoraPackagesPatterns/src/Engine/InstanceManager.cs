/*
 * Looks up the pattern instance recorded for a KB object and tears an instance down. Delete first
 * resets the apply-pattern property on the parent object and lets a delete process update and save
 * it. It then deletes all generated objects in one batch. If that batch throws a GxException, the
 * objects not in delete mode are detached one by one inside an output section instead. Detaching
 * strips the pattern's provider data from parts, unlinks the object from the instance, clears
 * generation flags and, when the instance is its direct parent, moves it to the nearest folder or
 * module.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Exceptions;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Definition;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Resources;
using Jalnora.Udm.Framework;
using Jalnora.Common.Properties;

namespace Jalnora.Packages.Patterns.Engine
{
	public static class InstanceManager
	{
		public static PatternInstance GetInstance(KBObject kbObject)
		{
			return DefaultProvider.GetObjectInstance(kbObject);
		}

		/// <summary>
		/// Finds the pattern object behind kbObject through the id in its "PatternObjectId"
		/// property. A null or empty id and an id unknown to the definition both yield null, so
		/// callers handle them alike.
		/// </summary>
		static PatternObject GetPatternObject(PatternInstance instance, KBObject kbObject)
		{
			string patternObjectId = kbObject.GetPropertyValue<string>("PatternObjectId");

			if (!string.IsNullOrEmpty(patternObjectId))
			{
				PatternObject obj = instance.Definition.GetPatternObject(patternObjectId);

				if (obj != null)
					return obj;
			}

			return null;
		}

		/// <summary>
		/// The parent is detached and saved before any generated object is touched. A
		/// ValidationException from either parent save becomes a PatternException naming the
		/// instance and parent, and the generated objects are then left as they are.
		/// </summary>
		internal static void Delete(PatternInstance instance)
		{
			KBObject parentObject = instance.KBObject;

			if (parentObject != null)
			{
				try
				{
					DetachFromParentObject(instance, parentObject);
					UpdateParentObject(instance, parentObject);
				}
				catch (ValidationException ex)
				{
					throw new PatternException(Messages.FormatDeletingInstanceErrorSavingParentObject(instance.Name, parentObject.GetFullName(), ex.FullMessage), ex);
				}
			}

			KBObjectCollection generatedObjects = new KBObjectCollection(instance.GeneratedObjects);
			try
			{
				// Only GxException is caught here; any other exception from the batch delete
				// propagates to the caller.
				KBObject.Delete(generatedObjects);
			}
			catch (GxException)
			{
				string sectionId = string.Format("Deleting {0} instance {1}", instance.Name, instance.Definition.Description);
				string sectionMessage = Messages.FormatDeletingInstance(instance.GetFullName());
				CommonServices.Output.StartSection(sectionId, sectionMessage);

				bool success = true;
				try
				{
					// Objects already in Mode.Delete are excluded, so only the rest are detached
					// and kept as ordinary objects.
					success = DetachObjects(instance, generatedObjects.FindAll(kbObject => kbObject.Mode != Common.Mode.Delete));
				}
				finally
				{
					// Runs in finally so the section is always closed; if DetachObjects throws,
					// success keeps its initial true.
					CommonServices.Output.EndSection(sectionId, sectionMessage, success);
				}
			}
		}

		static void UpdateParentObject(PatternInstance instance, KBObject parentObject)
		{
			// A pattern implementation may supply its own delete process, and null falls back to
			// the default one. The parent is saved afterwards either way.
			IPatternDeleteProcess deleteProcess = instance.Definition.PatternImplementation.GetDeleteProcess();
			if (deleteProcess == null)
			{
				deleteProcess = new PatternDefaultDeleteProcess();
			}
			deleteProcess.UpdateParentObject(parentObject, instance);

			parentObject.Save();
		}

		static void DetachFromParentObject(PatternInstance instance, KBObject parentObject)
		{
			parentObject.ResetProperty(instance.Definition.ApplyPatternPropertyName);
			parentObject.Save();
		}


		/// <summary>
		/// Each object is detached and saved on its own, and a failure is reported and does not
		/// stop the loop. For example, with three objects where the second fails validation, the
		/// third is still processed and the result is false.
		/// </summary>
		internal static bool DetachObjects(PatternInstance instance, IList<KBObject> objects)
		{
			bool success = true;
			foreach (KBObject obj in objects)
			{
				try
				{
					CommonServices.Output.AddText(Messages.FormatDeletingInstanceDetachingObject(obj.GetFullName()));

					DetachObject(instance, obj);
					obj.Save();

					CommonServices.Output.AddLine(Messages.SaveSucceeded);
				}
				catch (ValidationException ex)
				{
					success = false;

					CommonServices.Output.AddLine(Messages.SaveFailed);
					CommonServices.Output.AddAll(ex.Output, false);
				}
				catch (Exception ex)
				{
					success = false;

					ExceptionManager.LogException(ex);
					CommonServices.Output.AddErrorLine(Messages.FormatSaveFailedDetails(ex.Message, ex.InnerException != null ? ex.InnerException.Message : string.Empty));
				}
			}
			return success;
		}


		/// <summary>
		/// Provider data is cleared only from the parts the pattern object lists, or from every
		/// part when no pattern object matches.
		/// </summary>
		internal static void DetachObject(PatternInstance instance, KBObject kbObject)
		{
			PatternObject po = GetPatternObject(instance, kbObject);

			if (po != null)
			{
				foreach (PatternObjectPart pop in po.Parts)
				{
					DetachObjectPart(instance, kbObject, pop.Type);
				}
			}
			else
			{
				DetachObjectParts(instance, kbObject);
			}

			DefaultProvider.UnsetObjectInstance(kbObject);

			kbObject.ResetProperty("IsGeneratedObject");
			kbObject.ResetProperty("IsObjectComponent");

			if (kbObject.Parent is PatternInstance)
				kbObject.Parent = GetParent(instance);
		}

		static void DetachObjectParts(PatternInstance instance, KBObject kbObject)
		{
			foreach (KBObjectPart part in kbObject.Parts)
			{
				DetachObjectPart(instance, kbObject, part.Type);
			}
		}

		/// <summary>
		/// A part type the object lacks is skipped without error.
		/// </summary>
		static void DetachObjectPart(PatternInstance instance, KBObject kbObject, Guid key)
		{
			KBObjectPart part;
			if (kbObject.Parts.TryGetValue(key, out part))
			{
				part.Default.RemoveProviderData(instance.Definition.Name);
				part.IsDefault = false;
				part.Dirty = true; // so that we're sure to detect the difference. 
			}
		}

		/// <summary>
		/// Walks Parent links starting at the instance itself and stops at the first Folder or
		/// Module. For example, an instance inside folder F inside module M gives F. If the chain
		/// ends with neither, the model's root module is used.
		/// </summary>
		static KBObject GetParent(PatternInstance instance)
		{
			KBObject obj;
			for (obj = instance; obj != null; obj = obj.Parent)
			{
				if (obj is Folder || obj is Module)
					break;
			}

			if (obj is Module || obj is Folder)
				return obj;

			return instance.Model.RootModule;
		}

		/// <summary>
		/// Returns true only when the provider holds an instance key and that key's type resolves
		/// to a pattern definition; otherwise definition is null.
		/// </summary>
		public static bool IsInstanceObject(KBObject kbObject, out PatternDefinition definition)
		{
			definition = null;

			EntityKey key;
			if (DefaultProvider.GetObjectInstanceKey(kbObject, out key))
			{
				definition = PatternEngine.GetPatternDefinition(key.Type);
			}

			return (definition != null);
		}


		/// <summary>
		/// With a pattern object, only its listed parts that exist on kbObject are checked. Without
		/// one, every part must pass IsDefault, and an object with no parts counts as default
		/// because All is true on an empty sequence.
		/// </summary>
		public static bool IsObjectDefault(PatternInstance instance, KBObject kbObject)
		{
			PatternObject patternObject = GetPatternObject(instance, kbObject);

			if (patternObject != null)
			{
				foreach (PatternObjectPart pp in patternObject.Parts)
				{
					KBObjectPart actualStatePart;
					if (kbObject.Parts.TryGetValue(pp.Type, out actualStatePart))
					{
						if (!actualStatePart.IsDefault)
							return false;
					}
				}
				return true;
			}
			else
			{
				return kbObject.Parts.Values.All(p => IsDefault(p));
			}

		}

		/// <summary>
		/// A help part whose editable content is null or empty counts as default even when
		/// IsDefault is false.
		/// </summary>
		private static bool IsDefault(KBObjectPart p)
		{
			if (p.IsDefault)
				return true;

            CaldaTro.Common.Parts.HelpPart helpPart = p as CaldaTro.Common.Parts.HelpPart;
            if (helpPart != null && string.IsNullOrEmpty(helpPart.EditableContent))
				return true;

			return false;
		}
	}
}
