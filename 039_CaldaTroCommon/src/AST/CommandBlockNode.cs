/*
 * Represents a command block whose body commands become child nodes. Its line parameters are built
 * separately on request, and its name is lower-cased.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Helpers;

namespace CaldaTro.Common.AST
{
	public class CommandBlockNode : ASTNode<IParserCommandBlock>
	{
		internal CommandBlockNode(IParserCommandBlock p)
			: base(p)
		{
		}

		protected override void PopulateSubTree()
		{
			base.PopulateSubTree();

			// A block with no body gets no command children.
			if (Element.Body != null)
				foreach (IParserObjectBase cmd in Element.Body)
				{
					AddChild(cmd);
				}
		}

		public IList<AbstractNode> LineParameters
		{
			get
			{
				// Builds new nodes from the parser parameters on every call, passing this node's
				// part, variables part and parser info. These nodes are not children of this node
				// and are not reused between calls.
				List<AbstractNode> list = new List<AbstractNode>();

				foreach (IParserObjectBase param in Element.Parameters)
				{
					list.Add(ASTNodeFactory.Create(param, Part, VariablesPart, ParserInfo));
				}

				return list;
			}
		}

		public string Name
		{
			get
			{
				return NameHelper.GetName(Element.Name).ToLower();
			}
		}
	}
}
