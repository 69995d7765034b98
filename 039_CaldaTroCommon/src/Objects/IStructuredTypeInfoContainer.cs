using System.Collections.Generic;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Types;

namespace CaldaTro.Common.Objects
{
	/// <summary>
	/// An object that defines structured types (a structure, a business component's levels).
	/// </summary>
	public interface IStructuredTypeInfoContainer
	{
		IEnumerable<StructuredTypeInfo> GetStructuredTypes();
		IEnumerable<EntityKey> GetStructuredTypesDependencies();
	}
}
