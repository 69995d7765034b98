using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Commands
{
	/// <summary>
	/// The build configuration of a type whose objects are made of other objects (its components).
	/// </summary>
	public interface IMultiObjectTypeBuildConfiguration : ITypeBuildConfiguration
	{
		List<KBObject> ObjectComponents(KBObject multiObject);
	}
}
