/*
 * Builds or refreshes one web panel, found by the constant WF_MAK_OBJECT_NAME in the design
 * model's root module, whose Start event holds one Call line per object in a list. The two public
 * Update overloads gather that list differently: one from the entities referenced by workflow
 * entities info, the other by walking references outward from a business process diagram. Both
 * hand the list to the private Update, which rewrites the panel's variables, event source and web
 * form. Clear only empties the event source of an existing panel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using Jalnora.Aldanix.Common.Helpers;
using Jalnora.Aldanix.Common.CustomTypes;
using Jalnora.Common.Exceptions;
using Jalnora.Aldanix.Common;
using Jalnora.Aldanix.Common.Resources;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Entities;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;
using Jalnora.Aldanix.Common.Objects;
using CaldaTro.Common.Helpers;
using Jalnora.Architecture.Common.Cache;
using Jalnora.Architecture.BL.Framework.Services;
using KBObjectHelper = CaldaTro.Common.Helpers.KBObjectHelper;
using KBModelHelper = Jalnora.Aldanix.Common.Helpers.KBModelHelper;

namespace Jalnora.Aldanix.BL.CodeGen
{
	static class MakGenerator
	{
		public static KBObject Update(KBModel targetModel)
		{
			return Update(targetModel, GetKBObjectsToSpec(targetModel));
		}

		/// <summary>
		/// When rebuild is true, every specifiable object reachable from the diagram is kept,
		/// whether or not it needs specification.
		/// </summary>
		public static KBObject Update(KBModel targetModel, EntityKey diagramKey, bool rebuild)
		{
			return Update(targetModel, GetKBObjectsToSpec(targetModel, diagramKey, rebuild));
		}

		public static void Clear(KBModel model)
		{
			KBModel designModel = model.GetDesignModel();

			WebPanel objWebPanel = WebPanel.ResolveName(designModel.RootModule, Jalnora.Aldanix.Utils.AldanixConstants.WF_MAK_OBJECT_NAME);
			if (objWebPanel != null)
			{
				// Variables, properties and web form are left as they are, and no panel is created
				// when none exists.
				objWebPanel.Events.Source = "";
				objWebPanel.Save();
			}
		}

		/// <summary>
		/// With an empty list and an existing panel, the panel is returned unchanged and unsaved.
		/// If the PWFGenerator reference is null, only IsMain and IsGeneratedObject are set before
		/// saving.
		/// </summary>
		private static KBObject Update(KBModel targetModel, IList<KBObject> specObjs)
		{
			KBModel designModel = targetModel.GetDesignModel();
			bool doSave = false;
			WebPanel objWebPanel = WebPanel.ResolveName(designModel.RootModule, Jalnora.Aldanix.Utils.AldanixConstants.WF_MAK_OBJECT_NAME);
			if (objWebPanel == null)
			{
				// A new panel is saved even when specObjs is empty, so the named panel exists
				// afterwards.
				doSave = true; 
				objWebPanel = WebPanel.Create(designModel);
				objWebPanel.Name = Jalnora.Aldanix.Utils.AldanixConstants.WF_MAK_OBJECT_NAME;
			}

			if (specObjs.Count > 0)
			{
				doSave = true; // We're going to set some properties which dirtify this Web Panel.

				objWebPanel.SetPropertyValue("IsMain", true);
				objWebPanel.SetPropertyValue("IsGeneratedObject", true);

				// Clone the PWFGenerator Setting, then set it on the WFWsObject's attribute.

				WFGXEnvironmentCategoryReference refToPWFGenerator = targetModel.GetPropertyValue<WFGXEnvironmentCategoryReference>(PWFGenerator._NAME);
				if (refToPWFGenerator != null)
				{
					// The panel gets its own reference object carrying the same Definition, rather
					// than the model's reference object itself.
					EnvironmentCategoryReference refToPWFGeneratorCache = new EnvironmentCategoryReference {Definition = refToPWFGenerator.Definition};
					objWebPanel.SetPropertyValue(CaldaTro.Common.Properties.APG.AppGenerator.Name, refToPWFGeneratorCache);

					// Clear any pre-existing Variables/Macros/Source.

					objWebPanel.Variables.Clear();
					objWebPanel.Events.Source = "";

					StringBuilder sbContents = new StringBuilder();
					sbContents.AppendLine("//" + Messages.GeneratedForWF);
					sbContents.AppendLine("Event Start");

					VariablesHelper variableHelper = new VariablesHelper(objWebPanel.Variables);
					foreach (KBObject spec in specObjs)
					{
						// Only the first signature is used. An object named Inv with two
						// parameters yields a line like Inv.Call(&V1,&V2) after two tabs, with
						// names from the variables helper. With no signature, or if any parameter
						// lacks an Object, it yields Inv.Call() with no arguments.
						var sig = ((ICallableObject) spec).GetSignatures().FirstOrDefault();

						sbContents.AppendFormat("\t\t{0}.Call(", spec.GetName());
						if (sig != null)
						{
							var parms = new List<Parameter>(sig.Parameters);
							var allHaveObject = parms.All(param => param.Object != null);

							// This should have been taken care of *before* the .MAK file was generated, but
							// as an extra-safety check, to make sure there's a variable which we can pass,
							// verify that they're all there.
							if (allHaveObject)
							{
								for (int i = 0; i < parms.Count; i++)
								{
									var outVar = variableHelper.GetCompatible(parms[i].Object) ?? variableHelper.AddBasedOn(parms[i].Object, false);
									sbContents.AppendFormat("&{0}", outVar.Name);
									// Commas go only between arguments, so none follows the last
									// one.
									if (i < parms.Count - 1)
									{
										sbContents.Append(",");
									}
								}
							}
						}
						sbContents.Append(")");
						sbContents.AppendLine();
					}

					sbContents.AppendLine("EndEvent");

					objWebPanel.Events.Source = sbContents.ToString();

					objWebPanel.WebForm.EditableContent =
						"<HTML><HEAD></HEAD><BODY> <P>OBJ</P></BODY></HTML>";
				}
			}

			if (doSave)
			{
				objWebPanel.Save();
				// The panel is saved first and then registered with TeamDevClient to be ignored
				// for commit.
				BLServices.TeamDevClient.IgnoreForCommit(objWebPanel.Model, objWebPanel.Key);
			}

			return objWebPanel;
		}

		/// <summary>
		/// Breadth-first walk over design-model references starting at diagramKey. Each referenced
		/// diagram is queued at most once, tracked in visitesBizProDiags, so chains of diagrams are
		/// followed to any depth. Any other specifiable target is loaded and kept. The dictionary
		/// serves as a set: if diagram A refers to diagram B and to procedure P, and B also refers
		/// to P, P appears once.
		/// </summary>
		static IList<KBObject> GetKBObjectsToSpec(KBModel targetModel, EntityKey diagramKey, bool forceSpec)
		{
			KBModel targetModelDesign = targetModel.GetDesignModel();
			SpecificationListHelper specListHelper = new SpecificationListHelper(targetModel);
			Dictionary<KBObject, object> specObjs = new Dictionary<KBObject, object>();
			Queue<EntityKey> processingQueue = new Queue<EntityKey>();
			Dictionary<EntityKey, EntityKey> visitesBizProDiags = new Dictionary<EntityKey, EntityKey>();

			processingQueue.Enqueue(diagramKey);

			while (processingQueue.Count > 0)
			{
				EntityKey currentKey = processingQueue.Dequeue();
				foreach (EntityReference entityReference in targetModelDesign.GetReferencesFrom(currentKey))
				{
					// Diagrams themselves are never added to the result, and targets that are
					// neither diagrams nor specifiable are ignored.
					EntityKey referedKey = entityReference.To;
					if (referedKey.Type == typeof(BusinessProcessDiagramObject).GUID)
					{
						if (!visitesBizProDiags.ContainsKey(referedKey))
						{
							visitesBizProDiags[referedKey] = referedKey;
							processingQueue.Enqueue(referedKey); //execute this one in another iteration
						}
					}
					else if (KBObjectHelper.IsSpecifiable(referedKey.Type))
					{
						// References whose object cannot be loaded are skipped.
						KBObject kbObj = KBObject.Get(targetModelDesign, referedKey);
						if (kbObj != null)
						{
							if (forceSpec || specListHelper.IsSpecificationNeeded(kbObj, (int) KBModelHelper.GetWorkflowEnvironmentType(targetModel)))
							{
								specObjs[kbObj] = null;
							}
						}
					}
				} //foreach (EntityReference entityReference in targetModelDesign.GetReferencesFrom(currentKey))

			} //while (processingQueue.Count > 0)

			return new List<KBObject>(specObjs.Keys);
		}

		/// <summary>
		/// Uses the entities referenced by workflow entities info instead of walking diagrams.
		/// Objects are loaded from targetModel inside a scoped cache limited to 200 entries. An
		/// exception for one entity is logged and that entity skipped, so the rest are still
		/// processed.
		/// </summary>
		private static IList<KBObject> GetKBObjectsToSpec(KBModel targetModel)
		{
			SpecificationListHelper specListHelper = new SpecificationListHelper(targetModel);

			var specObjs = new Dictionary<KBObject, object>();
			using (var objectCache = new ScopedModelObjectCache(CacheOptions.LimitSize(200)))
			{
				var workflowEntityRefs = AldanixInfoHelper.GetEntitiesReferencedByWorkflowEntitiesInfo(targetModel);
				foreach (EntityKey entityKey in workflowEntityRefs.Keys)
				{
					// Note: not all the entities referenced by Workflow Entities are BP diagrams, but only diagrams can
					// reference other entities, so there's no point in getting into "KBObject workflowEntitySpec = KBObject.Get(targetModel, entityKey);"
					if (KBObjectHelper.IsSpecifiable(entityKey.Type))
					{
						try
						{
							KBObject workflowEntitySpec = KBObject.Get(targetModel, entityKey);
							if (workflowEntitySpec != null)
							{
								if (specListHelper.IsSpecificationNeeded(workflowEntitySpec, (int) KBModelHelper.GetWorkflowEnvironmentType(targetModel)))
								{
									specObjs[workflowEntitySpec] = null;
								}
							}
						}
						catch (Exception e)
						{
							//"Nobody will catch me"
							ExceptionManager.LogException(e);
						}
					}
				}
			}

			return new List<KBObject>(specObjs.Keys);

		}
	} //Mak Generator
} //Namespace
