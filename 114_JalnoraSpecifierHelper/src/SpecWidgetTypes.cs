using Jalnora.Architecture.Language;

namespace Jalnora.Specifier.Helper
{
	/// <summary>
	/// Widget kinds written in a control's t(Text, Kind) token.
	/// </summary>
	public enum SpecWidgetTypes
	{
		/// <summary>
		/// Fixed text, as a label's literal.
		/// </summary>
		Static = (int)TokensIds.Literal
	}
}
