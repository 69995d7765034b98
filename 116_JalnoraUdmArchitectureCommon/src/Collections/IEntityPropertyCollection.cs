/*
 * A list of IEntityProperty items with a settable Dirty flag added.
 */
using System.Collections.Generic;
using Jalnora.Udm.Architecture.Common.Objects;

namespace Jalnora.Udm.Architecture.Common.Collections
{
	public interface IEntityPropertyCollection : IList<IEntityProperty>
	{
		bool Dirty { get; set; }
	}
}
