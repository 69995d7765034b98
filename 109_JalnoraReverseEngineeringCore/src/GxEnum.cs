namespace Jalnora.ReverseEngineering.Core
{
	/// <summary>
	/// The attribute naming rules (UserSettings.NammingRule) as the analysis names them.
	/// </summary>
	public struct GxEnum
	{
		public struct AttsNamingRule
		{
			/// <summary>Table name + attribute name.</summary>
			public const int Always = (int)UserSettings.Rules.PreffixAllways;
			/// <summary>The table name only where two attributes would clash.</summary>
			public const int WhenNecessary = (int)UserSettings.Rules.PreffixNeeded;
			/// <summary>The attribute name: the same name is the same thing.</summary>
			public const int Never = (int)UserSettings.Rules.SameNameSameThing;
		}
	}
}
