namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// The actions the pattern itself knows (those the settings' StandardActions configure and
	/// ActionsElement names).
	/// </summary>
	public static class StandardAction
	{
		public static bool IsStandard(ActionElement action)
		{
			switch (action.Name)
			{
				case "Insert":
				case "Update":
				case "Delete":
				case "Display":
				case "Export":
					return true;
				default:
					return false;
			}
		}
	}
}
