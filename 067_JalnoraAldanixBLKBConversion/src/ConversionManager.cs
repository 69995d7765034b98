/*
 * Converts a knowledge base's workflow objects to a newer form and removes the old workflow
 * runtime objects. Startup joins the event system and adds the singleton to the conversion
 * service. Initialize raises BeforeWFConversion to collect an optional project path. Run then
 * converts callable objects, deletes runtime objects and deletes GX?PR*.* files under main and sub
 * model target paths. OnAfterImport is a second path that converts only imported objects whose
 * variables use workflow 90 types. Both paths first import the workflow API package when its file
 * is newer than the stored timestamp, and both set STD_FUNC_SAVING to "No" while converting, then
 * put it back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Wizards;
using Jalnora.Aldanix.Common.Entities;
using Jalnora.Aldanix.Interop.Aldanix90;
using Jalnora.Common.Properties;
using System.IO;
using Jalnora.Architecture.BL.Framework.Services;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Aldanix.Common.Events;
using Microsoft.Practices.CompositeUI.EventBroker;
using Jalnora.Architecture.Common.Events;
using Jalnora.Aldanix.Common.Helpers;
using System.Diagnostics;

namespace Jalnora.Aldanix.BL.KBConversion
{
	public class ConversionManager: IKBConverter
	{
		#region Constants

		/// <summary>
		/// Each ID links an entry returned by Tasks to the progress steps that ConvertKBObjects and
		/// DeleteWorkflowRuntimeObjects report under the same ID.
		/// </summary>
		const int CONVERT_WF_OBJECTS_TASK_ID = 10001;
		const int DELETE_WF_RUNTIME_TASK_ID = 10002;

		#endregion

		#region Instance Fields

		/// <summary>
		/// Created on the first read of Instance; the private constructor leaves that property as
		/// the only way to get an object.
		/// </summary>
		private static ConversionManager s_Instance;
		/// <summary>
		/// Set by Initialize from the event arguments; null means no project import runs and no
		/// extra progress share is reserved for it.
		/// </summary>
		private string m_AldanixPrjPath;
		#endregion

		#region Private Constructors

		private ConversionManager()
		{
			
		}

		#endregion

		#region Public Properties

		public static ConversionManager Instance
		{
			get
			{
				if (s_Instance == null)
					s_Instance = new ConversionManager();
				return s_Instance;
			}
		}

		private bool m_IsImportingAldanixPrj;
		public bool IsImportingAldanixPrj
		{
			get { return m_IsImportingAldanixPrj; } 
			set { m_IsImportingAldanixPrj = value; }
		}


		#region Implement IKBConverter
		/// <summary>
		/// Builds a new list on every read, holding the conversion task and the deletion task in
		/// the order that Run performs them.
		/// </summary>
		public IEnumerable<IKBConversionTask> Tasks
		{
			get
			{
				List<IKBConversionTask> list = new List<IKBConversionTask>();
				WorkflowConversionTask task = new WorkflowConversionTask();
				task.ID = CONVERT_WF_OBJECTS_TASK_ID;
				task.Description = Jalnora.Aldanix.BL.KBConversion.Resources.Messages.ConvertWorkflowObjects;
				list.Add(task);
				task = new WorkflowConversionTask();
				task.ID = DELETE_WF_RUNTIME_TASK_ID;
				task.Description = Jalnora.Aldanix.BL.KBConversion.Resources.Messages.DeleteWorkflowRuntimeObjects;
				list.Add(task);
				return list;
			}
		}

		/// <summary>
		/// Must run before Run, because ConvertKBObjects reads the path set here. The path is reset
		/// first, so with no subscriber it stays null; a subscriber fills AldanixProjectPath on the
		/// fresh args.
		/// </summary>
		public void Initialize()
		{
			m_AldanixPrjPath = null;
			if (BeforeWFConversion != null)
			{
				AldanixKbConversionEventArgs args = new AldanixKbConversionEventArgs();
				BeforeWFConversion(this, args);
				m_AldanixPrjPath = args.AldanixProjectPath;
			}
		}

		/// <summary>
		/// Published through the event broker under this topic, and wired up when Startup calls
		/// Participate.
		/// </summary>
		[EventPublication("event://Aldanix/BeforeKbConversion")]
		public event EventHandler<AldanixKbConversionEventArgs> BeforeWFConversion;

		/// <summary>
		/// Does nothing when the knowledge base has no design model. Objects are converted before
		/// runtime objects are deleted, and the generated files are removed last.
		/// </summary>
		public void Run(KnowledgeBase kb, IKBConversionProgressListener listener)
		{
			KBModel designModel = kb.DesignModel;
			if (designModel != null)
			{
				ConvertKBObjects(designModel, listener);
				DeleteWorkflowRuntimeObjects(designModel, listener);
				foreach (KBModel model in kb.DesignModel.Environment.Models)
				{
					// Only main and sub models are scanned; other model types keep their files.
					if (model.Type == Jalnora.Udm.Framework.ModelType.Main || model.Type == Jalnora.Udm.Framework.ModelType.Sub)
					{
						string modelPath = Path.Combine(model.KB.Location, model.TargetPath);
						// A missing target folder yields an empty list instead of an exception.
						// The ? in the pattern matches exactly one character.
						string[] gxFiles = Directory.Exists(modelPath) ? Directory.GetFiles(modelPath, "GX?PR*.*", SearchOption.AllDirectories) : new string[0];
						for (int i = 0; i < gxFiles.Length; i++)
						{
							// A file that cannot be deleted is skipped silently, so one locked
							// file does not stop the rest.
							try
							{
								File.Delete(gxFiles[i]);
							}
							catch { }
						}

					}
				}
			}
		}
		#endregion


		#endregion

		#region Public Methods
		public void Startup()
		{
			// Participate connects this object's event publications and subscriptions; after that
			// the converter is offered to the conversion service.
			EventsService.Events.Participate(this);
			IKBConversionService service = Services.GetService<IKBConversionService>();
			service.AddConverter(this);
		}

		public void ShutDown()
		{
			// Only the event registration is undone; the converter stays added to the conversion
			// service.
			EventsService.Events.Revoke(this);
		}


		[EventSubscription("event://KnowledgeBase/KBOpened")]
		public void OnAfterOpenKB(Object sender, KBEventArgs e)
		{
			// Joining the opened knowledge base's events is what lets OnAfterImport receive that
			// knowledge base's AfterImport event.
			e.KnowledgeBase.Events.Participate(this);
		}

		[EventSubscription("event://KnowledgeBase/AfterImport")]
		public void OnAfterImport(Object sender, KMImportEventArgs args)
		{
			int majorVersion = args.Import.ImportFileInfo.MajorVersion;
			// Conversion runs only for imports with major version 1 or 2, and only while the
			// knowledge base folder has no wfignore.conversion file.
			if (majorVersion > 0 && majorVersion < 3 && !File.Exists(Path.Combine(args.KB.Location, "wfignore.conversion")))
			{
				// When the import setting ConvertingFrom90 is true, nothing is converted here.
				bool convertingGx90 = args.Import.Options.Settings.GetPropertyValue<bool>("ConvertingFrom90");
				if (!convertingGx90)
				{
					Gx90WapiInfo wapiInfo = LoadWapiInfo();
					List<KBObject> kbObjsToConvert = new List<KBObject>();
					foreach (IExportItem item in args.Import.Items)
					{
						// An object is picked only if it was inserted or updated, is callable, has
						// a variables part, and that part holds workflow 90 variables.
						if ((item.Status == KBObjectStatus.Inserted || item.Status == KBObjectStatus.Updated))
						{
							ICallableObject callable = item.Object as ICallableObject;
							KBObjectPart part;
							if (callable != null && item.Object.Parts.TryGetValue(typeof(VariablesPart).GUID, out part) && 
								Gx90ObjectConverter.HasWorkflow90Variables(wapiInfo, (VariablesPart)part))
							{
								kbObjsToConvert.Add(item.Object);
							}
						}
					}
					// With nothing to convert, neither the API import nor the output section takes
					// place.
					if (kbObjsToConvert.Count > 0)
					{
						ImportWorkflowApi(args.Model.GetDesignModel());
						CommonServices.Output.StartSection("Convert workflow objects", Jalnora.Aldanix.BL.KBConversion.Resources.Messages.ConvertWorkflowObjects);
						// Despite its name, true means success: any Convert call that returns
						// false turns it false, and the value is passed to EndSection as the
						// result.
						bool hasErrors = true;
						// The current value is kept so it can be written back after the loop; the
						// property is only changed when it is not already "No".
						string saveStd = args.KB.Properties.GetPropertyValue<string>("STD_FUNC_SAVING");
						if (saveStd != "No")
						{
							args.KB.Properties.SetPropertyValue("STD_FUNC_SAVING", "No");
						}
						Gx90WorkflowRuntimeObjectsSet gx90ExcludedObjs = new Gx90WorkflowRuntimeObjectsSet(args.Model.GetDesignModel());
						foreach (KBObject kbObj in kbObjsToConvert)
						{
							hasErrors = Gx90ObjectConverter.Convert(gx90ExcludedObjs, wapiInfo, kbObj) ? hasErrors : false;
						}
						args.KB.Properties.SetPropertyValue("STD_FUNC_SAVING", saveStd);
						CommonServices.Output.EndSection("Convert workflow objects", Jalnora.Aldanix.BL.KBConversion.Resources.Messages.ConvertWorkflowObjects, hasErrors);
					}
				}
			}
		}

		#region Helper Methods

		/// <summary>
		/// Imports the workflow API package only when its file's UTC write time is later than the
		/// stored ApiXpzTimestamp; otherwise the result is true and nothing happens. After a
		/// successful import the file time is saved, so later calls skip until the package changes.
		/// Any exception is thrown again after the result is marked false, and the finally block
		/// always closes the output section.
		/// </summary>
		private bool ImportWorkflowApi(KBModel designModel)
		{
			bool result = true;
			string apiPath = Path.Combine(AldanixInfoHelper.PackagePath, @"WFApi\WFApi.xpz");
			DateTime lastApiUpdateTime = File.GetLastWriteTimeUtc(apiPath);
			AldanixInfo aldanixInfo = AldanixInfo.GetInstance(designModel);
			if (aldanixInfo.ApiXpzTimestamp < lastApiUpdateTime)
			{
				CommonServices.Output.StartSection("Import workflow objects", Jalnora.Aldanix.BL.KBConversion.Resources.Messages.ImportWorkflowObjects);
				try
				{
					int attrLen = designModel.GetPropertyValue<int>("ATTNAME_LEN");
					if (attrLen == 10)
					{
						//if attribute lentgth is equal to 10 then the workflow api was already imported and the attribute rules were replace by the xpz. 
						//in order to retain data we need to change the names of the domains to the new names befor import
						CommonServices.Output.AddLine(Jalnora.Aldanix.BL.KBConversion.Resources.Messages.RenamingWorkflowDomains);

						IList<IExportItem> items;
						IList<ExportAction> actions;
						IList<Jalnora.Architecture.Common.Services.KMW.IdentityMapItem> identityMap;
						ExploreExportOptions exploreOptions = new ExploreExportOptions();
						exploreOptions.OutputLevel = TraceLevel.Off;
						// ExploreExport lists the package's items without importing them, which
						// supplies the new domain names used for the renaming below.
						BLServices.KnowledgeManager.ExploreExport(apiPath, designModel, exploreOptions, out items, out actions, out identityMap);
						foreach (IExportItem item in items)
						{
							if (item.Type == typeof(Domain).GUID && item.QualifiedName.ObjectName.StartsWith("Workflow", StringComparison.InvariantCultureIgnoreCase))
							{
								try
								{
									// Substring(8) drops the eight-letter "Workflow" prefix, so an
									// item named WorkflowXyz looks for an old domain named Xyz.
									// The rename happens only when no domain with the new name
									// exists yet, which avoids a name clash.
									Domain domain90 = Domain.Get(designModel, item.QualifiedName.ObjectName.Substring(8));
									if (domain90 != null)
									{
										if (Domain.Get(designModel, item.QualifiedName.ObjectName) == null)
										{
											CommonServices.Output.AddLine(string.Format(Jalnora.Aldanix.BL.KBConversion.Resources.Messages.RenamingWorkflowDomainTo, domain90.Name, item.QualifiedName.ObjectName));
											domain90.Name = item.QualifiedName.ObjectName;
											domain90.Save();
										}
									}
									else if (item.QualifiedName.ObjectName.Equals("WorkflowOrder", StringComparison.InvariantCultureIgnoreCase))
									{
										domain90 = Domain.Get(designModel, "OrderWF");
										if (domain90 != null && Domain.Get(designModel, "WorkflowOrder") == null)
										{
											CommonServices.Output.AddLine(string.Format(Jalnora.Aldanix.BL.KBConversion.Resources.Messages.RenamingWorkflowDomainTo, domain90.Name, item.QualifiedName.ObjectName));
											domain90.Name = item.QualifiedName.ObjectName;
											domain90.Save();
										}
									}
								}
								catch (Exception ex)
								{
									// A failed rename is logged, and the loop goes on with the
									// next domain.
									Jalnora.Common.Exceptions.ExceptionManager.LogException(ex);
								}
							}
						}
					}
					ImportOptions importOptions = new ImportOptions();
					// All objects in the package are imported, with automatic backup turned off.
					importOptions.ImportType = ImportType.AllObjects;
					importOptions.AutomaticBackup = false;
					result = BLServices.KnowledgeManager.ImportFile(apiPath, designModel, importOptions);
					if (result)
					{
						aldanixInfo.ApiXpzTimestamp = File.GetLastWriteTimeUtc(apiPath);
						aldanixInfo.Save();
					}
				}
				catch (Exception ex)
				{
					result = false;
					throw ex;
				}
				finally
				{
					CommonServices.Output.EndSection("Import workflow objects", Jalnora.Aldanix.BL.KBConversion.Resources.Messages.ImportWorkflowObjects, result);
				}
			}
			return result;
		}

		/// <summary>
		/// Progress total is n + n/5, plus another n/5 when a project path is set, where n is the
		/// number of callable objects. For example, n = 100 gives 120, or 140 with a project; the
		/// API import moves Current to 20, the project import moves it to 40, and each object
		/// visited adds 1.
		/// </summary>
		public void ConvertKBObjects(KBModel designModel, IKBConversionProgressListener listener)
		{
			WorkflowConversionStep step = new WorkflowConversionStep();
			step.ID = CONVERT_WF_OBJECTS_TASK_ID;
			step.Current = 0;
			step.Total = 0;
			step.State = KBConversionTaskState.Running;
			listener.NotifyStep(step);
			int kbObjsCount = GetCallableEntitiesCount(designModel.KB);
			step.Total = kbObjsCount + kbObjsCount / 5;
			if (m_AldanixPrjPath != null)
			{
				step.Total += kbObjsCount / 5;
			}
			bool hasErrors = true;
			listener.NotifyStep(step);
			ImportWorkflowApi(designModel);
			step.Current += kbObjsCount / 5;
			listener.NotifyStep(step);

			// Any exception from the project import is swallowed. It marks the task as failed, and
			// conversion still goes on.
			if (m_AldanixPrjPath != null)
			{
				try
				{
					ImportOptions importOptions = new ImportOptions();
					importOptions.AutomaticBackup = false;
					importOptions.AutomaticRollbackOnCancel = false;
					Aldanix90ProjectImportManager importManager = new Aldanix90ProjectImportManager();
					importManager.Import(m_AldanixPrjPath, designModel, importOptions, CommonServices.Output);
				}
				catch
				{
					hasErrors = false;
				}
				step.Current += kbObjsCount / 5;
				listener.NotifyStep(step);
			}
			CommonServices.Output.StartSection("Convert workflow objects", Jalnora.Aldanix.BL.KBConversion.Resources.Messages.ConvertWorkflowObjects);
			Gx90WapiInfo wapiInfo = LoadWapiInfo();
			// The runtime set lets the per-type pass skip objects that are themselves workflow
			// runtime objects.
			Gx90WorkflowRuntimeObjectsSet runtimeSet = new Gx90WorkflowRuntimeObjectsSet(designModel);
			string saveStd = designModel.KB.Properties.GetPropertyValue<string>("STD_FUNC_SAVING");
			if (saveStd != "No")
			{
				designModel.KB.Properties.SetPropertyValue("STD_FUNC_SAVING", "No");
			}
			// Transactions, web panels, work panels and procedures are converted in this order; a
			// false from any pass makes the combined result false.
			bool hasErrors2 = ConvertKBObjects(designModel, wapiInfo, runtimeSet, typeof(Transaction).GUID, listener, step);
			hasErrors2 = ConvertKBObjects(designModel, wapiInfo, runtimeSet, typeof(WebPanel).GUID, listener, step) ? hasErrors2 : false;
			hasErrors2 = ConvertKBObjects(designModel, wapiInfo, runtimeSet, typeof(WorkPanel).GUID, listener, step) ? hasErrors2 : false;
			hasErrors2 = ConvertKBObjects(designModel, wapiInfo, runtimeSet, typeof(Procedure).GUID, listener, step) ? hasErrors2 : false;
			// The step state uses both the project import outcome and the conversion outcome,
			// while the output section below reports only the conversion outcome.
			hasErrors = hasErrors ? hasErrors2 : false;
			designModel.KB.Properties.SetPropertyValue("STD_FUNC_SAVING", saveStd);
			CommonServices.Output.EndSection("Convert workflow objects", Jalnora.Aldanix.BL.KBConversion.Resources.Messages.ConvertWorkflowObjects, hasErrors2);

			// Current is forced to Total, since the objects visited need not add up exactly to the
			// reserved count.
			step.Current = step.Total;
			step.State = hasErrors ? KBConversionTaskState.Ok : KBConversionTaskState.Failed;
			listener.NotifyStep(step);
		}

		/// <summary>
		/// Current goes up for every object of the given type, including ones that are skipped.
		/// Only callable objects that are not in the runtime set are converted, and the method
		/// returns false if any conversion fails.
		/// </summary>
		private bool ConvertKBObjects(KBModel designModel, Gx90WapiInfo wapiInfo, Gx90WorkflowRuntimeObjectsSet workflowRuntimeSet, Guid type, IKBConversionProgressListener listener, WorkflowConversionStep step)
		{
			bool result = true;

			foreach(KBObject kbObj in designModel.Objects.GetAll(type))
			{
				step.Current++;
				listener.NotifyStep(step);
				if (kbObj is ICallableObject && !workflowRuntimeSet.ContainsObject(kbObj.Name))
					result = Gx90ObjectConverter.Convert(workflowRuntimeSet, wapiInfo, kbObj) ? result : false;
			}

			return result;
		}

		/// <summary>
		/// Progress runs over two units: the first for loading the objects, the second for deleting
		/// them. Names in the runtime set that do not resolve are left out, so objects that are
		/// already gone cause no error.
		/// </summary>
		private void DeleteWorkflowRuntimeObjects(KBModel designModel, IKBConversionProgressListener listener)
		{
			WorkflowConversionStep step = new WorkflowConversionStep();
			step.ID = DELETE_WF_RUNTIME_TASK_ID;
			step.Current = 0;
			step.Total = 2;
			listener.NotifyStep(step);
			bool result = true;
			CommonServices.Output.StartSection("Delete workflow runtime objects", Jalnora.Aldanix.BL.KBConversion.Resources.Messages.DeleteWorkflowRuntimeObjects);
			Gx90WorkflowRuntimeObjectsSet runtimeSet = new Gx90WorkflowRuntimeObjectsSet(designModel);
			CommonServices.Output.AddText(Jalnora.Aldanix.BL.KBConversion.Resources.Messages.LoadingWorkflowRuntimeObjects);
			List<KBObject> objs = new List<KBObject>();
			objs.AddRange(GetKBObjects(designModel, typeof(Domain).GUID, runtimeSet.Domains.Keys));
			// Names from the Sdts map are resolved as domains here and again as SDT objects below.
			objs.AddRange(GetKBObjects(designModel, typeof(Domain).GUID, runtimeSet.Sdts.Keys));
			objs.AddRange(GetKBObjects(designModel, typeof(CaldaTro.Common.Objects.Attribute).GUID, runtimeSet.Attributes.Keys));
			objs.AddRange(GetKBObjects(designModel, typeof(Group).GUID, runtimeSet.Groups.Keys));
			objs.AddRange(GetKBObjects(designModel, typeof(SDT).GUID, runtimeSet.Sdts.Keys));
			objs.AddRange(GetKBObjects(designModel, typeof(WebPanel).GUID, runtimeSet.WebPanels.Keys));
			objs.AddRange(GetKBObjects(designModel, typeof(Theme).GUID, runtimeSet.Themes.Keys));
			objs.AddRange(GetKBObjects(designModel, typeof(WorkPanel).GUID, runtimeSet.WorkPanels.Keys));
			objs.AddRange(GetKBObjects(designModel, typeof(Procedure).GUID, runtimeSet.Procedures.Keys));


			objs.AddRange(GetKBObjects(designModel, typeof(Jalnora.Architecture.Common.Objects.Folder).GUID, runtimeSet.Folders.Keys));

			CommonServices.Output.AddLine(Jalnora.Aldanix.BL.KBConversion.Resources.Messages.Success);
			step.Current++;
			listener.NotifyStep(step);

			CommonServices.Output.AddText(Jalnora.Aldanix.BL.KBConversion.Resources.Messages.DeletingWorkflowRuntimeObjects);
			try
			{
				// First all objects are deleted in a single call. If that throws, the objects not
				// yet in Delete mode are retried after CleanWFCallers has emptied the workflow
				// objects that still reference them.
				KBObject.Delete(objs);
			}
			catch (Exception e)
			{
				result = false;
				Jalnora.Common.Exceptions.ExceptionManager.LogException(e);
				List<KBObject> aux = new List<KBObject>();
				foreach (KBObject obj in objs)
				{
					if (obj.Mode != Jalnora.Common.Mode.Delete)
						aux.Add(obj);
				}
				try
				{
					CleanWFCallers(designModel, runtimeSet, aux);
					KBObject.Delete(aux);
				}
				catch (Exception aux_e)
				{
					Jalnora.Common.Exceptions.ExceptionManager.LogException(aux_e);
					// If the retry fails too, each object that was not deleted gets one warning,
					// naming the first referencing object that can be resolved. Any error while
					// building the warning moves on to the next reference.
					foreach (KBObject obj in aux)
					{
						if (obj.Mode != Jalnora.Common.Mode.Delete)
						{
							IEnumerable<Jalnora.Udm.Framework.References.EntityReference> references = obj.GetReferencesTo();
							foreach (Jalnora.Udm.Framework.References.EntityReference rel in references)
							{
								try
								{
									KBObject parent = KBObject.Get(designModel, rel.From);
									string desc1 = obj.GetType().Name;
									if (obj.TypeDescriptor != null)
										desc1 = obj.TypeDescriptor.Description;
									string desc2 = parent.GetType().Name;
									if (parent.TypeDescriptor != null)
										desc2 = parent.TypeDescriptor.Description;
									CommonServices.Output.AddWarningLine(string.Format(Jalnora.Aldanix.BL.KBConversion.Resources.Messages.ObjectCouldNotBeDeleted, desc1, obj.Name, desc2, parent.Name));
									break;
								}
								catch { }
							}
						}
					}
				}
			}
			// The output section always closes as successful; a failure shows only in the step
			// state.
			CommonServices.Output.EndSection("Delete workflow runtime objects", Jalnora.Aldanix.BL.KBConversion.Resources.Messages.DeleteWorkflowRuntimeObjects, true);
			step.Current = step.Total;
			step.State = result ? KBConversionTaskState.Ok : KBConversionTaskState.Failed;
			listener.NotifyStep(step);
		}

		/// <summary>
		/// Walks breadth-first through the objects that reference the given ones, following only
		/// referrers whose names are in the workflow set; the dictionary serves as a visited set,
		/// so each object is queued once. The web panels, procedures and work panels found this way
		/// have their source, rules, layout and variables emptied and are saved, which removes
		/// their references. Other object types are left as they are.
		/// </summary>
		private void CleanWFCallers(KBModel model, Gx90WorkflowRuntimeObjectsSet wfSet, IEnumerable<KBObject> kbObjs)
		{
			Queue<KBObject> queue = new Queue<KBObject>(kbObjs);
			Dictionary<KBObject, object> result = new Dictionary<KBObject,object>();
			while (queue.Count > 0)
			{
				KBObject obj = queue.Dequeue();
				foreach (Jalnora.Udm.Framework.References.EntityReference rel in obj.GetReferencesTo())
				{
					KBObject relObj = KBObject.Get(model, rel.From);
					if (relObj != null && wfSet.ContainsObject(relObj.Name) && !result.ContainsKey(relObj))
					{
						queue.Enqueue(relObj);
						result[relObj] = null;
					}
				}
			}

			foreach (KBObject obj in result.Keys)
			{
				if (obj is WebPanel)
				{
					WebPanel wp = (WebPanel)obj;
					wp.WebForm.EditableContent = "<HTML><HEAD></HEAD><BODY></BODY></HTML>";
					wp.Rules.Source = "";
					wp.Events.Source = "";
					wp.Conditions.Source = "";
					wp.Variables.Clear();
					obj.Save();
				}
				else if (obj is Procedure)
				{
					Procedure proc = (Procedure)obj;
					proc.ProcedurePart.Source = "";
					proc.Layout.Layout.ClearBands();
					proc.Rules.Source = "";
					proc.Variables.Clear();
					obj.Save();
				}
				else if (obj is WorkPanel)
				{
					WorkPanel wp = (WorkPanel)obj;
					wp.Events.Source = "";
					wp.Rules.Source = "";
					wp.Variables.Clear();
					obj.Save();
				}
			}
		}

		/// <summary>
		/// A lazy iterator: each name is resolved from the root module only when the caller
		/// enumerates, and names that do not resolve are skipped.
		/// </summary>
		private IEnumerable<KBObject> GetKBObjects(KBModel model, Guid type, IEnumerable<string> objNames)
		{
			foreach (string name in objNames)
			{
				KBObject kbObj = KBObject.ResolveName(model.RootModule, type, name);
				if (kbObj != null)
				{
					yield return kbObj;
				}
			}
		}

		/// <summary>
		/// True only when both the PWFStateMachine procedure and the WFProcess table resolve in the
		/// root module.
		/// </summary>
		private bool HasWorkflow(KBModel designModel)
		{
			return KBObject.ResolveName(designModel.RootModule, typeof(Procedure).GUID, "PWFStateMachine") != null && KBObject.ResolveName(designModel.RootModule, typeof(Table).GUID, "WFProcess") != null;
		}

		/// <summary>
		/// Reads the embedded resource named after the assembly plus ".Gx90WapiDataTypes.xml", and
		/// builds a new info object on every call.
		/// </summary>
		private Gx90WapiInfo LoadWapiInfo()
		{
			System.Reflection.Assembly assembly = GetType().Assembly;
			Stream stream = assembly.GetManifestResourceStream(assembly.GetName().Name + ".Gx90WapiDataTypes.xml");
			Gx90WapiInfo wapiInfo = new Gx90WapiInfo();
			wapiInfo.LoadFromXml(stream);
			return wapiInfo;
		}

		/// <summary>
		/// Adds up the design-model counts of web panels, work panels, procedures and transactions;
		/// ConvertKBObjects uses this number to size its progress total.
		/// </summary>
		private int GetCallableEntitiesCount(KnowledgeBase kb)
		{
			List<Guid> callableEntities = new List<Guid>();
			callableEntities.Add(typeof(WebPanel).GUID);
			callableEntities.Add(typeof(WorkPanel).GUID);
			callableEntities.Add(typeof(Procedure).GUID);
			callableEntities.Add(typeof(Transaction).GUID);
			int entitiesCount = 0;
			Jalnora.Udm.Framework.Model model = kb.DesignModel;
			foreach (System.Collections.Generic.KeyValuePair<System.Guid, int> pair in kb.GetEntitiesTypeCount(model, callableEntities))
				entitiesCount += pair.Value;
			return entitiesCount;
		}
		#endregion

		#endregion
	}
}
