namespace Jalnora.Patterns.WorkWithDevices
{
	/// <summary>
	/// The property names the pattern's helpers read: PROP_ those of the instance object (its
	/// caption and whether it is the main panel) and of a settings platform (its OS and version),
	/// PropertyName those of the instance's layout elements.
	/// </summary>
	public partial class WorkWithDevicesPattern
	{
		public const string PROP_CAPTION = "caption";
		public const string PROP_IS_MAIN_PANEL = "IsMain";
		public const string PROP_OS = SettingsAttributes.Platform.OS;
		public const string PROP_VERSION = SettingsAttributes.Platform.Version;

		public static class PropertyName
		{
			public const string Attribute = "attribute";
			public const string ControlType = "ControlType";
			public const string FormClass = "formClass";
			public const string EmptyDataSetBackgroundClass = "emptyDataSetBackgroundClass";
			public const string TableType = "tableType";
		}
	}
}
