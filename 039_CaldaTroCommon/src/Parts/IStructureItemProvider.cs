using System;
using Jalnora.Common.Helpers.Structure;

namespace CaldaTro.Common.Parts
{
	/// <summary>
	/// A part whose structure items (levels, attributes) can be found by their guid, as the
	/// tokens of the source refer to them.
	/// </summary>
	public interface IStructureItemProvider
	{
		IStructureItem GetItemByGuid(Guid id);
	}
}
