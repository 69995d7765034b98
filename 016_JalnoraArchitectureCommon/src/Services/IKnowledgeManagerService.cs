/*
 * Imports and exports KB content in KBX form and keeps a registry of actions and export settings
 * that imports and exports draw on. The import path can run in one step through ImportFile. It can
 * also be split: ExploreExport lists what a file holds without importing it, PrepareImport builds
 * an IKnowledgeManagerImport, and the caller then runs that object's Import. Export overloads take
 * the whole model, keys, entities or objects, each with or without extra ExportAction items.
 * GetCurrentImport and GetCurrentExport, like GetIsImporting and GetIsExporting, are asked per
 * KnowledgeBase, so each KB has its own operation state.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services.KMW;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Services
{
	public interface IKnowledgeManagerService : IGxService
	{
		/// <summary>
		/// The file passed as a parameter may be contained in a folder system (extracted from a knowledge package) or
		/// in a single file (standard extension, KBX).
		/// </summary>
		bool ImportFile(string kbxFile, KBModel model, ImportOptions options);

		/// <summary>
		/// Only builds the import object and does not run it. The caller invokes Import on the
		/// result, which also exposes Items, Options, Output and the finish events.
		/// </summary>
		IKnowledgeManagerImport PrepareImport(string kbxFile, KBModel model, ImportOptions options);

		IKnowledgeManagerImport PrepareImport(KMFileInfo fileInfo, KMSourceInfo sourceInfo, KBModel model, ImportOptions options);

		/// <summary>
		/// The sessionId given here is what the returned import reports through SessionId.
		/// </summary>
		IKnowledgeManagerImport PrepareImport(KMFileInfo fileinfo, KMSourceInfo sourceInfo, KBModel model, ImportOptions options,
		                                      Guid sessionId);
		/// <summary>
		/// ExploreExport is a function for obtaining the objects that are contained in the KBX file
		/// The returned items are not actions!
		/// </summary>
		void ExploreExport(string sFile, KBModel model, ExploreExportOptions options, out IList<IExportItem> objects, 
						   out IList<ExportAction> actions, out IList<IdentityMapItem> idMap);

		/// <summary>
		/// The extra out values have the same KMFileInfo and KMSourceInfo types that a
		/// PrepareImport overload accepts, so what is explored here can feed a later prepare.
		/// </summary>
		void ExploreExport(string sFile, KBModel model, ExploreExportOptions options, out IList<IExportItem> objects, 
						   out IList<ExportAction> actions, out IList<IdentityMapItem> idMap, out KMFileInfo fileInfo, 
						   out KMSourceInfo sourceInfo);

		/// <summary>
		/// Also returns references and dependencies, keyed by Guid, for the items found in the
		/// file.
		/// </summary>
		void ExploreExport(string sFile, KBModel model, ExploreExportOptions options, out IList<IExportItem> objects,
						   out IList<ExportAction> actions, out IList<IdentityMapItem> idMap, out KMFileInfo fileInfo,
						   out KMSourceInfo sourceInfo, out Dictionary<Guid, IObjectReferencesAndDependencies> objsRefsandDeps);

		KBObject TryGetObjectFromKB(KBModel model, IKnowledgeManagerImport import, IExportItem item, OutputMessages output);

		Entity TryGetEntityFromKB(KBModel model, IKnowledgeManagerImport import, IExportItem item, OutputMessages output);

		/// Notify Start and End of the conversion process
		event EventHandler<ConversionEventArgs> ConversionStart;
		event EventHandler<ConversionEventArgs> ConversionEnd;

		void ImportInObject(string file, KBObject obj);
		void ImportInObject(XmlReader streamReader, KBObject obj);
		void ImportInObject(XmlReader streamReader, KBObject obj, ImportOptions options);
		/// <summary>
		/// Each ImportInPart overload adds one parameter to the one before it: first an
		/// OutputMessages sink, then ignorePartType, then ImportOptions.
		/// </summary>
		void ImportInPart(XmlReader streamReader, KBObjectPart part);
		void ImportInPart(XmlReader streamReader, KBObjectPart part, OutputMessages output);
		void ImportInPart(XmlReader streamReader, KBObjectPart part, OutputMessages output, bool ignorePartType);
		void ImportInPart(XmlReader streamReader, KBObjectPart part, OutputMessages output, bool ignorePartType, ImportOptions options);
		/// <summary>
		/// The model is passed by ref, so the method may replace the caller's KBModel reference.
		/// </summary>
		void ReadEnvironmentItemInformation(IExportItem item, ref KBModel model);
		void ResetExportablePropertiesOnly(PropertiesObject props);
        void ImportInModel(KBModel designModel, System.Xml.XPath.XPathNavigator navigator, KBModel model, OutputMessages messages, string[] ignoredProperties, ImportOptions options);
		/// <summary>
		/// Overloads add an exclusion collection and then an IExportManager to the same model,
		/// object and options inputs.
		/// </summary>
		List<EntityKey> GetExportObjectSet(KBModel model, List<EntityKey> objects, ExportOptions options);
		List<EntityKey> GetExportObjectSet(KBModel model, List<EntityKey> objects, ICollection<EntityKey> excludeObjects, ExportOptions options);
		List<EntityKey> GetExportObjectSet(KBModel model, List<EntityKey> objects, ICollection<EntityKey> excludeObjects, IExportManager manager, ExportOptions options);

		/// <summary>
		/// Each Export overload reports success through its bool result and writes to the given
		/// file path.
		/// </summary>
		bool Export(KBModel model, string file, ExportOptions options);

		bool Export(KBModel model, IEnumerable<EntityKey> objects, string outputFile, ExportOptions options);
		bool Export(KBModel model, IEnumerable<Entity> objects, string outputFile, ExportOptions options);
		bool Export(KBModel model, IEnumerable<KBObject> objects, string outputFile, ExportOptions options);

		/// <summary>
		/// The action-taking overloads write the listed ExportAction items along with the content.
		/// </summary>
		bool Export(KBModel model, string file, IEnumerable<ExportAction> actions, ExportOptions options);
		bool Export(KBModel model, IEnumerable<EntityKey> objects, IEnumerable<ExportAction> actions, string outputFile, ExportOptions options);
		bool Export(KBModel model, IEnumerable<Entity> objects, IEnumerable<ExportAction> actions, string outputFile, ExportOptions options);
		bool Export(KBModel model, IEnumerable<KBObject> objects, IEnumerable<ExportAction> actions, string outputFile, ExportOptions options);

		List<KBObject> GetPartialUpdateObjects(KBModel model, string filePath);

		KBObject Clone(KBObject obj);
		void CopyKBObject(KBObject source, KBObject destination);
		/// <summary>
		/// The Entity and plain-object overloads take a KBModel, and the KBObject and part
		/// overloads do not. Every overload writes to a caller-supplied TextWriter.
		/// </summary>
		void Serialize(KBModel mode, Entity obj, System.IO.TextWriter textWriter, SerializationContext context);
		void Serialize(KBObject obj, System.IO.TextWriter textWriter, SerializationContext context);
		void Serialize(KBObjectPart part, System.IO.TextWriter textWriter, SerializationContext context);
		void Serialize(KBModel model, object serializableObject, System.IO.TextWriter textWriter, SerializationContext context);

		/// <summary>
		/// These report per-KB operation state, matching GetCurrentImport and GetCurrentExport
		/// further down.
		/// </summary>
		bool GetIsImporting(KnowledgeBase kb);
		bool GetIsExporting(KnowledgeBase kb);

		bool IsPropertyExportItem(IExportItem item);
		bool IsKBProperties(IExportItem item);
		bool IsVersionProperties(IExportItem item);		
        bool IsEnvironmentProperties(IExportItem item);
		bool IsDeleteExportItem(IExportItem item);
		bool IsExportItem(IExportItem item);

		bool IsExportItemAlreadyProcessed(IExportItem item);
		bool IsExportItemNewInKB(IExportItem item);
		/// <summary>
		/// Return if the object should be considered new object in KB based on information included in exportItem.
		/// An object that does not exist in the KB or exists and think that the version is different from server.
		/// </summary>
		bool ExportItemBehavesAsNew(IExportItem item);
		string GetServerChecksum(IExportItem item);

		IKnowledgeManagerImport GetCurrentImport(KnowledgeBase kb);
		IKnowledgeManagerExport GetCurrentExport(KnowledgeBase kb);

		IEnumerable<ImportLogItem> GetLogItems(KBModel model);

		/// <summary>
		/// PropagateChanges takes a reference version alongside the target, while PropagateVersion
		/// takes only the target.
		/// </summary>
		bool PropagateVersion(KBVersion target, string file, ChangeDefenderOptions options);
		bool PropagateChanges(KBVersion target, KBVersion reference, string file, ChangeDefenderOptions options);
		IDictionary<Guid, KBObject> GetModelCorrspondingObjects(KBModel model, string filePath);
		Dictionary<int, List<int>> GetBulkModels(KBModel model, bool fullKB, List<int> versions);

		bool SetAsActive(KBModel model, KBObject obj);

		/// <summary>
		/// The first delegate receives the import options and returns a bool. The second maps one
		/// KnowledgeManagerVirtualImport to another.
		/// </summary>
		void RegisterImportTask(Func<ImportOptions, bool> handleImport, Func<KnowledgeManagerVirtualImport, KnowledgeManagerVirtualImport> factory );

		/// <summary>
		/// Actions are identified by the Name and PackageGuid that IKmwAction exposes. GetAction
		/// looks them up by name alone or by name plus package, and IsActionDefined checks whether
		/// a given action is already present.
		/// </summary>
		void RegisterAction(IKmwAction kmwAction);
		bool IsActionDefined(IKmwAction kmwAction);
		IKmwAction GetAction(string actionName);
		IKmwAction GetAction(string actionName, Guid packageGuid);
		/// <summary>
		/// Builds ExportAction values for deletions, optionally stamped with a deletion date, and
		/// for metadata entries keyed by object Guid and identifier.
		/// </summary>
		ExportAction GetDeleteAction(Guid type, Guid objGuid);
		ExportAction GetDeleteAction(Guid type, Guid objGuid, DateTime deletionDate);
		ExportAction GetMetadataAction(Guid objectGuid, string identifier, string metadata);

		/// <summary>
		/// Definitions registered here are what ExportSettingsDefinition enumerates.
		/// </summary>
		void RegisterExportSetting(PropDefinition propDef);
		IEnumerable<PropDefinition> ExportSettingsDefinition { get; }
	}
}
