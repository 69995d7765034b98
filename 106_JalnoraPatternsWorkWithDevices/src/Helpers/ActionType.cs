namespace Jalnora.Patterns.WorkWithDevices.Helpers
{
	/// <summary>
	/// The kinds of action written to a panel's actions metadata (the action type attribute of
	/// each action element): an event of the panel, or a subroutine it calls.
	/// </summary>
	internal static class ActionType
	{
		public const string Action = "Action";
		public const string Subroutine = "Subroutine";
	}
}
