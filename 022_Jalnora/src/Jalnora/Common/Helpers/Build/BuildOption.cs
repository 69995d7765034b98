namespace Jalnora.Common.Helpers.Build 
{
		/// <summary>
		/// The build steps are numbered by position from 0, so inserting a member shifts every
		/// later value.
		/// </summary>
		public enum BuildOption
	{
		Nothing,
			Navigation,
			SpecifyAll,
			SpecifyOne,
			GetSQLSentence,
			GetRelatedAttributes,
			CreateDB,
			ImpactDB,
			GenerateAll,
			GenerateGroup,
			GenerateRemaining,
			BeforeGenerate,
			AnalyzeDP,
			WinteEmitterFinish,
			CreateSDDB,
			ImpactSDDB,
			Exit
	}
}
