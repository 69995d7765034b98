/*
 * Lists the element names of the settings tree, each equal to its field name; Action has no child
 * class in SettingsChildren.
 */
using System;

namespace Jalnora.Patterns.WorkWithDevices.Copy
{
	#region Settings Elements
	public static class SettingsElements
	{
		public const String Config = "Config";
		public const String Template = "Template";
		public const String Platforms = "Platforms";
		public const String Platform = "Platform";
		public const String Labels = "Labels";
		public const String StandardActions = "StandardActions";
		public const String Action = "Action";
	}
	#endregion
}
