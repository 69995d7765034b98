/*
 * Represents a single command line whose parser parameters become its children. Parameters reads
 * them back from the child collection, and Name gives the lower-cased command name.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Helpers;

namespace CaldaTro.Common.AST
{
	public class CommandLineNode : ASTNode<IParserCommandLine>
	{
		internal CommandLineNode(IParserCommandLine p)
			: base(p)
		{
		}

		protected override void PopulateSubTree()
		{
			base.PopulateSubTree();

			if (Element.Parameters != null)
				foreach (IParserObjectBase param in Element.Parameters)
				{
					AddChild(param);
				}
		}

		public IList<AbstractNode> Parameters
		{
			get
			{
				IList<AbstractNode> list = new List<AbstractNode>();

				// Copies the children into a new list on each call, so callers can change the list
				// without changing the tree.
				foreach (AbstractNode child in m_children.Values)
				{
					list.Add(child);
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
