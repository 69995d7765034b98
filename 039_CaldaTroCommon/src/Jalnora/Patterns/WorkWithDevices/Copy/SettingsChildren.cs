/*
 * Names the children of the settings tree: a Config holds Template, Platforms, Labels and
 * StandardActions; Platforms holds Platform entries; and StandardActions holds Insert, Update,
 * Delete and Search.
 */
using System;

namespace Jalnora.Patterns.WorkWithDevices.Copy
{
	#region Settings Children
	public static class SettingsChildren
	{
		public static class Config
		{
			public const String Template = "Template";
			public const String Platforms = "Platforms";
			public const String Labels = "Labels";
			public const String StandardActions = "StandardActions";
		}

		public static class Platforms
		{
			public const String Platform = "Platform";
		}

		public static class StandardActions
		{
			public const String Insert = "Insert";
			public const String Update = "Update";
			public const String Delete = "Delete";
			public const String Search = "Search";
		}
	}
	#endregion

}
