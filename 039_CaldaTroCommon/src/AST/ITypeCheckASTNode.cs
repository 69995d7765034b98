using System.Collections.Generic;

namespace CaldaTro.Common.AST
{
	/// <summary>
	/// A node that checks the types of its operands.
	/// </summary>
	public interface ITypeCheckASTNode
	{
		IList<TypeError> GetTypeErrors();
	}
}
