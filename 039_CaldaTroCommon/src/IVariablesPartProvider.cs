using Jalnora.Architecture.Language.Parser;
using CaldaTro.Common.Parts;

namespace CaldaTro.Common
{
	/// <summary>
	/// Something edited in the property grid (a control, a pattern element ...) whose variables
	/// are not in its own object: it gives the variables part to use and, for a kind of source,
	/// the parser information; null from either means the object's own.
	/// </summary>
	public interface IVariablesPartProvider
	{
		VariablesPart GetPart();
		ParserInfo GetParserInfo(ParserType type);
	}
}
