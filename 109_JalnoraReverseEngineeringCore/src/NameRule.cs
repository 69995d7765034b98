namespace Jalnora.ReverseEngineering.Core
{
	/// <summary>
	/// The naming rule under which keys are matched by column name (the same name is the same
	/// thing) rather than through foreign keys.
	/// </summary>
	public struct NameRule
	{
		public const int Surrogate = (int)UserSettings.Rules.SameNameSameThing;
	}
}
