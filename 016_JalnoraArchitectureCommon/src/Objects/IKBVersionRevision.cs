using System;
using System.Collections.Generic;
using Jalnora.Udm.Framework.References;

namespace Jalnora.Architecture.Common.Objects
{
	/// <summary>
	/// One committed revision: who made it, when, with what comment, and the actions it holds.
	/// </summary>
	public interface IKBVersionRevision
	{
		Guid Guid { get; }
		Guid Operation { get; }
		string Comment { get; }
		string UserName { get; }
		int RevisionId { get; }
		DateTime CommitDate { get; }

		/// <summary>
		/// Per-object actions recorded in this revision.
		/// </summary>
		IEnumerable<IRevisionAction> Actions { get; }

		/// <summary>
		/// Assosiates aditional information to the revision, for instance a conceptual branch or other identifier.
		/// </summary>
		/// <value>The contextual information (key / value pairs).</value>
		IDictionary<string,string> ContextualInfo { get; set; }
	}
}
