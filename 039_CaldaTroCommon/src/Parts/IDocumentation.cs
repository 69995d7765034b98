using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework.References;
using CaldaTro.Common.Wiki;

namespace CaldaTro.Common.Parts
{
	/// <summary>
	/// A wiki documentation part as the wiki editors see it: its page, the page's editable
	/// content and the references the page makes.
	/// </summary>
	public interface IDocumentation
	{
		string Name { get; }
		Jalnora.Common.Mode Mode { get; }
		bool Dirty { get; set; }
		KBModel Model { get; }
		KBObjectPart Part { get; }
		WikiPage Page { get; set; }
		string EditableContent { get; }

		IEnumerable<EntityReference> GetReferences();
	}
}
