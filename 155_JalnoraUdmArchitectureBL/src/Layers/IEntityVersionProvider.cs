using System.Collections.Generic;
using Jalnora.Udm.Architecture.Common.DataObjects;

namespace Jalnora.Udm.Architecture.Layers.Providers
{
	/// <summary>
	/// Reads EntityVersion rows of a storage layer.
	/// </summary>
	public interface IEntityVersionProvider
	{
		IEnumerable<EntityVersionData> GetByKB(string kB);
	}
}
