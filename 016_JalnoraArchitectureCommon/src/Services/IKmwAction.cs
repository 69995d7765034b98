using System;
using System.Xml;
using Jalnora.Udm.Framework;

using KBObject = Jalnora.Architecture.Common.Objects.KBObject;
using KBModel = Jalnora.Architecture.Common.Objects.KBModel;
using Jalnora.Common.Collections;

namespace Jalnora.Architecture.Common.Services
{
	/// <summary>
	/// Describes a kmw action permits to create an exportAction, execute it and read it from an xmlReader
	/// All the actions are child of IKmwAction interface
	/// </summary>
	public interface IKmwAction
	{
		/// <summary>
		/// Creates an instance of the action. It must be implemented by the action, so that specific data is initialized (only the relevant fields are initialized)
		/// </summary>
		ExportAction CreateAction();

		/// <summary>
		/// Execute the current action. This method is called during the import process to perform the required action.
		/// For example, the delete action performs the deletion of an object.
		/// The seccion: Metadata, has specific ImportItem and ExportActions.
		/// IImportItem:  MetadataImportItem : Reads and stores a PackageExportableMetadata from XML and has two output paramters.
		/// ExportAction: MetadataExportAction : Reads the PackageExportableMetadata data from an XML, modifies the MetadataStore and in the end it commits the package 
		/// </summary>
		void Execute(IKnowledgeManagerImport import, KBModel targetModel, ExportAction action);

		/// <summary>
		/// This method reads the action information from an <see cref="XmlReader"/> to an <see cref="ExportAction"/>
		/// </summary>
		void ReadFromXML(XmlReader reader, ExportAction action);

		/// <summary>
		/// Get the IKMWPackageExtension owner of the processing action.
		/// </summary>
		Guid PackageGuid { get; }
		/// <summary>
		/// Get the Action Name
		/// </summary>
		string Name { get; }
	}
}
