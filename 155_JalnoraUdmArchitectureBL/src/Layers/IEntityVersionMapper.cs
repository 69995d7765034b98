using System.Collections.Generic;
using Jalnora.Udm.Architecture.Common.DataObjects;

namespace Jalnora.Udm.Architecture.Layers.Mappers
{
	/// <summary>
	/// Writes EntityVersion rows of a storage layer.
	/// </summary>
	public interface IEntityVersionMapper
	{
		void Update(EntityVersionData data);
	}
}
