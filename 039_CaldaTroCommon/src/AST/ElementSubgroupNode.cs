/*
 * AST node for an element subgroup: its children are the commands of its body, in order. A null
 * body gives no children.
 */
using Jalnora.Architecture.Language.Parser.Objects;

namespace CaldaTro.Common.AST
{
	public class ElementSubgroupNode : ASTNode<IParserElementSubgroup>
	{
		internal ElementSubgroupNode(IParserElementSubgroup p) : base(p)
		{

		}

		protected override void PopulateSubTree()
		{
			base.PopulateSubTree();
			if (Element.Body != null)
			{
				foreach (IParserObjectBase cmd in Element.Body)
				{
					AddChild(cmd);
				}
			}
		}
	}
}
