using System.Collections.Generic;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Helpers;

namespace CaldaTro.Common.Commands
{
	/// <summary>
	/// The object-list step of a build: which objects to specify, the whole list, the main objects
	/// and whether the specifier and the generator must run.
	/// </summary>
	public interface IObjectListCommand : Jalnora.Common.Framework.Commands.IGxCommand
	{
		ICollection<EntityKey> ObjectsToSpecify { get; }
		ICollection<EntityKey> AllList { get; }
		ICollection<EntityKey> MainObjects { get; }
		ICollection<EntityKey> SDMains { get; }
		bool CallSpecifier { get; }
		bool CallGenerator { get; }
		SpecificationListHelper SpecHelper { get; }
	}
}
