namespace Jalnora.Common.Language.Parser
{
	/// <summary>
	/// Offsets added to a type number to make a token id that does not clash with the language's
	/// own token ids (0 to 99 tokens, 100 up commands).
	/// </summary>
	internal enum TokenTypeOffsets
	{
		/// <summary>Control types: a control's type plus CNT.</summary>
		CNT = 1000
	}
}
