/*
 * Represents a function call whose parser parameters become children. Its type is resolved through
 * ASTNodesHelpers. The type check compares each argument with the parameter types that
 * ASTNodesHelpers reports for this call. GetMethodInfo finds a method on the base object's type by
 * name and argument count, and visitors go to VisitFunction.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Language.Parser.Objects;
using CaldaTro.Common.CustomTypes;
using Jalnora.Architecture.Datatypes;
using CaldaTro.Common.Types;
using Jalnora.Architecture.Language;
using System.Linq;

namespace CaldaTro.Common.AST
{
	public class FunctionNode : ASTNode<IParserFunction>, ITypedASTNode, ITypeCheckASTNode
	{
		internal FunctionNode(IParserFunction p)
			: base(p)
		{
		}

		protected override void PopulateSubTree()
		{
			base.PopulateSubTree();

			AddChild(Element.Parameters);
		}

		[System.Diagnostics.DebuggerStepThrough]
		public override string ToString()
		{
			return Element.Name.ToString();
		}

		public string FunctionName
		{
			[System.Diagnostics.DebuggerStepThrough]
			get
			{
				// Lower-cased, so GetMethodInfo's case-sensitive Equals finds only method names
				// stored in lower case.
				return Text.ToLower();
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


		public IMethodInfo GetMethodInfo()
		{
			// Only elements that also carry member information have a base object type to search.
			// For all others the method returns null.
			if (Element is IPEMInfo)
			{
				ITypedObjectInfo parentInfo = Element.Base;
				if (parentInfo != null)
				{
					foreach (IMethodInfo item in parentInfo.GetPEMsByType(PEMType.Method))
					{
						// Methods are matched only by name and argument count, and the first match
						// in listed order is returned.
						if (item.Name.Equals(this.FunctionName) &&
							item.Parameters.Count() == this.Element.Parameters.Count)
						{
							return item;
						}
					}
				}
			}

			return null;
		}



		#region ITypedAST Implementation


		bool ITypedASTNode.TryGetType(out ElderenType type)
		{
			return ASTNodesHelpers.TryGetType(this, ParserInfo, out type);
		}
		#endregion


		#region ITypeCheckASTNode Implementation
		IList<TypeError> ITypeCheckASTNode.GetTypeErrors()
		{
			List<TypeError> errors = new List<TypeError>();

			int i = 0;
			// Pairs the i-th expected type with the i-th argument. Expected types beyond the
			// supplied arguments are skipped, and arguments that report no type are passed over
			// without an error.
			foreach (ElderenType lType in ASTNodesHelpers.GetParamsTypes(this))
			{
				if (Parameters.Count >= i + 1)
				{
					ElderenType pType;
					if (Parameters[i] is ITypedASTNode &&
						((ITypedASTNode)Parameters[i]).TryGetType(out pType))
					{
						// A mismatch is either a collection against a single value or incompatible
						// custom types. A collection passed where one value is expected is
						// reported even when the element types agree.
						if (lType.IsCollection != pType.IsCollection ||
							!ASTNodesHelpers.CompatibleTypes(DataTypeProvider.CreateAttCustomType(lType), DataTypeProvider.CreateAttCustomType(pType)))
						{
							TypeError err = new TypeError();
							// The error is attached to the argument node rather than to the call,
							// so it points at the argument that is wrong.
							err.Node = Parameters[i];
							err.Message = string.Format("'{0}' invalid type, '{1}' expected", Parameters[i].Text, DataTypeProvider.CreateAttCustomType(lType).GetDescription(Part.Model));
							errors.Add(err);
						}
					}
					i++;
				}
			}

			return errors;
		}
		#endregion

		public override void Visit<T>(T parm, IAbstractNodeVisitor<T> v)
		{
			v.VisitFunction(parm, this);
		}
	}
}
