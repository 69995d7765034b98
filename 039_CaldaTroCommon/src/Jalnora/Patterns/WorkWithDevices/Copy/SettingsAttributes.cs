/*
 * Defines the attribute keys of the settings tree, with one nested class per element of
 * SettingsElements. Every value is PascalCase and equals its field name, unlike the mostly
 * camelCase instance keys.
 */
using System;

namespace Jalnora.Patterns.WorkWithDevices.Copy
{
	#region Settings Attributes

	public static class SettingsAttributes
	{
		public static class Template
		{
			public const String TabsForParallelTransactions = "TabsForParallelTransactions";
		}

		/// <summary>
		/// Theme has a Reference twin; the three bound keys are separate values that nothing here
		/// relates.
		/// </summary>
		public static class Platform
		{
			public const String Name = "Name";
			public const String OS = "OS";
			public const String Version = "Version";
			public const String Size = "Size";
			public const String Theme = "Theme";
			public const String ThemeReference = "ThemeReference";
			public const String NavigationStyle = "NavigationStyle";
			public const String DefaultLayoutOrientation = "DefaultLayoutOrientation";
			public const String Predefined = "Predefined";
			public const String BoundsName = "BoundsName";
			public const String MinimumShortestBound = "MinimumShortestBound";
			public const String MaximumShortestBound = "MaximumShortestBound";
			public const String MinimumLongestBound = "MinimumLongestBound";
		}
		public static class Labels
		{
			public const String GeneralTab = "GeneralTab";
			public const String WorkWithTitle = "WorkWithTitle";
			public const String DetailDescription = "DetailDescription";
		}
		public static class StandardActions
		{
			public const String DisabledAppearance = "DisabledAppearance";
		}

		/// <summary>
		/// Image and DisabledImage each pair with a Reference key, as in
		/// InstanceAttributes.LayoutActionItem, but in PascalCase ("Image" against "image").
		/// </summary>
		public static class Action
		{
			public const String Caption = "Caption";
			public const String DefaultMode = "DefaultMode";
			public const String Image = "Image";
			public const String ImageReference = "ImageReference";
			public const String DisabledImage = "DisabledImage";
			public const String DisabledImageReference = "DisabledImageReference";
		}
	}
	#endregion
}
