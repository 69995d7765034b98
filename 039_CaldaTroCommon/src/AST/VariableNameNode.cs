/*
 * Represents a variable reference whose name is its text without the first character. The variable
 * is looked up in the variables part when there is one, and otherwise on the part's object. The
 * variable and its custom type give the node's type.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using IParserVariableName = Jalnora.Architecture.Language.Parser.Objects.IParserVariableName;

namespace CaldaTro.Common.AST
{
	public class VariableNameNode : ASTNode<IParserVariableName>, ITypedASTNode
	{
		internal VariableNameNode(IParserVariableName p)
			: base(p)
		{
		}

		bool ITypedASTNode.TryGetType(out ElderenType type)
		{
			type = null;

			Variable var = this.Variable;
			if (var != null)
			{
				type = ElderenType.Create(var, var.GetPropertyValue<AttCustomType>("ATTCUSTOMTYPE"));
			}

			// False when the variable is not found or when no type could be created from it.
			return type != null;
		}

		public Variable Variable
		{
			get
			{
				// The variables part takes precedence when present, and the object lookup is only
				// a fallback.
				if (VariablesPart != null)
				{
					return VariablesPart.GetVariable(VarName);
				}
				else
				{
					Variable var;

					if (ASTNodesHelpers.TryGetVariable(Part.KBObject, VarName, out var))
						return var;
				}

				return null;
			}
		}

		public string VarName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Drops the first character without checking what it is: a 6-character text gives
				// a 5-character name.
				return Text.Substring(1);
			}
		}


		#region IVisitableAST Members
		public override void Visit<T>(T parm, IAbstractNodeVisitor<T> v)
		{
			v.VisitVariable(parm, this);
		}
		#endregion
	}
}
