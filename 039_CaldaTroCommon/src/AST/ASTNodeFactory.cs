using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Objects;
using CaldaTro.Common.Parts;

namespace CaldaTro.Common.AST
{
	/// <summary>
	/// Provides Create methods to build ASTNode objects.
	/// </summary>		
	public static partial class ASTNodeFactory
	{
		/// <summary>
		/// Create an AST Node based on a parser obj
		/// </summary>
		public static AbstractNode Create(IParserObjectBase obj, KBObjectPart part, VariablesPart varPart, ParserInfo info)
		{
			// The context is set after the node is built, so Create(obj) must not depend on Part,
			// VariablesPart or ParserInfo.
			AbstractNode result = Create(obj);
			result.Part = part;
			result.VariablesPart = varPart;
			result.ParserInfo = info;
			return result;
		}
	}
}
