using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Commands
{
	/// <summary>
	/// Which objects building an object of a type takes (the object itself, what it calls ...).
	/// </summary>
	public interface ITypeBuildConfiguration
	{
		List<EntityKey> ObjectsToBuild(EntityKey from, DevelopmentWorkingSet modelSet, BuildOptions options);
	}
}
