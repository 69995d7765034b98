/*
 * Represents a subroutine. Its body statements become children, and its name is the text of its
 * first parser parameter.
 */
using Jalnora.Architecture.Language.Parser.Objects;

namespace CaldaTro.Common.AST
{
	public class CommandSubroutineNode : ASTNode<IParserSubroutine>
	{
		internal CommandSubroutineNode(IParserSubroutine p)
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
				// Requires at least one parameter, because the first one holds the subroutine's
				// name.
				return Jalnora.Architecture.Language.Helpers.NameHelper.GetExpressionText(Element.Parameters[0]);
			}
		}
	}
}
