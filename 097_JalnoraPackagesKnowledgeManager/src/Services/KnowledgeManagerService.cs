/*
 * Exposes exporting and importing of KB objects through package files and keeps per-KB state about
 * them. Each export call builds a KnowledgeManagerExport; each import builds a
 * KnowledgeManagerImport and passes it through the registered import tasks. Those objects report
 * back through the internal On methods, which record each KB's current import or export and raise
 * the public events. ExploreExport reads a file's items without importing them, and the ReadObject
 * and ReadPart family turns exported XML elements back into objects and parts. CopyKBObject and
 * SetAsActive reuse that family by writing one object out and reading it into another.
 */
namespace Jalnora.Packages.KnowledgeManager.Services
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Xml;
	using System.Xml.XPath;

	using CaldaTro.Common;
	using Jalnora.Architecture.Common.Objects;
	using Jalnora.Architecture.Common.Services;
	using Jalnora.Architecture.Common.Services.KMW;
	using Jalnora.Common.Diagnostics;
	using Jalnora.Common.Helpers.Kmw;
	using Jalnora.Packages.KnowledgeManager.Services.XpzToRocha;
	using Jalnora.Common.Properties;
	using Jalnora.Packages.KnowledgeManager.KmwActions;
	using Jalnora.Packages.KnowledgeManager.Services.Export;
	using Jalnora.Packages.KnowledgeManager.Services.ExportItems;
	using ICSharpCode.SharpZipLib.Zip;
	using Jalnora.Packages.KnowledgeManager.Tasks;
	using Jalnora.Udm.Framework;

	/// <summary>
	/// The knowledge manager service (written from its interface and the package's callers): exports objects to an
	/// xml/xpz package file through KnowledgeManagerExport and imports them through KnowledgeManagerImport.
	/// </summary>
	[System.Runtime.InteropServices.Guid("D346258C-9B51-4574-BA4B-9C8DDA50604D")]
	public class KnowledgeManagerService : IKnowledgeManagerService
	{
		/// <summary>
		/// Every constructor sets this field, so Service returns the most recently created instance
		/// and creates one only when none exists yet.
		/// </summary>
		static KnowledgeManagerService s_Service;
		/// <summary>
		/// Static and locked on itself, so all instances share one open log writer per KB;
		/// s_LogFiles keeps each KB's log path after its writer is released, which GetLogItems
		/// relies on.
		/// </summary>
		static readonly Dictionary<KnowledgeBase, XmlWriter> s_Writers = new Dictionary<KnowledgeBase, XmlWriter>();
		static readonly Dictionary<KnowledgeBase, string> s_LogFiles = new Dictionary<KnowledgeBase, string>();

		readonly List<KnowledgeManagerImport> m_SessionImports = new List<KnowledgeManagerImport>();
		/// <summary>
		/// Holds one entry per KB, set before BeforeImport and removed before AfterImport; a second
		/// import of the same KB replaces the entry, and the end of the first import then removes
		/// it.
		/// </summary>
		readonly Dictionary<KnowledgeBase, IKnowledgeManagerImport> m_CurrentImports = new Dictionary<KnowledgeBase, IKnowledgeManagerImport>();
		readonly Dictionary<KnowledgeBase, IKnowledgeManagerExport> m_CurrentExports = new Dictionary<KnowledgeBase, IKnowledgeManagerExport>();
		readonly List<IKmwAction> m_Actions = new List<IKmwAction>();
		readonly List<PropDefinition> m_ExportSettings = new List<PropDefinition>();
		/// <summary>
		/// Each pair is a predicate on the import options and a factory that wraps an import;
		/// PrepareImport applies the pairs in registration order.
		/// </summary>
		readonly List<KeyValuePair<Func<ImportOptions, bool>, Func<KnowledgeManagerVirtualImport, KnowledgeManagerVirtualImport>>> m_ImportTasks =
			new List<KeyValuePair<Func<ImportOptions, bool>, Func<KnowledgeManagerVirtualImport, KnowledgeManagerVirtualImport>>>();

		public KnowledgeManagerService()
		{
			s_Service = this;
			// The package's own actions: deletions and metadata carried in an export file.
			RegisterAction(new Jalnora.Packages.KnowledgeManager.KmwActions.KmwDeleteAction());
			RegisterAction(new Jalnora.Packages.KnowledgeManager.KmwActions.KmwMetadataAction());
		}

		/// <summary>The service instance the package's items call.</summary>
		public static KnowledgeManagerService Service
		{
			get { return s_Service ?? (s_Service = new KnowledgeManagerService()); }
		}

		#region IGxService

		public Guid Id
		{
			// Returns the value of the class's Guid attribute, which is the same for every
			// instance.
			get { return typeof(KnowledgeManagerService).GUID; }
		}

		public void Initialize() { }

		public void UnloadService()
		{
			if (Unload != null)
				Unload(this, EventArgs.Empty);
		}

		public event EventHandler Unload;

		#endregion

		#region Events and sessions the tasks raise

		public event EventHandler<ConversionEventArgs> ConversionStart;
		public event EventHandler<ConversionEventArgs> ConversionEnd;
		public event EventHandler<KMImportEventArgs> BeforeImport;
		public event EventHandler<KMImportEventArgs> AfterImport;
		public event EventHandler<KMImportEventArgs> ProgressImport;
		public event EventHandler BeforeExport;
		public event EventHandler AfterExport;

		internal void OnConversionStart(ConversionEventArgs args)
		{
			if (ConversionStart != null)
				ConversionStart(this, args);
		}

		internal void OnConversionEnd(ConversionEventArgs args)
		{
			if (ConversionEnd != null)
				ConversionEnd(this, args);
		}

		internal void OnBeforeImport(KnowledgeManagerImport import)
		{
			// The import is recorded before the event is raised, so BeforeImport handlers already
			// see GetIsImporting true and GetCurrentImport returning this import.
			m_CurrentImports[import.Model.KB] = import;
			if (BeforeImport != null)
				BeforeImport(this, new KMImportEventArgs(import, KMImportEventArgs.ImportStep.Start));
		}

		internal void OnAfterImport(KnowledgeManagerImport import)
		{
			// The entry is removed before AfterImport is raised, so its handlers see the KB as no
			// longer importing.
			m_CurrentImports.Remove(import.Model.KB);
			if (AfterImport != null)
				AfterImport(this, new KMImportEventArgs(import, KMImportEventArgs.ImportStep.End));
		}

		internal void OnProgressImport(KnowledgeManagerImport import, KMImportEventArgs.ImportStep step)
		{
			if (ProgressImport != null)
				ProgressImport(this, new KMImportEventArgs(import, step));
		}

		internal void OnBeforeExport(KnowledgeManagerExport export)
		{
			m_CurrentExports[export.Model.KB] = export;
			// Unlike the import events, the export events are raised with the export as sender,
			// not the service.
			if (BeforeExport != null)
				BeforeExport(export, EventArgs.Empty);
		}

		internal void OnAfterExport(KnowledgeManagerExport export)
		{
			m_CurrentExports.Remove(export.Model.KB);
			if (AfterExport != null)
				AfterExport(export, EventArgs.Empty);
		}

		internal void AddSessionImport(KnowledgeManagerImport import)
		{
			m_SessionImports.Add(import);
		}

		internal void RemoveSessionImport(KnowledgeManagerImport import)
		{
			m_SessionImports.Remove(import);
		}

		/// <summary>
		/// The import log writer of a KB: nested imports share it; justCreated tells the caller that it owns it.
		/// </summary>
		internal static XmlWriter GetWriter(KnowledgeBase kb, out bool justCreated)
		{
			lock (s_Writers)
			{
				XmlWriter writer;
				// justCreated is true only for the call that created the writer; later calls for
				// the same KB get the same writer and false until ReleaseWriter removes it.
				justCreated = !s_Writers.TryGetValue(kb, out writer);
				if (justCreated)
				{
					// Each new writer goes to a fresh file in the temp folder, so the logs of
					// successive imports never share a file.
					string file = Path.Combine(Path.GetTempPath(), "ImportLog_" + Guid.NewGuid().ToString("N") + ".xml");
					writer = XmlWriter.Create(file, new XmlWriterSettings { Indent = true });
					s_Writers[kb] = writer;
					// This replaces the path of the KB's previous log, so GetLogItems only ever
					// reads the latest one.
					s_LogFiles[kb] = file;
				}
				return writer;
			}
		}

		internal static void ReleaseWriter(KnowledgeBase kb)
		{
			lock (s_Writers)
			{
				XmlWriter writer;
				if (s_Writers.TryGetValue(kb, out writer))
				{
					// The KB's entry in s_LogFiles is kept, which lets GetLogItems read the
					// finished log; a KB with no open writer is left untouched.
					s_Writers.Remove(kb);
					writer.Close();
				}
			}
		}

		internal static SerializationContext CreateSerializationContext(KBModel model, ExportOptions options)
		{
			SerializationContext context = new SerializationContext();
			// Attaching the model and options here means Serialize keeps them instead of falling
			// back to ExportOptions.Default.
			KnowledgeManagerContext.SetContext(context, model, options);
			return context;
		}

		#endregion

		#region Export

		public bool Export(KBModel model, string file, ExportOptions options)
		{
			// Every export call builds its own KnowledgeManagerExport; no export object is reused
			// between calls.
			return new KnowledgeManagerExport(this, file, model, options).Export();
		}

		public bool Export(KBModel model, IEnumerable<EntityKey> objects, string outputFile, ExportOptions options)
		{
			// The overloads without actions pass null actions to the matching overload that takes
			// them.
			return Export(model, objects, null, outputFile, options);
		}

		public bool Export(KBModel model, IEnumerable<Entity> objects, string outputFile, ExportOptions options)
		{
			return Export(model, objects, null, outputFile, options);
		}

		public bool Export(KBModel model, IEnumerable<KBObject> objects, string outputFile, ExportOptions options)
		{
			return Export(model, objects, null, outputFile, options);
		}

		public bool Export(KBModel model, string file, IEnumerable<ExportAction> actions, ExportOptions options)
		{
			return new KnowledgeManagerExport(this, file, model, options).Export(actions);
		}

		public bool Export(KBModel model, IEnumerable<EntityKey> objects, IEnumerable<ExportAction> actions, string outputFile, ExportOptions options)
		{
			return new KnowledgeManagerExport(this, outputFile, model, options).Export(objects, actions);
		}

		public bool Export(KBModel model, IEnumerable<Entity> objects, IEnumerable<ExportAction> actions, string outputFile, ExportOptions options)
		{
			return new KnowledgeManagerExport(this, outputFile, model, options).Export(objects, actions);
		}

		public bool Export(KBModel model, IEnumerable<KBObject> objects, IEnumerable<ExportAction> actions, string outputFile, ExportOptions options)
		{
			// KBObjects are reduced to their keys and take the EntityKey path.
			return Export(model, objects.Select(o => o.Key), actions, outputFile, options);
		}

		public List<EntityKey> GetExportObjectSet(KBModel model, List<EntityKey> objects, ExportOptions options)
		{
			return GetExportObjectSet(model, objects, null, options);
		}

		public List<EntityKey> GetExportObjectSet(KBModel model, List<EntityKey> objects, ICollection<EntityKey> excludeObjects, ExportOptions options)
		{
			return GetExportObjectSet(model, objects, excludeObjects, null, options);
		}

		public List<EntityKey> GetExportObjectSet(KBModel model, List<EntityKey> objects, ICollection<EntityKey> excludeObjects, IExportManager manager, ExportOptions options)
		{
			List<EntityKey> result = new List<EntityKey>();
			// Keeps the first occurrence of each key in input order and drops excluded keys: [A,
			// B, A, C] excluding {C} gives [A, B], which then goes to ModifyList (through a new
			// ExportManager when none is given).
			foreach (EntityKey key in objects)
				if ((excludeObjects == null || !excludeObjects.Contains(key)) && !result.Contains(key))
					result.Add(key);
			// The references and dependencies the options ask for, the packages' among them (092: a transaction's tables, the attributes it uses).
			return (manager ?? new ExportManager()).ModifyList(model, result, excludeObjects, options);
		}

		public bool GetIsExporting(KnowledgeBase kb)
		{
			return m_CurrentExports.ContainsKey(kb);
		}

		public IKnowledgeManagerExport GetCurrentExport(KnowledgeBase kb)
		{
			IKnowledgeManagerExport export;
			return m_CurrentExports.TryGetValue(kb, out export) ? export : null;
		}

		#endregion

		#region Import

		public bool ImportFile(string kbxFile, KBModel model, ImportOptions options)
		{
			// Prepares and runs the import in one call, so registered import tasks apply here as
			// well.
			return PrepareImport(kbxFile, model, options).Import();
		}

		public IKnowledgeManagerImport PrepareImport(string kbxFile, KBModel model, ImportOptions options)
		{
			return PrepareImport(new KMFileInfo(kbxFile), null, model, options);
		}

		public IKnowledgeManagerImport PrepareImport(KMFileInfo fileInfo, KMSourceInfo sourceInfo, KBModel model, ImportOptions options)
		{
			return PrepareImport(fileInfo, sourceInfo, model, options, Guid.NewGuid());
		}

		public IKnowledgeManagerImport PrepareImport(KMFileInfo fileinfo, KMSourceInfo sourceInfo, KBModel model, ImportOptions options, Guid sessionId)
		{
			KnowledgeManagerVirtualImport import = new KnowledgeManagerImport(this, model, fileinfo, sourceInfo, options, sessionId);
			// Every task whose predicate accepts the options wraps the result so far: with T1 and
			// T2 both accepting, the caller gets T2(T1(import)), and a rejecting task is skipped.
			foreach (var task in m_ImportTasks)
				if (task.Key(options))
					import = task.Value(import);
			return import;
		}

		public bool GetIsImporting(KnowledgeBase kb)
		{
			return m_CurrentImports.ContainsKey(kb);
		}

		public IKnowledgeManagerImport GetCurrentImport(KnowledgeBase kb)
		{
			IKnowledgeManagerImport import;
			return m_CurrentImports.TryGetValue(kb, out import) ? import : null;
		}

		public void RegisterImportTask(Func<ImportOptions, bool> handleImport, Func<KnowledgeManagerVirtualImport, KnowledgeManagerVirtualImport> factory)
		{
			m_ImportTasks.Add(new KeyValuePair<Func<ImportOptions, bool>, Func<KnowledgeManagerVirtualImport, KnowledgeManagerVirtualImport>>(handleImport, factory));
		}

		#endregion

		#region Actions and settings

		public void RegisterAction(IKmwAction kmwAction)
		{
			// An action with the same name and package guid as one already registered is ignored,
			// so the first registration stands.
			if (!IsActionDefined(kmwAction))
				m_Actions.Add(kmwAction);
		}

		public bool IsActionDefined(IKmwAction kmwAction)
		{
			return GetAction(kmwAction.Name, kmwAction.PackageGuid) != null;
		}

		public IKmwAction GetAction(string actionName)
		{
			// Matches by name only, across packages, so when several packages register the same
			// name the earliest registration wins; ExploreExport and the delete and metadata
			// helpers look actions up this way.
			return m_Actions.FirstOrDefault(a => a.Name == actionName);
		}

		public IKmwAction GetAction(string actionName, Guid packageGuid)
		{
			return m_Actions.FirstOrDefault(a => a.Name == actionName && a.PackageGuid == packageGuid);
		}

		public void RegisterExportSetting(PropDefinition propDef)
		{
			// Settings are appended without a duplicate check, and ExportSettingsDefinition
			// returns them in that order.
			m_ExportSettings.Add(propDef);
		}

		public IEnumerable<PropDefinition> ExportSettingsDefinition
		{
			get { return m_ExportSettings; }
		}

		#endregion

		#region Export items

		public bool IsPropertyExportItem(IExportItem item)
		{
			return item is EntityItem;
		}

		public bool IsKBProperties(IExportItem item)
		{
			return item is KBPropertiesItem;
		}

		public bool IsVersionProperties(IExportItem item)
		{
			return item is VersionItem;
		}

		public bool IsEnvironmentProperties(IExportItem item)
		{
			// A VersionItem is itself an EnvironmentItem, so it is excluded here to keep
			// environment items and version items apart.
			return item is EnvironmentItem && !(item is VersionItem);
		}

		public bool IsDeleteExportItem(IExportItem item)
		{
			return item is DeleteObjectItem;
		}

		public bool IsExportItem(IExportItem item)
		{
			return item is ExportItem;
		}

		public bool IsExportItemAlreadyProcessed(IExportItem item)
		{
			ExportItem exportItem = item as ExportItem;
			// Items that are not an ExportItem answer false here and in the checks below, and
			// GetServerChecksum returns null for them.
			return exportItem != null && exportItem.Processed;
		}

		public bool IsExportItemNewInKB(IExportItem item)
		{
			ExportItem exportItem = item as ExportItem;
			return exportItem != null && exportItem.IsNew;
		}

		public bool ExportItemBehavesAsNew(IExportItem item)
		{
			ExportItem exportItem = item as ExportItem;
			return exportItem != null && exportItem.BehavesAsNew;
		}

		public string GetServerChecksum(IExportItem item)
		{
			ExportItem exportItem = item as ExportItem;
			return exportItem != null ? exportItem.ServerChecksum : null;
		}

		#endregion

		#region Actions

		public ExportAction GetDeleteAction(Guid type, Guid objGuid)
		{
			// A delete action made without a date is stamped with the current local time.
			return GetDeleteAction(type, objGuid, DateTime.Now);
		}

		public ExportAction GetDeleteAction(Guid type, Guid objGuid, DateTime deletionDate)
		{
			// The name is taken from a fresh KmwDeleteAction and looked up among the registered
			// actions, so whichever action was registered first under that name creates the
			// instance, which is then cast to DeleteAction.
			DeleteAction action = (DeleteAction)GetAction(new Jalnora.Packages.KnowledgeManager.KmwActions.KmwDeleteAction().Name).CreateAction();
			action.Type = type;
			action.Guid = objGuid;
			action.DeletionDate = deletionDate;
			return action;
		}

		public ExportAction GetMetadataAction(Guid objectGuid, string identifier, string metadata)
		{
			MetadataAction action = (MetadataAction)GetAction(new Jalnora.Packages.KnowledgeManager.KmwActions.KmwMetadataAction().Name).CreateAction();
			action.ObjectGuid = objectGuid;
			action.Identifier = identifier;
			action.Data = metadata;
			return action;
		}

		#endregion

		#region Serialization

		public void Serialize(KBModel mode, Entity obj, TextWriter textWriter, SerializationContext context)
		{
			// This overload takes the model explicitly; the KBObject and part overloads take it
			// from the object itself.
			Serialize(mode, (object)obj, textWriter, context);
		}

		public void Serialize(KBObject obj, TextWriter textWriter, SerializationContext context)
		{
			Serialize(obj.Model, (object)obj, textWriter, context);
		}

		public void Serialize(KBObjectPart part, TextWriter textWriter, SerializationContext context)
		{
			Serialize(part.Model, (object)part, textWriter, context);
		}

		public void Serialize(KBModel model, object serializableObject, TextWriter textWriter, SerializationContext context)
		{
			// A context that already carries knowledge-manager settings keeps them; only a context
			// without settings gets the model with default export options.
			if (KnowledgeManagerContext.GetContext(context) == null)
				KnowledgeManagerContext.SetContext(context, model, ExportOptions.Default);
			KmwWriter writer = new KmwWriter(textWriter);
			writer.WriteObject(serializableObject, context);
			writer.Close();
		}

		#endregion

		#region Reading a package file

		public void ExploreExport(string sFile, KBModel model, ExploreExportOptions options, out IList<IExportItem> objects,
		                          out IList<ExportAction> actions, out IList<IdentityMapItem> idMap)
		{
			KMFileInfo fileInfo;
			KMSourceInfo sourceInfo;
			// The extra outputs of the fuller overload are discarded.
			ExploreExport(sFile, model, options, out objects, out actions, out idMap, out fileInfo, out sourceInfo);
		}

		public void ExploreExport(string sFile, KBModel model, ExploreExportOptions options, out IList<IExportItem> objects,
		                          out IList<ExportAction> actions, out IList<IdentityMapItem> idMap, out KMFileInfo fileInfo,
		                          out KMSourceInfo sourceInfo)
		{
			Dictionary<Guid, IObjectReferencesAndDependencies> objsRefsandDeps;
			ExploreExport(sFile, model, options, out objects, out actions, out idMap, out fileInfo, out sourceInfo, out objsRefsandDeps);
		}

		/// <summary>
		/// Reads the items of an export file (an .xml file, or an .xpz package holding one): its objects and
		/// attributes, the knowledge base, version and environment properties, and its actions.
		/// </summary>
		public void ExploreExport(string sFile, KBModel model, ExploreExportOptions options, out IList<IExportItem> objects,
		                          out IList<ExportAction> actions, out IList<IdentityMapItem> idMap, out KMFileInfo fileInfo,
		                          out KMSourceInfo sourceInfo, out Dictionary<Guid, IObjectReferencesAndDependencies> objsRefsandDeps)
		{
			objects = new List<IExportItem>();
			actions = new List<ExportAction>();
			idMap = new List<IdentityMapItem>();
			objsRefsandDeps = new Dictionary<Guid, IObjectReferencesAndDependencies>();
			sourceInfo = null;
			// fileInfo describes the file as given, even when the content read below comes from an
			// extracted or converted copy.
			fileInfo = new KMFileInfo(sFile);

			string tempFolder = null;
			string xmlFile = sFile;
			// An .xpz file, in any letter case, is extracted to a fresh temp folder and its first
			// .xml file is read; if the package holds no .xml, First throws.
			if (Path.GetExtension(sFile).Equals(".xpz", StringComparison.InvariantCultureIgnoreCase))
			{
				tempFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
				new FastZip().ExtractZip(sFile, tempFolder, null);
				xmlFile = Directory.GetFiles(tempFolder, "*.xml").First();
			}
			// A file of an earlier format (below 3.3) is read as its conversion to the current one.
			string convertedFile;
			KMFileInfo versionInfo;
			bool convertedFrom90;
			// The converted file replaces the input only when the conversion reports success and
			// returns a non-empty path.
			if (new XpzConverterHelper().ConvertToCurrentVersion(model, xmlFile, out convertedFile, out versionInfo, out convertedFrom90) && convertedFile.Length > 0)
				xmlFile = convertedFile;

			try
			{
				using (XmlReader reader = XmlReader.Create(xmlFile))
				{
					// Holds the names of the enclosing elements still open; the top name is the
					// container that decides how the current element is read.
					Stack<string> containers = new Stack<string>();
					// MoveToContent lands on the root element and Read steps past it, so the root
					// is never pushed and its direct children are read with no container.
					reader.MoveToContent();
					reader.Read();
					while (!reader.EOF)
					{
						if (reader.NodeType == XmlNodeType.EndElement)
						{
							// The root's own end tag arrives with an empty stack, which is why the
							// count is checked before popping.
							if (containers.Count > 0)
								containers.Pop();
							reader.Read();
							continue;
						}
						if (reader.NodeType != XmlNodeType.Element)
						{
							reader.Read();
							continue;
						}

						string container = containers.Count > 0 ? containers.Peek() : null;
						IExportItem item = null;
						// An Object under Objects, an Attribute under Attributes, Properties and
						// Version under KnowledgeBase, and any element under Environments each
						// become one item.
						if (container == "Objects" && reader.Name == "Object")
							item = CreateObjectItem(reader, fileInfo);
						else if (container == "Attributes" && reader.Name == "Attribute")
							item = new AttributeExportItem(reader, fileInfo);
						else if (container == "KnowledgeBase" && reader.Name == "Properties")
							item = new KBPropertiesItem(reader, fileInfo);
						else if (container == "KnowledgeBase" && reader.Name == "Version")
							item = new VersionItem(reader, fileInfo);
						else if (container == "Environments")
							item = new EnvironmentItem(reader, fileInfo);
						else if (container == "Actions")
						{
							// An action element is matched by its name attribute, or by its
							// element name when that attribute is missing; an unregistered action
							// is skipped together with its whole subtree.
							IKmwAction kmwAction = GetAction(reader.GetAttribute("name") ?? reader.Name);
							if (kmwAction != null)
							{
								ExportAction action = kmwAction.CreateAction();
								using (XmlReader actionReader = reader.ReadSubtree())
								{
									// The subtree reader starts before the element, so one Read
									// puts it on the action element before ReadFromXML runs.
									actionReader.Read();
									action.ReadFromXML(actionReader);
								}
								actions.Add(action);
							}
							// Skip moves past the action element whether or not an action was read
							// from it.
							reader.Skip();
							continue;
						}
						else if (container == "ExportFile" || container == null || container == "KnowledgeBase")
						{
							// Any other element at top level or under KnowledgeBase becomes the
							// container of its children; an empty element has no children and no
							// end tag to pop, so it is only stepped over.
							if (reader.IsEmptyElement)
								reader.Read();
							else
							{
								containers.Push(reader.Name);
								reader.Read();
							}
							continue;
						}
						else
						{
							// Elements under any other container are skipped whole.
							reader.Skip();
							continue;
						}

						// No Read follows here, so each item constructor must leave the reader
						// past its element, as ReadOuterXml does in CreateObjectItem.
						if (item != null)
							objects.Add(item);
					}
				}
			}
			finally
			{
				// The extracted folder is removed even when reading throws.
				if (tempFolder != null)
					Directory.Delete(tempFolder, true);
			}
		}

		static IExportItem CreateObjectItem(XmlReader reader, KMFileInfo fileInfo)
		{
			// An Object element without a type attribute throws here.
			Guid type = new Guid(reader.GetAttribute("type"));
			if (type == ObjClass.Attribute)
				return new AttributeExportItem(reader, fileInfo);
			if (type == ObjClass.Domain)
				return new DomainExportItem(reader, fileInfo);

			// Attribute and domain items read from the live reader; every other type is built from
			// the element's outer XML, which also moves the reader past the element, and types not
			// matched below become plain ExportItems.
			string readerData = reader.ReadOuterXml();
			if (type == ObjClass.Transaction)
				return new TransactionExportItem(readerData, fileInfo);
			if (type == ObjClass.Table)
				return new TableExportItem(readerData, fileInfo);
			if (type == ObjClass.Theme)
				return new ThemeExportItem(readerData, fileInfo);
			if (type == ObjClass.DataView)
				return new DataViewExportItem(readerData, fileInfo);
			return new ExportItem(readerData, type, fileInfo);
		}

		/// <summary>
		/// Reads an object's description (its element's attribute), properties and parts from its exported element.
		/// </summary>
		internal void ReadObject(KBObject obj, XPathNavigator navigator, List<Guid> parts, ImportOptions options, IReferenceResolver resolver, OutputMessages output)
		{
			KBObject_KMFuncs.ReadDescriptionAndUserProperties(navigator, obj);
			XPathNavigator properties = navigator.SelectSingleNode("Properties");
			if (properties != null)
				obj.DeserializeFromXml<KMString>(properties, output);
			ReadObjectParts(obj, navigator, parts, options, resolver, output, false);
		}

		internal void ReadObjectParts(KBObject obj, XPathNavigator navigator, List<Guid> parts, ImportOptions options, IReferenceResolver resolver, OutputMessages output, bool ignorePartType)
		{
			foreach (XPathNavigator partNode in navigator.Select("Part"))
			{
				Guid type = new Guid(partNode.GetAttribute("type", string.Empty));
				// With a parts list, only the listed part types are read; parts the object does
				// not have are skipped as well.
				if (parts != null && !parts.Contains(type))
					continue;
				KBObjectPart part = obj.Parts.Cast<KBObjectPart>().FirstOrDefault(p => p.Type == type);
				if (part == null)
					continue;
				// The package that declares the part reads it (its ReadPart: a transaction's structure, forms, data
				// views, indexes ...); a structured type's structure, as the export writes it, and the parts of a
				// package that reads none, are read below.
				ISupportKnowledgeManager package = part.TypeDescriptor != null ? part.TypeDescriptor.Provider as ISupportKnowledgeManager : null;
				// The package reads the part only when all parts are being read, the part is not a
				// structured type's structure, and the package overrides ReadPart rather than
				// inheriting it from AbstractPackage. The package gets a clone, so moving its
				// navigator cannot shift partNode, the current node of the iteration.
				if (parts == null && package != null && !(part is CaldaTro.Common.Parts.SDTStructurePart)
					&& package.GetType().GetMethod("ReadPart", new[] { typeof(KBObjectPart), typeof(XPathNavigator), typeof(ImportOptions), typeof(IReferenceResolver), typeof(OutputMessages) }).DeclaringType != typeof(Jalnora.Architecture.Common.Packages.AbstractPackage))
					package.ReadPart(part, partNode.Clone(), options ?? new ImportOptions(), resolver, output);
				else
					ReadPart(part, partNode, output);
			}
		}

		static void ReadPart(KBObjectPart part, XPathNavigator partNode, OutputMessages output)
		{
			ISource source = part as ISource;
			XPathNavigator sourceNode = partNode.SelectSingleNode("Source");
			// A part without a Source element keeps its current source.
			if (source != null && sourceNode != null)
				source.Source = sourceNode.Value;
			// A web form's Source is its editable content (WebFormPart.EditableContent), stored as the part reads it.
			CaldaTro.Common.Parts.WebFormPart webForm = part as CaldaTro.Common.Parts.WebFormPart;
			if (webForm != null && sourceNode != null)
			{
				webForm.EditableContent = sourceNode.Value;
				// EditableContent is set first so that EditableToStored converts the new content.
				webForm.EditableToStored(output);
			}
			XPathNavigator properties = partNode.SelectSingleNode("Properties");
			if (properties != null)
				part.DeserializeFromXml<KMString>(properties, output);
			// A transaction's structure: its levels with their attributes (by name, the key ones marked) and sub-levels.
			CaldaTro.Common.Parts.StructurePart structure = part as CaldaTro.Common.Parts.StructurePart;
			// The same Level element feeds whichever of the two structure kinds this part is.
			XPathNavigator level = partNode.SelectSingleNode("Level");
			if (structure != null && level != null)
			{
				// The existing levels and attributes are cleared first, so the import replaces the
				// structure instead of adding to it; the structured-type branch below does the
				// same.
				structure.Root.Items.Clear();
				ReadLevel(structure.Root, level);
			}
			// A structured type's structure: its levels (LevelInfo) and items (SDTItem/Item), each with its name, description and properties.
			CaldaTro.Common.Parts.SDTStructurePart sdtStructure = part as CaldaTro.Common.Parts.SDTStructurePart;
			if (sdtStructure != null && level != null)
			{
				sdtStructure.Root.Items.Clear();
				ReadSDTLevel(sdtStructure.Root, level, output);
			}
		}

		static void ReadSDTLevel(CaldaTro.Common.Parts.SDT.SDTLevel level, XPathNavigator node, OutputMessages output)
		{
			// LevelInfo gives the level's own name, description and properties; the loop below
			// does not match it, so it is read only once.
			ReadSDTEntity(level.ItemEntity, node.SelectSingleNode("LevelInfo"), output);
			foreach (XPathNavigator child in node.SelectChildren(XPathNodeType.Element))
			{
				if (child.Name == "Level")
					ReadSDTLevel(level.AddLevel(child.GetAttribute("Name", string.Empty)), child, output);
				else if (child.Name == "SDTItem")
				{
					CaldaTro.Common.Parts.SDT.SDTItem item = new CaldaTro.Common.Parts.SDT.SDTItem(level.SDTStructure);
					// The item is added to the level before its entity is read, so an SDTItem
					// without an Item child stays on the level with its defaults.
					level.AddItem(item);
					ReadSDTEntity(item.ItemEntity, child.SelectSingleNode("Item"), output);
				}
			}
		}

		static void ReadSDTEntity(CaldaTro.Common.Parts.SDT.SDTEntity entity, XPathNavigator node, OutputMessages output)
		{
			if (node == null)
				return;
			// A missing attribute reads as an empty string, which then becomes the name or
			// description.
			entity.Name = node.GetAttribute("name", string.Empty);
			entity.Description = node.GetAttribute("description", string.Empty);
			XPathNavigator properties = node.SelectSingleNode("Properties");
			if (properties != null)
				entity.DeserializeFromXml<KMString>(properties, output);
		}

		static void ReadLevel(CaldaTro.Common.Parts.TransactionLevel level, XPathNavigator node)
		{
			// Only nested levels take Name and Description from the element; the root level keeps
			// its own.
			if (level.Parent != null)
			{
				level.Name = node.GetAttribute("Name", string.Empty);
				level.Description = node.GetAttribute("Description", string.Empty);
			}
			foreach (XPathNavigator child in node.SelectChildren(XPathNodeType.Element))
			{
				if (child.Name == "Level")
					ReadLevel(level.AddLevel(), child);
				else if (child.Name == "Attribute")
				{
					// The attribute is looked up in the object's model by the element's text.
					CaldaTro.Common.Parts.TransactionAttribute attribute = level.AddAttribute(CaldaTro.Common.Objects.Attribute.Get(level.Structure.KBObject.Model, child.Value));
					// Only the exact text True marks a key; true or 1 does not.
					attribute.IsKey = child.GetAttribute("key", string.Empty) == "True";
					CaldaTro.Common.Parts.TableAttribute.IsNullableValue nullable;
					// A missing or unrecognised isNullable value leaves the nullability that
					// AddAttribute gave the attribute.
					if (Enum.TryParse(child.GetAttribute("isNullable", string.Empty), out nullable))
						attribute.IsNullable = nullable;
				}
			}
		}

		public void ImportInObject(string file, KBObject obj)
		{
			using (XmlReader reader = XmlReader.Create(file))
				ImportInObject(reader, obj);
		}

		public void ImportInObject(XmlReader streamReader, KBObject obj)
		{
			ImportInObject(streamReader, obj, new ImportOptions());
		}

		public void ImportInObject(XmlReader streamReader, KBObject obj, ImportOptions options)
		{
			XPathNavigator navigator = new XPathDocument(streamReader).CreateNavigator();
			// MoveToFirstChild moves from the document root to its top element, the object element
			// that ReadObject expects.
			navigator.MoveToFirstChild();
			// parts is null, so every part is read and a package's own ReadPart can apply.
			ReadObject(obj, navigator, null, options, ReferenceResolver.ImportResolver, new OutputMessages());
		}

		public void ImportInPart(XmlReader streamReader, KBObjectPart part)
		{
			ImportInPart(streamReader, part, new OutputMessages());
		}

		public void ImportInPart(XmlReader streamReader, KBObjectPart part, OutputMessages output)
		{
			ImportInPart(streamReader, part, output, false);
		}

		public void ImportInPart(XmlReader streamReader, KBObjectPart part, OutputMessages output, bool ignorePartType)
		{
			ImportInPart(streamReader, part, output, ignorePartType, new ImportOptions());
		}

		public void ImportInPart(XmlReader streamReader, KBObjectPart part, OutputMessages output, bool ignorePartType, ImportOptions options)
		{
			XPathNavigator navigator = new XPathDocument(streamReader).CreateNavigator();
			navigator.MoveToFirstChild();
			if (!ignorePartType)
			{
				string type = navigator.GetAttribute("type", string.Empty);
				// A part element whose type differs from the part's type is ignored without a
				// message; a missing type attribute is accepted.
				if (!string.IsNullOrEmpty(type) && new Guid(type) != part.Type)
					return;
			}
			ReadPart(part, navigator, output);
		}

		public void ResetExportablePropertiesOnly(PropertiesObject props)
		{
			// Every property is reset, with no filter; the loop runs over a ToList snapshot, so
			// the collection may change while properties are reset.
			foreach (Property property in props.Properties.ToList())
				props.ResetProperty(property.Name);
		}

		public void ImportInModel(KBModel designModel, XPathNavigator navigator, KBModel model, OutputMessages messages, string[] ignoredProperties, ImportOptions options)
		{
			List<StringProperty> properties = new List<StringProperty>();
			// descendant-or-self takes the node itself and every nested property element; a
			// property without a Name is dropped, and one without a Value gets null.
			foreach (XPathNavigator property in navigator.Select("descendant-or-self::" + StringProperty.PROPERTY_TAG))
			{
				XPathNavigator name = property.SelectSingleNode("Name");
				XPathNavigator value = property.SelectSingleNode("Value");
				if (name != null && (ignoredProperties == null || !ignoredProperties.Contains(name.Value)))
					properties.Add(new StringProperty(name.Value, value != null ? value.Value : null));
			}
			model.DeserializeFromXml<KMString>(properties, messages);
		}

		public void ReadEnvironmentItemInformation(IExportItem item, ref KBModel model)
		{
			EnvironmentItem environment = item as EnvironmentItem;
			// A VersionItem is an EnvironmentItem too, so it also replaces the model.
			if (environment != null)
				model = environment.LocalEnvironment;
		}

		/// <summary>
		/// Static form the export items call for a parent (module) key; resolved through the item resolver.
		/// </summary>
		internal static EntityKey GetParentKey(KBModel model, Guid type, QualifiedName name, Guid guid, ImportOptions options, OutputMessages output)
		{
			// A non-empty guid is looked up by guid only, otherwise by type and name; an object
			// that is not found gives EntityKey.Empty.
			KBObject parent = guid != Guid.Empty ? GetObject(model, guid) : KBObject.Get(model, type, name);
			return parent != null ? parent.Key : EntityKey.Empty;
		}

		#endregion

		#region Objects in the KB

		static KBObject GetObject(KBModel model, Guid guid)
		{
			Entity entity = model.KB.GetEntity(guid);
			// Returns null when the KB has no entity with that guid; otherwise returns the object
			// with the entity's key in the given model.
			return entity != null ? KBObject.Get(model, entity.Key) : null;
		}

		public KBObject TryGetObjectFromKB(KBModel model, IKnowledgeManagerImport import, IExportItem item, OutputMessages output)
		{
			ExportItem exportItem = item as ExportItem;
			if (exportItem == null)
				return null;
			ImportOptions.ObjectIdentityType identityType;
			// The identity type found is discarded; items that are not an ExportItem have already
			// returned null above.
			return exportItem.TryGetObjectFromKB(import, model, output, true, out identityType);
		}

		public Entity TryGetEntityFromKB(KBModel model, IKnowledgeManagerImport import, IExportItem item, OutputMessages output)
		{
			return TryGetObjectFromKB(model, import, item, output);
		}

		public KBObject Clone(KBObject obj)
		{
			// The clone is a new object of the same type in the source's model, filled by the
			// serialize-and-read copy.
			KBObject clone = KBObject.Create(obj.Model, obj.Type);
			CopyKBObject(obj, clone);
			return clone;
		}

		/// <summary>
		/// Writes the source as an export element and reads it into the destination.
		/// </summary>
		public void CopyKBObject(KBObject source, KBObject destination)
		{
			StringWriter text = new StringWriter();
			// The source is serialized into memory with default export options; ImportInObject
			// then reads every part into the destination.
			Serialize(source, text, CreateSerializationContext(source.Model, ExportOptions.Default));
			using (XmlReader reader = XmlReader.Create(new StringReader(text.ToString())))
				ImportInObject(reader, destination);
		}

		/// <summary>
		/// The model's objects that the file names (by guid), as GetModelCorrspondingObjects finds them.
		/// </summary>
		public List<KBObject> GetPartialUpdateObjects(KBModel model, string filePath)
		{
			// Takes the values of the guid map, so each object appears once.
			return GetModelCorrspondingObjects(model, filePath).Values.ToList();
		}

		public IDictionary<Guid, KBObject> GetModelCorrspondingObjects(KBModel model, string filePath)
		{
			IList<IExportItem> items;
			IList<ExportAction> actions;
			IList<IdentityMapItem> idMap;
			ExploreExport(filePath, model, new ExploreExportOptions(new ImportOptions()), out items, out actions, out idMap);
			Dictionary<Guid, KBObject> result = new Dictionary<Guid, KBObject>();
			// Only ExportItem items count; guids the model does not hold are left out, and a guid
			// listed twice keeps a single entry.
			foreach (ExportItem item in items.OfType<ExportItem>())
			{
				KBObject obj = GetObject(model, item.Guid);
				if (obj != null)
					result[item.Guid] = obj;
			}
			return result;
		}

		public IEnumerable<ImportLogItem> GetLogItems(KBModel model)
		{
			string file;
			// As an iterator, this runs on first enumeration, not at the call. Nothing is yielded
			// when the KB has no log, its writer is still open, or the file is gone; only this
			// check runs under the lock, and the file is read after the lock is released.
			lock (s_Writers)
				if (!s_LogFiles.TryGetValue(model.KB, out file) || s_Writers.ContainsKey(model.KB) || !File.Exists(file))
					yield break;

			XPathNavigator log = new XPathDocument(file).CreateNavigator();
			foreach (XPathNavigator row in log.Select("//RowImport"))
			{
				// Each RowImport needs Status, Type and Name children; a status that is not a
				// LogStatus name throws.
				ImportLogItem.LogStatus status = (ImportLogItem.LogStatus)Enum.Parse(typeof(ImportLogItem.LogStatus), row.SelectSingleNode("Status").Value);
				yield return new ImportLogItem(status, new Guid(row.SelectSingleNode("Type").Value), row.SelectSingleNode("Name").Value);
			}
		}

		/// <summary>
		/// The change defender's propagation of a version: the version is frozen (a version named FreezeName under
		/// it, a copy of its model; options.FreezedVersion) and the whole frozen model exported to the file, whose
		/// source names the frozen version (another KB's change-defender import takes it into a version of its
		/// own). Without a FreezeName the version itself is exported.
		/// </summary>
		public bool PropagateVersion(KBVersion target, string file, ChangeDefenderOptions options)
		{
			KBVersion source = Freeze(target, options);
			return Export(source.ModelVersion, file, new ExportOptions());
		}

		/// <summary>
		/// As PropagateVersion, exporting only what changed in the (frozen) version since the reference version:
		/// the objects the reference's model does not hold or holds at another revision, and a delete action for
		/// each object of the reference's model that the version no longer holds.
		/// </summary>
		public bool PropagateChanges(KBVersion target, KBVersion reference, string file, ChangeDefenderOptions options)
		{
			KBVersion source = Freeze(target, options);
			KBModel model = source.ModelVersion, referenceModel = reference.ModelVersion;
			// Attributes and exportable objects count, components never; the same filter selects
			// the deletions below.
			Func<KBObject, bool> exportable = obj => (obj.Type == ObjClass.Attribute || obj.IsExportableObject()) && !obj.IsComponent;
			List<EntityKey> changed = new List<EntityKey>();
			foreach (KBObject obj in model.Objects.GetAll().Where(exportable))
			{
				KBObject previous = referenceModel.Objects.Get(obj.Guid);
				// Example: the reference holds A at revision 3 and B, and the version holds A at
				// revision 4 and C; A and C are exported and B gets a delete action.
				if (previous == null || previous.VersionId != obj.VersionId)
					changed.Add(obj.Key);
			}
			List<ExportAction> deleted = referenceModel.Objects.GetAll().Where(obj => exportable(obj) && model.Objects.Get(obj.Guid) == null)
				.Select(obj => GetDeleteAction(obj.Type, obj.Guid)).ToList();
			// Changed objects and deletions go into one export of the frozen model, with default
			// options.
			return Export(model, changed, deleted, file, new ExportOptions());
		}

		static KBVersion Freeze(KBVersion target, ChangeDefenderOptions options)
		{
			if (string.IsNullOrEmpty(options.FreezeName))
				return target;
			// Freezing stores the new version in options.FreezedVersion, so the caller's options
			// carry it afterwards; a missing description falls back to the name.
			options.FreezedVersion = Jalnora.Architecture.Common.Helpers.KBVersionHelper.FreezeModel(options.FreezeName, options.FreezeDescription ?? options.FreezeName, target);
			return options.FreezedVersion;
		}

		/// <summary>
		/// The models whose rows the bulk copy takes: each version's model id with the ids of its environments'
		/// models; the model's own version and the versions whose ids are given, every version of the KB when
		/// fullKB.
		/// </summary>
		public Dictionary<int, List<int>> GetBulkModels(KBModel model, bool fullKB, List<int> versions)
		{
			// Without fullKB, the model's own version comes first, and given ids that match no
			// version are dropped.
			IEnumerable<KBVersion> selected = fullKB ? KBVersion.GetAll(model.KB, true)
				: new[] { model.KBVersion }.Concat(versions.Select(id => KBVersion.Get(model.KB, id)).Where(version => version != null));
			Dictionary<int, List<int>> result = new Dictionary<int, List<int>>();
			foreach (KBVersion version in selected)
			{
				KBModel versionModel = version.ModelVersion;
				// Keyed by model id, so a version listed twice is taken once: ids 2 and 5 with the
				// model's own version 2 give two entries.
				if (!result.ContainsKey(versionModel.Id))
					result.Add(versionModel.Id, versionModel.Environment.Models.Select(environment => environment.Id).ToList());
			}
			return result;
		}

		/// <summary>
		/// Makes a revision (of the model's object, or of the same object in another version) the object's current
		/// one in the model: its content is copied into the current object, which is saved as a new revision. False
		/// when refused: a model that cannot be saved, an object the model does not hold, or a save that fails
		/// (its message in the output).
		/// </summary>
		public bool SetAsActive(KBModel model, KBObject obj)
		{
			// A read-only model, or one that does not allow saving, is refused before any lookup.
			KBObject current = model.AllowSave && !model.IsReadOnly ? model.Objects.Get(obj.Guid) : null;
			if (current == null)
				return false;
			try
			{
				CopyKBObject(obj, current);
				current.Save();
				return true;
			}
			catch (Exception ex) when (ex is GxException || ex is InvalidOperationException)
			{
				CommonServices.Output.AddErrorLine(ex.Message);
				return false;
			}
		}

		#endregion
	}
}
