using System;

namespace Jalnora.Common.Helpers.Hierarchy.Definition
{
	/// <summary>
	/// Description of Actions.
	/// </summary>
	[Flags]
	public enum Actions
	{
		None = 0,
		Edit = 1,
		Delete = 2,
		AddChild = 4,
		Drag = 8,
		/// <summary>
		/// Combination of every single flag (15); add any new flag here too.
		/// </summary>
		All = Edit | Delete | AddChild | Drag
	}
}
