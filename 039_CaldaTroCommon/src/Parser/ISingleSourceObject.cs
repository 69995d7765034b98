using System;
using Jalnora.Architecture.Language.Parser;

namespace CaldaTro.Common.Parser
{
	/// <summary>
	/// An object with one source per part: the parser information of a part.
	/// </summary>
	public interface ISingleSourceObject
	{
		ParserInfo GetParserInfo(Guid partGuid);
	}
}
