/*
 * Represents a single-word command whose name is its parser text in lower case.
 */
using System;
using Jalnora.Architecture.Language.Parser.Objects;

namespace CaldaTro.Common.AST
{
	public class WordCommandNode : ASTNode<IParserWordCommand>
	{
		internal WordCommandNode(IParserWordCommand p)
			: base(p)
		{
		}

		public string Name
		{
			get
			{
				return Element.Text.ToLower();
			}
		}
	}
}
