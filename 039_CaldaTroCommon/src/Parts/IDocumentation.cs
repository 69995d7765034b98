using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework.References;
using CaldaTro.Common.Wiki;

namespace CaldaTro.Common.Parts
{
	/// <summary>
	/// An object's documentation: the wiki page kept in one of its parts. It describes itself as
	/// its object does.
	/// </summary>
	public interface IDocumentation : IDescriptive, INotifyPropertyValueChanged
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
