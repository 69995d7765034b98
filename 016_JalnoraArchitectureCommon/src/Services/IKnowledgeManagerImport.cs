using System;
using System.Collections.Generic;

using Jalnora.Architecture.Common.Services.KMW;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.Common.Services
{
	/// <summary>
	/// One running import of a KBX file or knowledge package into Model, with its options, output
	/// target and shared context.
	/// </summary>
	public interface IKnowledgeManagerImport
	{
		/// <summary>
		/// The file being imported
		/// </summary>
		string Filename { get; }

		/// <summary>
		/// The file information
		/// </summary>
		KMFileInfo ImportFileInfo
		{
			get;
		}

		/// <summary>
		/// The source information
		/// </summary>
		KMSourceInfo ImportSourceInfo
		{
			get;
		}
		
		/// <summary>
		/// Captured before anything is written, so changes made by this import can be told apart
		/// from earlier ones.
		/// </summary>
		DateTime TimestampBeforeImport { get; }

		/// <summary>
		/// The KB that will get the contents of the KBX file
		/// </summary>
		KBModel Model { get; }

		/// <summary>
		/// The list of exportable items to import into the KB
		/// </summary>
		IEnumerable<IExportItem> Items { get; }

		/// <summary>
		/// The options that should be used during the import process
		/// </summary>
		ImportOptions Options { get; }

		/// <summary>
		/// The place where to write output messages. Might be replaced during the import process
		/// </summary>
		IOutputTarget Output { get; }
		
		/// <summary>
		/// Context information applicable for the full import process.
		/// </summary>
		IDictionary<string, object> Context { get; }

		/// <summary>
		/// Marks an import driven by version propagation instead of a plain file import.
		/// </summary>
		bool IsChangeDefender { get; }

		IEnumerable<IdentityMapItem> IdentityMaps { get; }

		DateTime LastImportDateTime { get; }

		event EventHandler<KBObjectStatusArgs> KBObjectFinish;
		event EventHandler<EntityStatusArgs> KBComposableEntityFinish;

		bool Import();
		/// <summary>
		/// Imports only the given items, actions and identity maps instead of everything in the
		/// file.
		/// </summary>
		bool Import(IEnumerable<IExportItem> items, IEnumerable<ExportAction> actions, IEnumerable<IdentityMapItem> idMap);

		bool TaskCouldBeCanceled();
		Nullable<ImportOptions.ObjectIdentityType> IdentityTypeForGeneratedItems();
		bool ShouldCreateNewRevisionsForAllImportedObjects();

		/// <summary>
		/// Returns whether the exception was handled, so the import can decide to go on.
		/// </summary>
		bool HandleException(Exception ex);

		/// <summary>
		/// Identifies this import session; PrepareImport can be given a session id to set it.
		/// </summary>
		Guid SessionId
		{
			get;
		}
	}
}
