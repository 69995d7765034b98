using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.AST
{
	/// <summary>
	/// A node whose data type can be told from the tree alone.
	/// </summary>
	public interface ITypedASTNode
	{
		bool TryGetType(out ElderenType type);
	}
}
