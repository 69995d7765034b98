/*
 * Represents an event handler. Each statement in its body becomes a child, and Name gives the
 * event name's expression text.
 */
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Helpers;

namespace CaldaTro.Common.AST
{
	public class CommandEventNode : ASTNode<IParserCommandEvent>
	{
		internal CommandEventNode(IParserCommandEvent p)
			: base(p)
		{
		}

		protected override void PopulateSubTree()
		{
			base.PopulateSubTree();

			if (Element.Body != null)
				foreach (IParserObjectBase cmd in Element.Body)
				{
					AddChild(cmd);
				}
		}

		public string Name
		{
			get
			{
				// Unlike the command nodes' names, this name is not lower-cased.
				return NameHelper.GetExpressionText(Element.EventName);
			}
		}
	}
}
