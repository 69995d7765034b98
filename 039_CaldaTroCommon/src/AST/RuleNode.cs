/*
 * Represents a rule whose parser parameters become children, exposed as Parameters. Its conditions
 * are built into a separate list that is not part of the child tree. RuleName gives the
 * lower-cased rule name.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Language.Parser.Objects;

namespace CaldaTro.Common.AST
{
	public class RuleNode : ASTNode<IParserRule>
	{
		private IList<AbstractNode> m_Conditions;

		internal RuleNode(IParserRule p)
			: base(p)
		{
		}

		protected override void PopulateSubTree()
		{
			base.PopulateSubTree();
			AddChild(Element.Parameters);

			// A new list is made each time the subtree is populated. It stays empty when the rule
			// has no conditions, and Conditions returns null until PopulateSubTree has run.
			m_Conditions = new List<AbstractNode>();

			if (Element.Conditions != null)
				foreach (IParserObjectBase cond in Element.Conditions)
				{
					m_Conditions.Add(ASTNodeFactory.Create(cond));
				}
		}

		public string RuleName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				return Element.Name.ToString().ToLower();
			}
		}

		public IList<AbstractNode> Parameters
		{
			get
			{
				IList<AbstractNode> list = new List<AbstractNode>();

				foreach (AbstractNode child in m_children.Values)
				{
					list.Add(child);
				}

				return list;
			}
		}

		public IList<AbstractNode> Conditions
		{
			get { return m_Conditions; }
		}
	}
}
