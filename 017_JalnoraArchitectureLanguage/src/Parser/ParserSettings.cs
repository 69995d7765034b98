namespace Jalnora.Architecture.Language.Parser
{
	/// <summary>
	/// How a parser run reads its source: the grammar flavour (Type) and whether the older 9.0
	/// grammar is accepted (Compatibility90). The parser reads these through IParserManager.Settings.
	/// </summary>
	public class ParserSettings
	{
		/// <summary>
		/// Normal is a full parse. IncompleteParse accepts a source cut off in the middle (as while
		/// typing), StructuredParse parses events and procedures as structured blocks, and Vallevan
		/// is the grammar of the Vallevan flavour of the language.
		/// </summary>
		public enum ParsingType
		{
			Normal,
			IncompleteParse,
			StructuredParse,
			Vallevan
		}

		public ParserSettings()
			: this(ParsingType.Normal)
		{
		}

		public ParserSettings(ParsingType type)
		{
			this.Type = type;
		}

		public ParsingType Type { get; set; }

		public bool Compatibility90 { get; set; }
	}
}
