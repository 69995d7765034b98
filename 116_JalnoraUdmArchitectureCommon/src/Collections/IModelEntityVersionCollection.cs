/*
 * A list of IModelEntityVersion items with a settable Dirty flag added.
 */
using System.Collections.Generic;
using Jalnora.Udm.Architecture.Common.Objects;


namespace Jalnora.Udm.Architecture.Common.Collections
{
	public interface IModelEntityVersionCollection : IList<IModelEntityVersion>
	{
		bool Dirty { get; set; }
	}
}
