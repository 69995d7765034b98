using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed Subroutine node; the parser fills it and the Subroutine factory wraps it.
	/// </summary>
	[Serializable()]
	public class Subroutine : CommandBlock
	{
	}
}
