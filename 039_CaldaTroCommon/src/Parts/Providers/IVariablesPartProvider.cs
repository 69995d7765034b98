using Jalnora.Architecture.Language.Parser;

namespace CaldaTro.Common.Parts.Providers
{
	/// <summary>
	/// Something (a panel, a control's properties, a code document) that keeps its variables in
	/// a variables part other than its object's own. Either part may be null, and the object's
	/// own variables part is used then. It may also give the parser info its sources are read
	/// with (null for the default one).
	/// </summary>
	public interface IVariablesPartProvider
	{
		VariablesPart GetPart();
		VariablesPart GetPartToSelect();
		// Told after a variables part was used (variables added through it), to keep it.
		void AfterPartUsed(VariablesPart part);
		ParserInfo GetParserInfo(ParserType type);
	}
}
