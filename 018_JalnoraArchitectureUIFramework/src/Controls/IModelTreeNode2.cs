/*
 * Extends the model tree node contract with a copy check and a short alpha level.
 */
namespace Jalnora.Architecture.UI.Framework.Controls
{
	public interface IModelTreeNode2 : IModelTreeNode
	{
		bool CanCopy();
		short GetAlphaLevel();
	}
}
