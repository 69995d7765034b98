using System;
using Jalnora.Common.Helpers.Structure;

namespace CaldaTro.Common.Parts
{
	/// <summary>
	/// A structure part whose items (levels, attributes) can be found by their guid, as the
	/// language tokens that refer to them store it.
	/// </summary>
	public interface IStructureItemProvider
	{
		IStructureItem GetItemByGuid(Guid id);
	}
}
