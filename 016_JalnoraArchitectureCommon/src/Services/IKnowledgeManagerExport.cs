using System;
using System.Collections.Generic;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.Common.Services
{
	/// <summary>
	/// Represents a KBX export.
	/// </summary>
	public interface IKnowledgeManagerExport
	{
		/// <summary>
		/// Gets the output file.
		/// </summary>
		string Filename { get; }

		/// <summary>
		/// Gets the KB model.
		/// </summary>
		KBModel Model { get; }
		/// <summary>
		/// Export contract for one KBX output file; every Export overload returns true on success.
		/// </summary>
		ExportOptions Options { get; }
		event EventHandler<KBObjectStatusArgs> KBObjectRequest;
		event EventHandler<EntityStatusArgs> EntityRequest;
		bool Export();
		bool Export(IEnumerable<ExportAction> actions);
		/// <summary>
		/// Entity keys and loaded entities are both accepted, so callers need not load objects just
		/// to export them.
		/// </summary>
		bool Export(IEnumerable<EntityKey> objects);
		bool Export(IEnumerable<Entity> objects);
		/// <summary>
		/// Objects and actions can be written to the same file in one call.
		/// </summary>
		bool Export(IEnumerable<EntityKey> objects, IEnumerable<ExportAction> actions);
		bool Export(IEnumerable<Entity> objects, IEnumerable<ExportAction> actions);
	}
}
