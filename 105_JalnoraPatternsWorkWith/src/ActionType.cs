namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// The kinds of component an action can be placed in, as a component reports its
	/// ComponentType: a grid action resource is a grid.
	/// </summary>
	public static class ActionType
	{
		public const ComponentType GridActionResource = ComponentType.Grid;
	}
}
