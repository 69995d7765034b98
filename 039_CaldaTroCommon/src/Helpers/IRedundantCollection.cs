using System.Collections.Generic;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Helpers
{
	/// <summary>
	/// Values kept with the keys of the objects they were computed from, so they can be computed
	/// again when one of those objects changes.
	/// </summary>
	public interface IRedundantCollection<TItem>
	{
		IEnumerable<TItem> GetValues();
		IEnumerable<EntityKey> GetDependencies();
	}
}
